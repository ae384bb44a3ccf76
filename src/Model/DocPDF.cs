/*
 * The A6 page of one Diplom for printing. Each of D1–D8 stands on its own line at a fixed height of
 * the blank (LineTops, millimetres from the top), moved down by DTop and right by DLeft
 * millimetres. D1–D3 use the Fio font, D4–D5 the Dop font, D6 the Chop font and D7–D8 the Data
 * font; a line whose group is centred is centred on the page, else it starts at the left margin.
 * The constructor saves the document to FillBlank.pdf in the user's temp folder, and PrintA6 and
 * Check hand that file to the shell.
 */
using PdfSharpCore;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;
using System;
using System.Diagnostics;
using System.IO;

namespace FillBlank.Model
{
    public class DocPDF
    {
        private const string FontFamily = "Times New Roman";
        private const double LeftMargin = 10;
        private static readonly double[] LineTops = { 45, 53, 61, 75, 83, 100, 118, 128 };
        private static readonly string FileName = Path.Combine(Path.GetTempPath(), "FillBlank.pdf");

        public DocPDF(Diplom dpl)
        {
            ISettingsModel s = SettingsModelBuilder.GetNewSettings();
            XFont fio = NewFont(s.FntFioSize, s.FntFioStyle);
            XFont dop = NewFont(s.FntDopSize, s.FntDopStyle);
            XFont chop = NewFont(s.FntChopSize, s.FntChopStyle);
            XFont data = NewFont(s.FntDataSize, s.FntDataStyle);

            PdfDocument doc = new PdfDocument();
            PdfPage page = doc.AddPage();
            page.Size = PageSize.A6;
            using (XGraphics gfx = XGraphics.FromPdfPage(page))
            {
                string[] text = { dpl.D1, dpl.D2, dpl.D3, dpl.D4, dpl.D5, dpl.D6, dpl.D7, dpl.D8 };
                XFont[] fonts = { fio, fio, fio, dop, dop, chop, data, data };
                bool[] centers = { s.CenterFio, s.CenterFio, s.CenterFio, s.CenterDop, s.CenterDop, s.CenterChop, s.CenterData, s.CenterData };
                for (int i = 0; i < text.Length; i++)
                {
                    double x = centers[i] ? (page.Width.Point - gfx.MeasureString(text[i], fonts[i]).Width) / 2 : XUnit.FromMillimeter(LeftMargin).Point;
                    x += XUnit.FromMillimeter(s.DLeft).Point;
                    double y = XUnit.FromMillimeter(LineTops[i] + s.DTop).Point;
                    gfx.DrawString(text[i], fonts[i], XBrushes.Black, x, y, XStringFormats.TopLeft);
                }
            }
            doc.Save(FileName);
        }

        private static XFont NewFont(double size, string style)
        {
            return new XFont(FontFamily, size, (XFontStyle)Enum.Parse(typeof(XFontStyle), style), new XPdfFontOptions(PdfFontEncoding.Unicode));
        }

        /// <summary>
        /// The shell prints the file; printing goes on outside the program.
        /// </summary>
        public void PrintA6()
        {
            Process.Start(new ProcessStartInfo(FileName) { Verb = "print", UseShellExecute = true });
        }

        /// <summary>
        /// The shell opens the file so that the user can look at it before printing.
        /// </summary>
        public void Check()
        {
            Process.Start(new ProcessStartInfo(FileName) { UseShellExecute = true });
        }
    }
}
