using System.Windows;
using System.Windows.Markup;

// Default templates live in this assembly's Themes/generic.xaml.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]

// The XML namespace that sample pages use for the gauges and the segmented display.
[assembly: XmlnsDefinition("http://schemas.infragistics.com/xaml", "Infragistics.Controls.Charts")]
