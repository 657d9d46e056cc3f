using Infragistics.Documents.Core.Packaging;

namespace Infragistics.Documents.Excel
{
    /// <summary>
    /// Base class for the options used when loading or saving a workbook.
    /// </summary>
    public abstract class WorkbookOptionsBase
    {
        private readonly IPackageFactory m_PackageFactory;

        /// <summary>
        /// Constructs the options with the package factory to use for Excel 2007 workbooks.
        /// </summary>
        /// <param name="packageFactory">The factory, or null for the default packaging.</param>
        protected WorkbookOptionsBase( IPackageFactory packageFactory )
        {
            this.m_PackageFactory = packageFactory;
            this.VerifyExcel2007Xml = true;
        }

        /// <summary>
        /// Gets the package factory to use for Excel 2007 workbooks, or null for the default packaging.
        /// </summary>
        public IPackageFactory PackageFactory
        {
            get { return this.m_PackageFactory; }
        }

        /// <summary>
        /// Gets whether the Excel 2007 xml values are verified according to OPC (Open Packaging Conventions) and ECMA-376 (spec) rules.
        /// </summary>
        /// <value>
        /// The default value is True.
        /// </value>
        public bool VerifyExcel2007Xml { get; protected set; }
    }
}
