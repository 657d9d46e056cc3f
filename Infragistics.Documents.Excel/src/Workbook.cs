using System.Security;

namespace Infragistics.Documents.Excel
{
    /// <summary>
    /// A workbook; here it holds the password it was opened with.
    /// </summary>
    public class Workbook
    {
        private string m_OpenPassword;
        private SecureString m_OpenPasswordSecure;

        /// <summary>
        /// True when the workbook was given a password to open it, in either form.
        /// </summary>
        public bool HasOpenPassword
        {
            get { return this.m_OpenPassword != null || this.m_OpenPasswordSecure != null; }
        }

        /// <summary>
        /// Sets the plain open password, replacing a secure one set earlier.
        /// </summary>
        internal void SetOpenPassword( string password )
        {
            this.m_OpenPassword = password;
            this.m_OpenPasswordSecure = null;
        }

        /// <summary>
        /// Sets the secure open password, replacing a plain one set earlier.
        /// </summary>
        internal void SetOpenPassword( SecureString password )
        {
            this.m_OpenPassword = null;
            this.m_OpenPasswordSecure = password;
        }
    }
}
