using System;
using System.Security;
using Infragistics.Controls.Gauges;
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

            // A linear gauge needle halfway between two frames.
            LinearGaugeScaleFrame from = new LinearGaugeScaleFrame(), to = new LinearGaugeScaleFrame(), half = new LinearGaugeScaleFrame();
            from.Needle.Position = 10;
            to.Needle = new LinearGraphNeedleFrame { Position = 90, InnerExtent = 0.5, OuterExtent = 1, Width = 6 };
            half.Interpolate( 0.5, from, to );
            Console.WriteLine( "needle halfway: position {0}, extent {1}-{2}, width {3}",
                half.Needle.Position, half.Needle.InnerExtent, half.Needle.OuterExtent, half.Needle.Width );

            // One text of the word-document samples.
            Console.WriteLine( "WordStrings.FooterText: {0}", WordStrings.FooterText );
        }
    }
}
