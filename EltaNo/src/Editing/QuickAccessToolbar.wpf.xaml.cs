/*
 * Code-behind with no logic of its own; the XAML markup defines the whole page.
 */
using System.Windows;
using System.Windows.Controls;
using Infragistics.Samples.Framework;
using Infragistics.Windows.Ribbon;

namespace EltaNo.Samples.Editing
{
	/// <summary>
	/// Interaction logic for QuickAccessToolbar.xaml
	/// </summary>
	public partial class QuickAccessToolbar : SampleContainer
	{
		public QuickAccessToolbar()
		{
			// Loads that markup into this instance.
			this.InitializeComponent();
		}
	}


}
