/*
 * Sample page deriving from SampleContainer; all its elements and layout come from XAML.
 */
using System.Windows;
using System.Windows.Controls;
using Infragistics.Samples.Framework;
using Infragistics.Windows.Ribbon;

namespace EltaNo.Samples.Editing
{
	/// <summary>
	/// Interaction logic for ContextualTabs.xaml
	/// </summary>
	public partial class ContextualTabs : SampleContainer
	{
		public ContextualTabs()
		{
			// Must run before anything uses named elements, which stay null until then.
			this.InitializeComponent();
		}	
	}
}
