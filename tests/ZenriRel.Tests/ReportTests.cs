using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using melrorio.Reports;
using Xunit;

namespace ZenriRel.Tests
{
    public class ReportTests
    {
        private static int DarkPixels(bool firstDone, out xx_ReportDocument report, out xx_TextField text)
        {
            DataTable data = new DataTable();
            data.Columns.Add("Name", typeof(string));
            data.Columns.Add("Done", typeof(bool));
            data.Rows.Add("first", firstDone);
            data.Rows.Add("second", false);

            report = new xx_ReportDocument();
            report.DataSource = data;
            text = new xx_TextField(data, "Name");
            xx_CheckField check = new xx_CheckField();
            check.DataSource = data;
            check.DataMember = "Done";
            report.Details[0].Columns[0].Fields.Add(text);
            report.Details[0].Columns[0].Fields.Add(check);
            report.PageHeaders[0].Columns[0].Fields.Add(new xx_TextField("Header"));

            PreviewPrintController preview = new PreviewPrintController();
            report.PrintController = preview;
            report.Print();

            PreviewPageInfo[] pages = preview.GetPreviewPageInfo();
            Assert.Single(pages);
            Bitmap page = new Bitmap(pages[0].Image);
            int dark = 0;
            for (int x = 0; x < page.Width; x++)
            {
                for (int y = 0; y < page.Height; y++)
                {
                    Color c = page.GetPixel(x, y);
                    if (c.A > 0 && c.R + c.G + c.B < 384)
                    {
                        dark++;
                    }
                }
            }
            return dark;
        }

        [Fact]
        public void ReportPrintsTextAndCheckFieldsPerRow()
        {
            xx_ReportDocument report;
            xx_TextField text;
            int plain = DarkPixels(false, out report, out text);
            int ticked = DarkPixels(true, out report, out text);

            Assert.Equal("second", text.Text);
            Assert.Equal(2, report.DrawedObjects.Count(o => o == text));
            Assert.True(plain > 0);
            Assert.True(ticked > plain, ticked + " <= " + plain);
        }

        [Fact]
        public void FieldsAndSectionsCopyOutAndTakeABorderColour()
        {
            xx_ReportDocument report = new xx_ReportDocument();
            xx_TextField text = new xx_TextField("Header");
            report.Details[0].Columns[0].Fields.Add(text);
            Assert.Same(text, report.Details[0].Columns[0].Fields.ToArray().Single());
            Assert.Same(report.Details[0], report.Details.ToArray().Single());
            text.BorderColor = Color.Red;
            Assert.Equal(Color.Red, text.BorderColor);
            Assert.Equal(Color.Black, Pens.Black.Color);
        }
    }
}
