// Stands in for the ribbon library (outside code that is not here): its XAML namespace and the
// place of its default styles.
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://infragistics.com/Ribbon", "Infragistics.Windows.Ribbon")]
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
