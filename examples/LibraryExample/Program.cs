using System;
using System.Security;
using Infragistics.Documents.Excel;
using Infragistics.Documents.RichText;
using VelleNia.Resources;

namespace LibraryExample
{
    /// <summary>
    /// A short tour of the libraries that run under Mono.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            // Load options with a plain and with a secure password, applied to a workbook.
            SecureString secure = new SecureString();
            foreach ( char c in "s3cret" )
                secure.AppendChar( c );

            foreach ( WorkbookLoadOptions options in new[] { new WorkbookLoadOptions( "plain" ), new WorkbookLoadOptions( secure ) } )
            {
                Workbook workbook = new Workbook();
                options.SetOpenPasswordOnWorkbook( workbook );
                Console.WriteLine( "password bytes: {0}; workbook HasOpenPassword: {1}",
                    BitConverter.ToString( options.GetOpenPasswordUnicode() ), workbook.HasOpenPassword );
            }

            // Two first-line indentations of the same amount, one of them hanging.
            FirstLineIndentation indent = new FirstLineIndentation( new Indentation( 36 ), false );
            FirstLineIndentation hanging = new FirstLineIndentation( new Indentation( 36 ), true );
            Console.WriteLine( "indent {0} == hanging {1}: {2}", indent, hanging, indent == hanging );

            // One text of the word-document samples.
            Console.WriteLine( "WordStrings.FooterText: {0}", WordStrings.FooterText );
        }
    }
}
