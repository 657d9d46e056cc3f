namespace Infragistics.Documents.Core.Packaging
{
    /// <summary>
    /// Creates the packages that hold an Excel 2007 workbook's parts. Options hand the factory they
    /// are given on to the loading and saving code.
    /// </summary>
    public interface IPackageFactory
    {
    }
}
