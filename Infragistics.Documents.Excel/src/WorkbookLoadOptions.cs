using System.Text;

namespace Infragistics.Documents.Excel
{
    /// <summary>
    /// Contains various options to be used when loading a new workbook from a file or stream.
    /// </summary>
    public class WorkbookLoadOptions : WorkbookOptionsBase
    {
        private string m_OpenPassword;
        private System.Security.SecureString m_OpenPasswordSecure;
	
	
        /// <summary>
        /// Constructs the WorkbookLoadOptions and sets the password for opening a workbook.
        /// </summary>
        /// <param name="openPassword">Sets the Workbook.Password property</param>
        /// <param name="packageFactory">Defines the PackageFactory to use for Excel 2007 workbook</param>
        public WorkbookLoadOptions( string openPassword, Infragistics.Documents.Core.Packaging.IPackageFactory packageFactory = null )
            : this( packageFactory )
        {
            OpenPassword = openPassword;
        }

        /// <summary>
        /// Constructs the WorkbookLoadOptions and sets the password for opening a workbook.
        /// </summary>
        /// <param name="openPasswordSecure">Sets the Workbook.OpenPasswordSecure property</param>
        /// <param name="packageFactory">Defines the PackageFactory to use for Excel 2007 workbook</param>
        /// <param name="verifyExcel2007Xml">Defines whether we want to verify the Excel 2007 xml values according to OPC (Open Packaging Conventions) and ECMA-376 (spec) rules.</param>
        public WorkbookLoadOptions( System.Security.SecureString openPasswordSecure, Infragistics.Documents.Core.Packaging.IPackageFactory packageFactory = null, bool verifyExcel2007Xml = true )
            : this( packageFactory )
        {
            OpenPasswordSecure = openPasswordSecure;
            this.VerifyExcel2007Xml = verifyExcel2007Xml;
        }

        /// <summary>
        /// Returns the open password as UTF-16 bytes, the form the decryption routines take; it
        /// never returns null.
        /// </summary>
        internal byte[] GetOpenPasswordUnicode()
        {
            // Either the plain or the secure password counts, and at most one of them is non-null
            // because each setter clears the other.
            if ( HasOpenPassword )
                return Utilities.GetPasswordUnicode( this.OpenPassword, this.OpenPasswordSecure );

            // With no password set, the bytes of this fixed default password are returned, which
            // the format uses for files that are encrypted but were saved without a user password,
            // so such files can still be opened.
            return System.Text.Encoding.Unicode.GetBytes( "VelvetSweatshop" );
        }

        /// <summary>
        /// Copies whichever password form is set onto the loaded workbook; with neither set, the
        /// workbook is left unchanged.
        /// </summary>
        internal void SetOpenPasswordOnWorkbook( Workbook workbook )
        {
            // The two checks do not conflict, because the setters keep at most one of the fields
            // non-null.
            if ( this.OpenPassword != null )
                workbook.SetOpenPassword( this.OpenPassword );

            if ( this.OpenPasswordSecure != null )
                workbook.SetOpenPassword( this.OpenPasswordSecure );
        }

        /// <summary>
        /// True when either password form is set. Assigning null to either property clears both
        /// fields, so this then reports false.
        /// </summary>
        internal bool HasOpenPassword
        {
            get { return this.OpenPassword != null || this.OpenPasswordSecure != null; }
        }

        /// <summary>
        /// Gets the password for opening a workbook.
        /// </summary>
        /// <remarks>
        /// Setting OpenPassword/OpenPasswordSecure will clear the OpenPasswordSecure/OpenPassword property.
        /// </remarks>
        /// <seealso cref="P:Infragistics.Documents.Excel.WorkbookLoadOptions.OpenPasswordSecure"/>
        /// <seealso cref="P:Infragistics.Documents.Excel.Workbook.HasOpenPassword"/>
        public string OpenPassword
        {
            get { return this.m_OpenPassword; }

            set
            {
                this.m_OpenPassword = value;
                // Clearing the secure field keeps a single source of truth, so an older secure
                // value cannot override this one when the password is applied.
                this.m_OpenPasswordSecure = null;
            }
        }


        /// <summary>
        /// Gets the password for opening a workbook.
        /// </summary>
        /// <remarks>
        /// Setting OpenPassword/OpenPasswordSecure will clear the OpenPasswordSecure/OpenPassword property.
        /// </remarks>
        /// <seealso cref="P:Infragistics.Documents.Excel.WorkbookLoadOptions.OpenPassword"/>
        /// <seealso cref="P:Infragistics.Documents.Excel.Workbook.HasOpenPassword"/>
        public System.Security.SecureString OpenPasswordSecure
        {
            get { return this.m_OpenPasswordSecure; }

            set
            {
                // The plain field is cleared first so that assigning a secure password always
                // replaces any plain one set earlier.
                this.m_OpenPassword = null;
                this.m_OpenPasswordSecure = value;
            }
        }


        /// <summary>
        /// Constructs a new WorkbookLoadOptions.
        /// </summary>
        public WorkbookLoadOptions( Infragistics.Documents.Core.Packaging.IPackageFactory packageFactory = null )
            : base( packageFactory )
        {
            // Both flags default to true here, matching the documented default values of their
            // properties.
            this.AutoResumeCalculations = true;
            this.IsDuplicateFormulaParsingOptimized = true;
		}
		
        /// <summary>
        /// Returns or sets whether the loading process will automatically resume calculations if the workbook it is loading was paused from calculating.
        /// </summary>
        /// <value>
        /// The default value is True.
        /// </value>
        public bool AutoResumeCalculations { get; set; }

        /// <summary>
        /// Returns or sets whether the boost in performance resulted from detection of duplicate formulas and their de-serialization is used or instead the formulas will be always deserialized.
        /// </summary>
        /// <value>
        /// The default value is True.
        /// </value>
        public bool IsDuplicateFormulaParsingOptimized { get; set; }
    }
}
