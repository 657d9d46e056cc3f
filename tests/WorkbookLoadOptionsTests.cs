/*
 * Checks how WorkbookLoadOptions keeps an open password in one of two forms, plain text or
 * SecureString, turns it into UTF-16 bytes and applies it to a Workbook. Setting either form
 * clears the other, and options with no password still give the bytes of a fixed default text.
 */
using System.Security;
using System.Text;
using Infragistics.Documents.Excel;
using Xunit;

namespace Program.Tests
{
    public class WorkbookLoadOptionsTests
    {
        private static SecureString Secure( string text )
        {
            SecureString secure = new SecureString();
            foreach ( char c in text )
                secure.AppendChar( c );
            return secure;
        }

        [Fact]
        public void PasswordBytesComeFromWhicheverFormIsSet()
        {
            // Encoding.Unicode is UTF-16 little-endian with two bytes per character, so "plain"
            // yields ten bytes.
            Assert.Equal( Encoding.Unicode.GetBytes( "plain" ), new WorkbookLoadOptions( "plain" ).GetOpenPasswordUnicode() );
            Assert.Equal( Encoding.Unicode.GetBytes( "s3cret" ), new WorkbookLoadOptions( Secure( "s3cret" ) ).GetOpenPasswordUnicode() );
            // With no password at all, the bytes still come from a fixed text rather than an empty
            // array.
            Assert.Equal( Encoding.Unicode.GetBytes( "VelvetSweatshop" ), new WorkbookLoadOptions().GetOpenPasswordUnicode() );
        }

        [Fact]
        public void OptionsApplyTheirPasswordToTheWorkbook()
        {
            Workbook withPassword = new Workbook();
            new WorkbookLoadOptions( Secure( "x" ) ).SetOpenPasswordOnWorkbook( withPassword );
            Assert.True( withPassword.HasOpenPassword );

            Workbook withoutPassword = new Workbook();
            // Those default bytes do not count as a password, so the workbook is left without one.
            new WorkbookLoadOptions().SetOpenPasswordOnWorkbook( withoutPassword );
            Assert.False( withoutPassword.HasOpenPassword );
        }

        [Fact]
        public void EachSetterClearsTheOtherForm()
        {
            WorkbookLoadOptions options = new WorkbookLoadOptions( "plain" );
            options.OpenPasswordSecure = Secure( "secure" );
            Assert.Null( options.OpenPassword );
            Assert.Equal( Encoding.Unicode.GetBytes( "secure" ), options.GetOpenPasswordUnicode() );

            // Clearing the plain form also clears the secure one, leaving no password.
            options.OpenPassword = null;
            Assert.Null( options.OpenPasswordSecure );
            Assert.False( options.HasOpenPassword );
        }

        [Fact]
        public void OptionsMadeWithAPasswordKeepTheDocumentedDefaults()
        {
            foreach ( WorkbookLoadOptions options in new[] { new WorkbookLoadOptions( "p" ), new WorkbookLoadOptions( Secure( "p" ) ) } )
            {
                Assert.True( options.AutoResumeCalculations );
                Assert.True( options.IsDuplicateFormulaParsingOptimized );
                Assert.True( options.VerifyExcel2007Xml );
            }
            // With false as its third argument, this constructor turns XML verification off.
            Assert.False( new WorkbookLoadOptions( Secure( "p" ), null, false ).VerifyExcel2007Xml );
        }
    }
}
