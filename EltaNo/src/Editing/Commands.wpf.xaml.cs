/*
 * Code-behind for a SampleContainer page whose whole content is declared in XAML.
 */
using System.Windows;
using System.Windows.Controls;
using Infragistics.Samples.Framework;
using Infragistics.Windows.Ribbon;

namespace EltaNo.Samples.Editing
{
	/// <summary>
	/// Interaction logic for Commands.xaml
	/// </summary>
	public partial class Commands : SampleContainer
	{
		public Commands()
		{
			// Builds the element tree from that markup.
			this.InitializeComponent();
		}
	}
}
