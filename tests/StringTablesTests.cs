/*
 * Runs one test case per string table type, reading every public static string property by
 * reflection and failing on any that gives null or empty text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Every strongly typed string table of the program must find a text for each of its keys.
    /// </summary>
    public class StringTablesTests
    {
        /// <summary>
        /// Each row holds one table type, so a new table must be added here to be checked.
        /// </summary>
        public static IEnumerable<object[]> Tables()
        {
            yield return new object[] { typeof(VelleNia.Resources.WordStrings) };
            yield return new object[] { typeof(FenmeVex.Resources.OutlookBarStrings) };
            yield return new object[] { typeof(GarriRex.Resources.PropertyGridStrings) };
            yield return new object[] { typeof(VeldaVik.Resources.InputStrings) };
            yield return new object[] { typeof(EltaNo.Resources.RibbonStrings) };
            yield return new object[] { typeof(MelvoBex.Resources.GaugeStrings) };
        }

        [Theory]
        [MemberData(nameof(Tables))]
        public void EveryKeyResolvesToAText(Type table)
        {
            PropertyInfo[] keys = table.GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(p => p.PropertyType == typeof(string)).ToArray();

            // A table with no string properties fails rather than passing with nothing checked;
            // the message below names the failing table and key.
            Assert.NotEmpty(keys);
            foreach (PropertyInfo key in keys)
                Assert.False(string.IsNullOrEmpty((string)key.GetValue(null)), table.Name + "." + key.Name);
        }
    }
}
