/*
 * Exercises four org chart helpers: reading a dotted property path from an object, picking the
 * item type of a list, turning text into a nullable enum, and a selection collection that marks
 * its items and reports each change. The Selection test double records every change as a pair of
 * arrays, before and after, so later edits to the collection leave past records intact.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics;
using Infragistics.Controls;
using Xunit;

namespace Program.Tests
{
    public class OrgChartTests
    {
        private class Person
        {
            public string Name { get; set; }

            public Person Boss { get; set; }
        }

        private class Item : ISelectableObject
        {
            public bool IsSelected { get; set; }

            public void SetSelected(bool isSelected)
            {
                this.IsSelected = isSelected;
            }
        }

        private class Selection : SelectedCollectionBase<Item>
        {
            public readonly List<Tuple<Item[], Item[]>> Changes = new List<Tuple<Item[], Item[]>>();

            protected override SelectedCollectionBase<Item> CreateNewInstance()
            {
                return new Selection();
            }

            protected override void OnSelectionChanged(SelectedCollectionBase<Item> oldCollection, SelectedCollectionBase<Item> newCollection)
            {
                // Copying both collections into arrays fixes their contents as they were at this
                // change.
                this.Changes.Add(Tuple.Create(new List<Item>(oldCollection).ToArray(), new List<Item>(newCollection).ToArray()));
            }
        }

        [Fact]
        public void ReflectionHelperFollowsThePathAndGivesNullForAMissingProperty()
        {
            Person ann = new Person() { Name = "Ann", Boss = new Person() { Name = "Bo" } };

            Assert.Equal("Bo", new FastReflectionHelper(false, "Boss.Name").GetPropertyValue(ann));
            // Ann's boss has no boss, so the walk meets null partway and gives null instead of
            // throwing.
            Assert.Null(new FastReflectionHelper(false, "Boss.Boss.Name").GetPropertyValue(ann));
            // A property the type lacks gives null when the first argument is false, and throws
            // when it is true.
            Assert.Null(new FastReflectionHelper(false, "Reports").GetPropertyValue(ann));
            Assert.Throws<MissingMemberException>(() => new FastReflectionHelper(true, "Reports").GetPropertyValue(ann));
        }

        [Fact]
        public void ItemTypeComesFromTheGenericArgumentThenFromTheFirstItem()
        {
            Assert.Equal(typeof(Person), DataManagerBase.ResolveItemType(new List<Person>()));
            // The generic argument object is passed over here, and the first item, a string,
            // decides the type.
            Assert.Equal(typeof(string), DataManagerBase.ResolveItemType(new List<object>() { "a" }));
            Assert.Equal(typeof(int), DataManagerBase.ResolveItemType(new ArrayList() { 5 }));
            // With no generic argument and no first item there is nothing to go on, so the result
            // is null.
            Assert.Null(DataManagerBase.ResolveItemType(new ArrayList()));
        }

        [Fact]
        public void NullableEnumConverterTurnsEmptyTextIntoNull()
        {
            NullableEnumTypeConverter<DayOfWeek> converter = new NullableEnumTypeConverter<DayOfWeek>();

            Assert.True(converter.CanConvertFrom(typeof(string)));
            // Empty text means no value, while other text matches a member name regardless of
            // case.
            Assert.Null(converter.ConvertFrom(""));
            Assert.Equal(DayOfWeek.Friday, converter.ConvertFrom("friday"));
        }

        [Fact]
        public void SelectionMarksItemsAndReportsTheCollectionBeforeEachChange()
        {
            Selection selection = new Selection();
            Item a = new Item();
            Item b = new Item();

            selection.Add(a);
            selection.Add(b);
            // Adding a again changes nothing and records no change, so only two records exist; the
            // second holds old {a} and new {a, b}.
            selection.Add(a);
            Assert.True(a.IsSelected && b.IsSelected);
            Assert.Equal(new[] { a, b }, selection);
            Assert.Equal(2, selection.Changes.Count);
            Assert.Equal(new[] { a }, selection.Changes[1].Item1);
            Assert.Equal(new[] { a, b }, selection.Changes[1].Item2);

            selection.Remove(a);
            Assert.False(a.IsSelected);
            Assert.Equal(new[] { a, b }, selection.Changes[2].Item1);

            selection.Clear();
            Assert.False(b.IsSelected);
            Assert.Empty(selection.Changes[3].Item2);
            // Clearing an already empty selection records nothing, so the count stays at four.
            selection.Clear();
            Assert.Equal(4, selection.Changes.Count);
        }
    }
}
