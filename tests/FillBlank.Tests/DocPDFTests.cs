/*
 * Checks the PDF that DocPDF writes to the temp folder by reading it back with pdftotext -bbox and
 * taking the page size and word boxes out of that output with regular expressions. One test checks
 * the A6 size and that all eight values appear. The other prints D1 under changed offsets and
 * centring and compares its boxes, inside SavedSettings because Print saves the settings.
 */
using FillBlank.Model;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace FillBlank.Tests
{
    public class DocPDFTests
    {
        /// <summary>
        /// Points per millimetre: 72 points per inch over 25.4 mm, about 2.835.
        /// </summary>
        private const double Mm = 72 / 25.4;

        private static readonly Diplom Dipl = new Diplom
        {
            D1 = "Смирнова", D2 = "Ольга", D3 = "Игоревна", D4 = "Гимназия№5", D5 = "Отличие",
            D6 = "Кузнецов", D7 = "М.П.", D8 = "30.06.2026"
        };

        /// <summary>
        /// Words of the saved PDF with their boxes in points, read back by pdftotext (poppler-utils).
        /// </summary>
        private static string Read()
        {
            // The trailing dash sends the bbox output to standard output, which is read as UTF-8
            // so the Cyrillic words match.
            var info = new ProcessStartInfo("pdftotext", "-bbox \"" + Path.Combine(Path.GetTempPath(), "FillBlank.pdf") + "\" -")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                StandardOutputEncoding = System.Text.Encoding.UTF8
            };
            using (Process p = Process.Start(info))
                return p.StandardOutput.ReadToEnd();
        }

        /// <summary>
        /// The numbers of the first match of pattern, which must be there.
        /// </summary>
        private static double[] Numbers(string bbox, string pattern)
        {
            Match m = Regex.Match(bbox, pattern);
            Assert.True(m.Success, pattern + " is not in the PDF");
            // Group 0 is the whole match, so skipping it leaves only the captured numbers; the
            // invariant culture parses their dot decimals.
            return m.Groups.Cast<Group>().Skip(1).Select(g => double.Parse(g.Value, CultureInfo.InvariantCulture)).ToArray();
        }

        private static double[] PageSize(string bbox)
        {
            return Numbers(bbox, "<page width=\"([\\d.]+)\" height=\"([\\d.]+)\"");
        }

        private static double[] Box(string bbox, string word)
        {
            return Numbers(bbox, "xMin=\"([\\d.]+)\" yMin=\"([\\d.]+)\" xMax=\"([\\d.]+)\" yMax=\"([\\d.]+)\">" + Regex.Escape(word) + "<");
        }

        private static double[] Print(int top, int left, bool centerFio)
        {
            ISettingsModel settings = SettingsModelBuilder.GetNewSettings();
            settings.DTop = top;
            settings.DLeft = left;
            settings.CenterFio = centerFio;
            settings.Save();
            new DocPDF(Dipl);
            string bbox = Read();
            // The result holds xMin, yMin, xMax and yMax of D1, then the page width and height, so
            // index 4 is the width.
            return Box(bbox, Dipl.D1).Concat(PageSize(bbox)).ToArray();
        }

        [Fact]
        public void PrintDocumentIsA6WithEveryValue()
        {
            new DocPDF(Dipl);

            string bbox = Read();
            double[] size = PageSize(bbox);
            Assert.Equal(105 * Mm, size[0], 1.0);
            Assert.Equal(148 * Mm, size[1], 1.0);
            foreach (string value in new[] { Dipl.D1, Dipl.D2, Dipl.D3, Dipl.D4, Dipl.D5, Dipl.D6, Dipl.D7, Dipl.D8 })
                Box(bbox, value);
        }

        [Fact]
        public void OffsetsMoveTheTextAndCenterFlagCentresItsLine()
        {
            using (new SavedSettings())
            {
                double[] plain = Print(0, 0, false);
                double[] moved = Print(10, 5, false);
                double[] centred = Print(0, 0, true);

                // DLeft 5 and DTop 10 should move D1 right by 5 mm and down by 10 mm, about 14.2
                // and 28.3 points.
                Assert.Equal(plain[0] + 5 * Mm, moved[0], 0.1);
                Assert.Equal(plain[1] + 10 * Mm, moved[1], 0.1);
                // Centring puts the middle of D1's box at half the page width, about 148.8 points
                // for the 105 mm A6 width.
                Assert.Equal(centred[4] / 2, (centred[0] + centred[2]) / 2, 0.5);
            }
        }
    }
}
