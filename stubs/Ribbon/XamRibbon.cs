// Stands in for the ribbon library (outside code that is not here): the ribbon control.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Infragistics.Windows.Ribbon
{
    /// <summary>
    /// A ribbon: a tab control whose tabs hold groups of tools, with an application menu left of
    /// the tab headers, a toolbar right of them and a quick access toolbar above them.
    /// </summary>
    public class XamRibbon : TabControl
    {
        #region Dependency Properties

        /// <summary>
        /// Identifies the <see cref="ApplicationMenu"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ApplicationMenuProperty =
            DependencyProperty.Register("ApplicationMenu", typeof(ApplicationMenu), typeof(XamRibbon));

        /// <summary>
        /// Identifies the <see cref="ApplicationMenu2010"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ApplicationMenu2010Property =
            DependencyProperty.Register("ApplicationMenu2010", typeof(ApplicationMenu2010), typeof(XamRibbon));

        /// <summary>
        /// Identifies the <see cref="QuickAccessToolbar"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty QuickAccessToolbarProperty =
            DependencyProperty.Register("QuickAccessToolbar", typeof(QuickAccessToolbar), typeof(XamRibbon));

        /// <summary>
        /// Identifies the <see cref="TabItemAreaToolbar"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty TabItemAreaToolbarProperty =
            DependencyProperty.Register("TabItemAreaToolbar", typeof(TabItemAreaToolbar), typeof(XamRibbon));

        #endregion //Dependency Properties

        private readonly ObservableCollection<ContextualTabGroup> contextualTabGroups = new ObservableCollection<ContextualTabGroup>();

        #region Constructor

        static XamRibbon()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(XamRibbon), new FrameworkPropertyMetadata(typeof(XamRibbon)));

            // As for a toolbar, a tool's command goes to the element that had focus outside the
            // ribbon, such as the text box being edited.
            FocusManager.IsFocusScopeProperty.OverrideMetadata(typeof(XamRibbon), new FrameworkPropertyMetadata(true));
        }

        /// <summary>
        /// Creates an empty ribbon.
        /// </summary>
        public XamRibbon()
        {
            this.contextualTabGroups.CollectionChanged += this.OnContextualTabGroupsChanged;
        }

        #endregion //Constructor

        #region Properties

        /// <summary>
        /// Gets the ribbon's tabs (<see cref="RibbonTabItem"/>s).
        /// </summary>
        public ItemCollection Tabs
        {
            get { return this.Items; }
        }

        /// <summary>
        /// Gets the groups of contextual tabs; their tabs follow the ribbon's own tabs.
        /// </summary>
        public ObservableCollection<ContextualTabGroup> ContextualTabGroups
        {
            get { return this.contextualTabGroups; }
        }

        /// <summary>
        /// Gets/sets the application menu shown left of the tab headers.
        /// </summary>
        public ApplicationMenu ApplicationMenu
        {
            get { return (ApplicationMenu)this.GetValue(ApplicationMenuProperty); }
            set { this.SetValue(ApplicationMenuProperty, value); }
        }

        /// <summary>
        /// Gets/sets the 2010 application menu (a full pane of menu items) shown left of the tab headers.
        /// </summary>
        public ApplicationMenu2010 ApplicationMenu2010
        {
            get { return (ApplicationMenu2010)this.GetValue(ApplicationMenu2010Property); }
            set { this.SetValue(ApplicationMenu2010Property, value); }
        }

        /// <summary>
        /// Gets/sets the quick access toolbar shown above the tab headers.
        /// </summary>
        public QuickAccessToolbar QuickAccessToolbar
        {
            get { return (QuickAccessToolbar)this.GetValue(QuickAccessToolbarProperty); }
            set { this.SetValue(QuickAccessToolbarProperty, value); }
        }

        /// <summary>
        /// Gets/sets the toolbar shown right of the tab headers.
        /// </summary>
        public TabItemAreaToolbar TabItemAreaToolbar
        {
            get { return (TabItemAreaToolbar)this.GetValue(TabItemAreaToolbarProperty); }
            set { this.SetValue(TabItemAreaToolbarProperty, value); }
        }

        #endregion //Properties

        #region Methods

        /// <summary>
        /// Finds the tool whose <see cref="RibbonToolHelper.IdProperty"/> is <paramref name="id"/>
        /// among the logical descendants of <paramref name="parent"/>; null when there is none.
        /// </summary>
        internal static DependencyObject FindTool(DependencyObject parent, string id)
        {
            foreach (object child in LogicalTreeHelper.GetChildren(parent))
            {
                DependencyObject element = child as DependencyObject;
                if (element == null)
                    continue;

                if ((string)element.GetValue(RibbonToolHelper.IdProperty) == id)
                    return element;

                element = FindTool(element, id);
                if (element != null)
                    return element;
            }
            return null;
        }

        private void OnContextualTabGroupsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // A group is added once its tabs are in it; they join the tab strip after the tabs
            // already there, their headers led by the group's caption.
            foreach (ContextualTabGroup group in e.NewItems)
            {
                foreach (RibbonTabItem tab in group.Tabs)
                {
                    tab.Header = group.Caption + ": " + tab.Header;
                    this.Items.Add(tab);
                }
            }
        }

        #endregion //Methods
    }
}
