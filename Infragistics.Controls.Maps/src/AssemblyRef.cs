/// <summary>
/// Holds compile-time string constants for the assembly name, the product name and the base
/// description text.
/// </summary>
internal class AssemblyRef
{
    internal const string AssemblyName = "LordeDex.Controls.Maps.XamOrgChart.v16.2";
    internal const string AssemblyProduct = "Infragistics Ultimate";
    internal const string AssemblyDescriptionBase = "OrgChart Component for WPF";
}
