using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace Infragistics.Documents.Excel
{
    /// <summary>
    /// Helpers shared by the workbook classes.
    /// </summary>
    internal static class Utilities
    {
        /// <summary>
        /// Returns the UTF-16 bytes of whichever password is set: the plain one when it is not null,
        /// else the secure one; an empty array when neither is set.
        /// </summary>
        internal static byte[] GetPasswordUnicode( string password, SecureString passwordSecure )
        {
            if ( password != null )
                return Encoding.Unicode.GetBytes( password );

            if ( passwordSecure == null )
                return new byte[ 0 ];

            byte[] bytes = new byte[ passwordSecure.Length * 2 ];
            IntPtr unmanaged = Marshal.SecureStringToGlobalAllocUnicode( passwordSecure );
            try
            {
                Marshal.Copy( unmanaged, bytes, 0, bytes.Length );
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode( unmanaged );
            }

            return bytes;
        }
    }
}
