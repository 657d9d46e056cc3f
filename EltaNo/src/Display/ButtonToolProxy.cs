using Infragistics.Windows.Ribbon;

namespace EltaNo.Samples.Display
{
	#region ButtonToolProxy Class
	/// <summary>  
	/// ButtonToolProxy implementation - RibbonToolProxy object is used to support the control within Quick Access Toolbar.  
	/// </summary> 
	public class ButtonToolProxy : RibbonToolProxy<CustomButtonTool>
	{
	}
	#endregion //ButtonToolProxy
}
