namespace EltaNo.Samples.Display
{
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using Infragistics.Windows.Ribbon;

	/// <summary>
	/// <b><u>DEFINING THE COMPLETE CUSTOM TOOL</u></b><br />
	/// The complete control, which defines the 'Button' visuals and its behavior as well, inherits
	/// from Button class. Also, it implements the IRibbonTool interface in order to expose its tool proxy.
	/// This custom tool defines and exposes the 'Id' Tool property. ( Each RibbonTool has an 'Id', which is defined through
	/// 'RibbonToolHelper' )
	/// 
	///	<b><u>DEFINING THE RIBBON TOOL PROXY</u></b><br />
	/// This proxy is returned by the custom tool so that the ribbon can work with it.
	/// </summary>
	public class CustomButtonTool : Button,IRibbonTool
	{
		
		#region Dependency Properties
		/// <summary> 
		/// Identifies the <see cref="Id"/> dependency property. 
		/// </summary> 
		public static readonly DependencyProperty IdProperty;
        #endregion //Dependency Properties

        #region Constructor
        static CustomButtonTool()
        {
			// AddOwner reuses the ribbon's own Id property instead of registering a new one, so
			// the ribbon reads this tool's id the same way as for its built-in tools.
			IdProperty = RibbonToolHelper.IdProperty.AddOwner(typeof(CustomButtonTool));

			// Changes the default size cap a RibbonGroup applies to this tool to
			// ImageAndTextNormal, for every instance that does not set MaximumSize itself.
			RibbonGroup.MaximumSizeProperty.OverrideMetadata(typeof(CustomButtonTool), new FrameworkPropertyMetadata(RibbonToolSizingMode.ImageAndTextNormal));
        }
        #endregion //Constructor

        #region Properties

		#region Public Properties

		#region Id
		/// <summary>
		/// Gets/sets the unique id of the tool. 
		/// </summary>
		[Bindable(true)]
		public string Id
		{
		    get { return (string)this.GetValue(IdProperty);}
		    set { this.SetValue(IdProperty, value); }
		}
		#endregion //Id	
	
		#region ToolProxy
		/// <summary>
		/// Gets the tool proxy that works with the custom tool. 
		/// </summary>
		/// <seealso cref="RibbonToolProxy"/>
		public RibbonToolProxy ToolProxy
		{
			get 
			{
				// A new proxy is created on every read, so no proxy state carries over between
				// reads.
				return new ButtonToolProxy();
			}
		}
		#endregion //ToolProxy	
    
		#endregion //Public Properties

		#endregion //Properties
    }
}
