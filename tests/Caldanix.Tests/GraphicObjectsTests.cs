namespace Caldanix.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;
    using GraphicObjects;
    using Xunit;

    /// <summary>
    /// The .tpx jobs of GraphicObjects: load, preview, print to the CUPS printer "PDF" and keep
    /// page settings per DocumentName. Needs a display (Xvfb) and the cups-pdf printer "PDF".
    /// </summary>
    public class GraphicObjectsTests
    {
        private const string Printer = "PDF";

        [Fact]
        public void Load_Sample_ReadsPagesWithTheirGraphics()
        {
            Document doc = Document.Load(SamplePath());

            Assert.Equal("GraphicObjects sample", doc.DocumentName);
            Assert.Equal(2, doc.Children.Count);
            Gliph page = doc.Children[0];
            Assert.Equal(new[] { typeof(TextGraphic), typeof(RectangleGraphic), typeof(EllipseGraphic), typeof(LineGraphic), typeof(EmbeddedImageGraphic) },
                page.Children.Select(g => g.GetType()).ToArray());
            Assert.Equal("GraphicObjects sample, page 1", ((TextGraphic)page.Children[0]).Text);
            Assert.NotEmpty(((EmbeddedImageGraphic)page.Children[4]).ImageData);
            Assert.Same(page, page.Children[0].Parent);
        }

        /// <summary>The shell's "printto" verb: ClientApp.exe tpx /p FILE PRINTER.</summary>
        [Fact]
        public void ClientAppTpxPrint_ToPdfPrinter_WritesNewPdfWithAllPages()
        {
            string[] dirs = { Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF"), "/var/spool/cups-pdf/ANONYMOUS" };
            HashSet<string> before = new HashSet<string>(PdfFiles(dirs));

            using (var client = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono",
                string.Format("\"{0}\" tpx /p \"{1}\" {2}", Path.Combine(TestSettings.RepoRoot, "bin", "ClientApp.exe"), SamplePath(), Printer)) { UseShellExecute = false }))
            {
                Assert.True(client.WaitForExit(60000));
                Assert.Equal(0, client.ExitCode);
            }

            string pdf = null;
            for (int i = 0; i < 240 && pdf == null; i++)
            {
                Thread.Sleep(250);
                pdf = PdfFiles(dirs).FirstOrDefault(f => !before.Contains(f) && File.ReadAllText(f).TrimEnd().EndsWith("%%EOF"));
            }
            Assert.NotNull(pdf);
            Assert.Equal(2, Regex.Matches(File.ReadAllText(pdf), @"/Type\s*/Page\b").Count);
        }

        [Fact]
        public void PreparePrintPreview_AddsSettingsButtonAndPreviewsAllPages()
        {
            using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = PreviewDocument() })
            {
                LoadSample().PreparePrintPreview(dialog);
                Assert.Equal("Настройки", ((ToolStrip)dialog.Controls["toolStrip1"]).Items[0].Text);

                dialog.Document.Print();

                PreviewPageInfo[] pages = ((PreviewPrintController)dialog.Document.PrintController).GetPreviewPageInfo();
                Assert.Equal(2, pages.Length);
                Assert.True(Ink(pages[0]).Coloured > 0);

                // Printed again from the preview, the document starts at its first page once more.
                dialog.Document.Print();
                Assert.Equal(2, ((PreviewPrintController)dialog.Document.PrintController).GetPreviewPageInfo().Length);
            }
        }

        [Fact]
        public void Print_SomePages_PrintsOnlyTheRequestedPage()
        {
            PrintDocument pd = PreviewDocument();
            pd.PrinterSettings.PrintRange = PrintRange.SomePages;
            pd.PrinterSettings.FromPage = 2;
            pd.PrinterSettings.ToPage = 2;

            LoadSample().Print(pd, Printer);

            PreviewPageInfo[] pages = ((PreviewPrintController)pd.PrintController).GetPreviewPageInfo();
            Assert.Single(pages);
            // Page 2 holds black text and a black frame; page 1 has coloured fills.
            (int dark, int coloured) = Ink(pages[0]);
            Assert.True(dark > 0);
            Assert.Equal(0, coloured);
        }

        [Fact]
        public void SettingsForm_Ok_SavesSettingsLoadedOnlyForTheSameDocumentName()
        {
            // The roaming settings are internal to GraphicObjects; they are restored afterwards.
            ApplicationSettingsBase roaming = (ApplicationSettingsBase)typeof(Document).Assembly
                .GetType("GraphicObjects.Properties.RoamingPrintSettings").GetProperty("Default").GetValue(null);
            string[] keys = { "PrintSettings", "SettingsFormX", "SettingsFormY" };
            object[] saved = keys.Select(k => roaming[k]).ToArray();
            string name = "GraphicObjectsTests " + Guid.NewGuid();
            try
            {
                Document doc = LoadSample(name);
                using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = new PrintDocument() })
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    doc.PreparePrintPreview(dialog);
                    // The settings form is modal, so it is filled in and confirmed from its own message loop.
                    timer.Tick += (s, e) =>
                    {
                        Form form = Application.OpenForms.OfType<PrintSettingsForm>().FirstOrDefault();
                        if (form == null) return;
                        timer.Stop();
                        ((NumericUpDown)form.Controls["nudLeft"]).Value = 150;
                        ((Button)form.Controls["btnOk"]).PerformClick();
                    };
                    timer.Start();
                    ((ToolStrip)dialog.Controls["toolStrip1"]).Items[0].PerformClick();
                }

                Document same = LoadSample(name);
                Document other = LoadSample(name + " other");
                using (PrintPreviewDialog d1 = new PrintPreviewDialog { Document = new PrintDocument() })
                using (PrintPreviewDialog d2 = new PrintPreviewDialog { Document = new PrintDocument() })
                {
                    same.PreparePrintPreview(d1);
                    other.PreparePrintPreview(d2);
                }
                Assert.Equal(150, same.SurfaceMargins.Left);
                Assert.Equal(doc.SurfaceBounds.Size, same.SurfaceBounds.Size);
                Assert.Equal(0, other.SurfaceMargins.Left);
            }
            finally
            {
                for (int i = 0; i < keys.Length; i++)
                {
                    roaming[keys[i]] = saved[i];
                }
                roaming.Save();
            }
        }

        /// <summary>
        /// Loads the sample under a fresh DocumentName, so no saved page settings apply.
        /// </summary>
        private static Document LoadSample(string documentName = null)
        {
            Document doc = Document.Load(SamplePath());
            doc.DocumentName = documentName ?? "GraphicObjectsTests " + Guid.NewGuid();
            return doc;
        }

        private static string SamplePath()
        {
            return Path.Combine(TestSettings.RepoRoot, "010_GraphicObjects", "samples", "sample.tpx");
        }

        private static PrintDocument PreviewDocument()
        {
            return new PrintDocument { PrintController = new PreviewPrintController() };
        }

        private static IEnumerable<string> PdfFiles(string[] dirs)
        {
            return dirs.Where(Directory.Exists).SelectMany(d => Directory.GetFiles(d, "*.pdf"));
        }

        /// <summary>
        /// Counts the dark and the strongly coloured pixels of a preview page drawn at 200x283.
        /// </summary>
        private static (int Dark, int Coloured) Ink(PreviewPageInfo page)
        {
            int dark = 0, coloured = 0;
            using (Bitmap bitmap = new Bitmap(200, 283))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    g.DrawImage(page.Image, 0, 0, 200, 283);
                }
                for (int x = 0; x < bitmap.Width; x++)
                {
                    for (int y = 0; y < bitmap.Height; y++)
                    {
                        Color c = bitmap.GetPixel(x, y);
                        if (c.GetBrightness() < 0.5f) dark++;
                        if (c.GetSaturation() > 0.5f) coloured++;
                    }
                }
            }
            return (dark, coloured);
        }
    }
}
