// Stands in for the outside property grid control (not here): a tree of the selected object's
// properties, each row a name and an editor.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Controls.Editors
{
    /// <summary>
    /// Shows the properties of <see cref="SelectedObject"/>, each with an editor; a property whose
    /// type converter supplies sub-properties expands into them.
    /// </summary>
    public class XamPropertyGrid : TreeView
    {
        private static readonly Attribute[] Browsable = { BrowsableAttribute.Yes };

        static XamPropertyGrid()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(XamPropertyGrid), new FrameworkPropertyMetadata(typeof(XamPropertyGrid)));
        }

        #region SelectedObject

        /// <summary>
        /// Identifies the <see cref="SelectedObject"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty SelectedObjectProperty = DependencyProperty.Register("SelectedObject",
            typeof(object), typeof(XamPropertyGrid), new PropertyMetadata(null, OnSelectedObjectChanged));

        /// <summary>
        /// The object whose properties the grid shows and edits; null shows none.
        /// </summary>
        public object SelectedObject
        {
            get { return this.GetValue(SelectedObjectProperty); }
            set { this.SetValue(SelectedObjectProperty, value); }
        }

        private static void OnSelectedObjectChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((XamPropertyGrid)d).OnSelectedObjectChanged(e);
        }

        /// <summary>
        /// Rebuilds the rows for the new object.
        /// </summary>
        protected virtual void OnSelectedObjectChanged(DependencyPropertyChangedEventArgs e)
        {
            this.ShowProperties();
        }

        #endregion

        #region EditTemplateSelector

        /// <summary>
        /// Identifies the <see cref="EditTemplateSelector"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty EditTemplateSelectorProperty = DependencyProperty.Register("EditTemplateSelector",
            typeof(DataTemplateSelector), typeof(XamPropertyGrid), new PropertyMetadata(null, OnEditTemplateSelectorChanged));

        /// <summary>
        /// Chooses each property's edit template. It is called with a
        /// <see cref="PropertyGridTemplateSelectorContext"/> and this grid as container; null keeps the grid's own.
        /// </summary>
        public DataTemplateSelector EditTemplateSelector
        {
            get { return (DataTemplateSelector)this.GetValue(EditTemplateSelectorProperty); }
            set { this.SetValue(EditTemplateSelectorProperty, value); }
        }

        private static void OnEditTemplateSelectorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((XamPropertyGrid)d).OnEditTemplateSelectorChanged(e);
        }

        /// <summary>
        /// Rebuilds the rows, so that each asks the new selector for its template.
        /// </summary>
        protected virtual void OnEditTemplateSelectorChanged(DependencyPropertyChangedEventArgs e)
        {
            this.ShowProperties();
        }

        #endregion

        #region Rows

        private void ShowProperties()
        {
            object selected = this.SelectedObject;
            this.ItemsSource = selected == null ? null : this.CreateItems(TypeDescriptor.GetProperties(selected, Browsable).Sort(), selected);
        }

        /// <summary>
        /// One row per property of <paramref name="component"/>; <paramref name="converter"/> supplies the properties.
        /// </summary>
        internal List<PropertyGridPropertyItem> CreateItems(TypeConverter converter, object component)
        {
            return converter.GetPropertiesSupported() ? this.CreateItems(converter.GetProperties(null, component, Browsable), component) : null;
        }

        private List<PropertyGridPropertyItem> CreateItems(PropertyDescriptorCollection properties, object component)
        {
            return properties.Cast<PropertyDescriptor>().Select(p => new PropertyGridPropertyItem(this, p, component)).ToList();
        }

        /// <summary>
        /// The grid's own edit template for <paramref name="item"/> (a choice list where its converter
        /// offers a closed set of values, a text box otherwise), passed through <see cref="EditTemplateSelector"/>.
        /// </summary>
        internal DataTemplate SelectEditTemplate(PropertyGridPropertyItem item)
        {
            string editor = !item.IsReadOnly && item.StandardValues != null ? "ChoiceEditor" : "TextEditor";
            DataTemplate template = (DataTemplate)this.TryFindResource(new ComponentResourceKey(typeof(XamPropertyGrid), editor));
            DataTemplateSelector selector = this.EditTemplateSelector;
            return selector == null ? template : selector.SelectTemplate(new PropertyGridTemplateSelectorContext(item, template), this);
        }

        #endregion
    }
}
