/*
 * Another SampleContainer page whose visuals live only in its XAML markup; the class adds no code.
 */
using System.Windows;
using System.Windows.Controls;
using Infragistics.Samples.Framework;
using Infragistics.Windows.Ribbon;

namespace EltaNo.Samples.Editing
{
	/// <summary>
	/// Interaction logic for QuickAccessToolbarCommonTools.xaml
	/// </summary>
	public partial class QuickAccessToolbarCommonTools : SampleContainer
	{
		public QuickAccessToolbarCommonTools()
		{
			// Parses the markup and connects its declared elements to this object.
			this.InitializeComponent();
		}
	}
}
