/*
 * Holds a document whose children are pages, loads it from XML, and prints or previews it with one
 * child page per printed page. Print and PreparePrintPreview both set the page cursor fields and
 * restore this document's page size, margins, drawing scale and printer through
 * LoadPrinterSettings. They also attach designSurfacePrintDocument_PrintPage, which draws one page
 * per event and advances the cursor. The Settings button added to the preview edits these values
 * and writes them back with SavePrinterSettings. The stored settings are one roaming user setting
 * holding an XML dictionary keyed by DocumentName.
 */
namespace GraphicObjects
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    /// <summary>
    /// The XmlInclude list lets XmlSerializer read and write these derived types wherever a
    /// Gliph-typed child appears in the tree.
    /// </summary>
    [Serializable()]
    [XmlInclude(typeof(Page))]
    [XmlInclude(typeof(BackGroundImageGraphic))]
    [XmlInclude(typeof(EmbeddedImageGraphic))]
    [XmlInclude(typeof(ImageGraphic))]
    [XmlInclude(typeof(EllipseGraphic))]
    [XmlInclude(typeof(RectangleGraphic))]
    [XmlInclude(typeof(LineGraphic))]
    [XmlInclude(typeof(LinkedImageGraphic))]
    [XmlInclude(typeof(TextGraphic))]
    [XmlRoot("Document", Namespace = "", IsNullable = false)]
    public class Document : Gliph
    {
        /// <summary>
        /// Logical drawing size; the PrintPage handler divides it by the printer's page size to get
        /// the scale factor.
        /// </summary>
        private float m_scaledWidth;
        private float m_scaledHeight;
        /// <summary>
        /// Set only when the settings dialog is accepted, and saved with the other settings.
        /// </summary>
        private string printerName;
        /// <summary>
        /// The full page, normally with its origin at 0,0.
        /// </summary>
        private Rectangle m_SurfaceBounds;
        /// <summary>
        /// The printable area inside the page as left, top, width and height, not four margin
        /// widths; the code converts between the two forms when loading, saving and opening the
        /// dialog.
        /// </summary>
        private Rectangle m_SurfaceMargins;
        [XmlAttribute]
        public String DocumentName;

        /// <summary>
        /// fromPrintPage is the 1-based index of the next page to render, toPrintPage the last
        /// index to render, and startPrintPage the value the cursor rewinds to after the last page.
        /// </summary>
        [ThreadStatic()]
        private int fromPrintPage;
        [ThreadStatic()]
        private int toPrintPage;
        [ThreadStatic()]
        private int startPrintPage;

        public Document()
        {
            // 827 by 1169 is A4 in hundredths of an inch, the unit of PageBounds, so with these
            // defaults the PrintPage scale factor is 1 on an A4 page.
            m_scaledWidth = 827f;
            m_scaledHeight = 1169f;
            m_SurfaceBounds = new Rectangle(0, 0, 827, 1169);
            m_SurfaceMargins = new Rectangle(0, 0, 827, 1169);
            // No field initializer sets DocumentName, so this always fills in the default key;
            // XmlSerializer runs the constructor first and overwrites the key only when the XML
            // carries a DocumentName attribute.
            if (this.DocumentName == null || this.DocumentName == "")
            {
                this.DocumentName = "5A9FE575-FA5D-4F48-A158-8EAA2BF53BB9";
            }
        }
        public virtual Rectangle SurfaceBounds
        {
            get { return m_SurfaceBounds; }
            set { m_SurfaceBounds = value; }
        }

        public virtual Rectangle SurfaceMargins
        {
            get { return m_SurfaceMargins; }
            set { m_SurfaceMargins = value; }
        }

        /// <summary>
        /// XML deserialization of a whole document, with its children, from a file.
        /// </summary>
        public static Document Load(string file)
        {
            return GraphicObjects.XML.ObjectXMLSerializer<Document>.Load(file);
        }

        public void Print(System.Drawing.Printing.PrintDocument designSurfacePrintDocument)
        {
            Print(designSurfacePrintDocument, null);
        }
        public void Print(System.Drawing.Printing.PrintDocument designSurfacePrintDocument, String pName)
        {
            // Stored settings are applied first, so a valid pName then overrides the stored
            // printer.
            LoadPrinterSettings(designSurfacePrintDocument);
            
            if (!String.IsNullOrEmpty(pName))
            {
                String t = designSurfacePrintDocument.PrinterSettings.PrinterName;
                designSurfacePrintDocument.PrinterSettings.PrinterName = pName;
                // An unknown printer name falls back to whichever printer was selected before.
                if (!designSurfacePrintDocument.PrinterSettings.IsValid)
                {
                    designSurfacePrintDocument.PrinterSettings.PrinterName = t;
                }
            }
            // Handle printing using the same events as the print preview.
            PrintPageEventHandler printPageEvent = new PrintPageEventHandler(designSurfacePrintDocument_PrintPage);
            designSurfacePrintDocument.PrintPage += printPageEvent;

            try
            {
                // Set the pages to be printed.
                if (designSurfacePrintDocument.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.AllPages)
                {
                    fromPrintPage = 1;
                    toPrintPage = this.Children.Count;
                }
                else if (designSurfacePrintDocument.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.CurrentPage)
                {
                    fromPrintPage = 1;
                    toPrintPage = 1;
                }
                else
                {
                    // Any other range, such as SomePages, uses the dialog's FromPage and ToPage as
                    // given; the handler skips indexes outside the children.
                    fromPrintPage = designSurfacePrintDocument.PrinterSettings.FromPage;
                    toPrintPage = designSurfacePrintDocument.PrinterSettings.ToPage;
                }
                // Remembered so the handler can rewind the cursor after the last page.
                startPrintPage = fromPrintPage;
                // Print without showing a print dialog.
                designSurfacePrintDocument.Print();
            }
            finally
            {
                // Remove the event handler.
                designSurfacePrintDocument.PrintPage -= printPageEvent;
            }
        }


        public PrintPreviewDialog PreparePrintPreview(PrintPreviewDialog ppdPreview)
        {
            // The dialog must already have a Document; its PrintPage events drive the preview
            // rendering.
            PrintDocument designSurfacePrintDocument = ppdPreview.Document;
            // Prepare the print preview dialog to show the print preview.

            // Set the document to use this class' PrintPage event to handle printing.
            PrintPageEventHandler printPageEvent = new PrintPageEventHandler(designSurfacePrintDocument_PrintPage);
            // Delegates to the same method on the same instance compare equal, so removing before
            // adding leaves one subscription even after repeated calls.
            designSurfacePrintDocument.PrintPage -= printPageEvent;
            designSurfacePrintDocument.PrintPage += printPageEvent;
            // Set the pages to be printed.
            if (designSurfacePrintDocument.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.AllPages)
            {
                fromPrintPage = 1;
                toPrintPage = this.Children.Count;
            }
            else if (designSurfacePrintDocument.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.CurrentPage)
            {
                fromPrintPage = 1;
                toPrintPage = 1;
            }
            else
            {
                fromPrintPage = designSurfacePrintDocument.PrinterSettings.FromPage;
                toPrintPage = designSurfacePrintDocument.PrinterSettings.ToPage;
            }
            startPrintPage = fromPrintPage;
            // Stored size, margins, scale and printer are applied before the preview renders its
            // first page.
            LoadPrinterSettings(designSurfacePrintDocument);
            Form f = ppdPreview.FindForm();
            f.Text = "Предпросмотр";
            f.StartPosition = FormStartPosition.CenterScreen;
            ToolStrip ts = (ToolStrip)(ppdPreview.Controls["toolStrip1"]);
            // Mono's PrintPreviewDialog has a ToolBar and no "toolStrip1": one is added on top and the preview moved below it.
            if (ts == null) { ts = new ToolStrip() { Name = "toolStrip1" }; ppdPreview.Controls.Add(ts); ppdPreview.PrintPreviewControl.Top += ts.Height; ppdPreview.PrintPreviewControl.Height -= ts.Height; }
            int insertIndex = 0;
            // Both items are inserted at index 0, so the button ends up first, followed by the
            // separator, ahead of the existing tools.
            ts.Items.Insert(insertIndex, new ToolStripSeparator());
            ts.Items.Insert(insertIndex, new ToolStripButton("Настройки", null,
                (object x, EventArgs y) =>
                {
                    // Preset margins and sizes before dialog
                    designSurfacePrintDocument.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(SurfaceMargins.Left, SurfaceBounds.Width - (SurfaceMargins.Width + SurfaceMargins.Left), SurfaceMargins.Top, SurfaceBounds.Height - (SurfaceMargins.Height + SurfaceMargins.Top));
                    PrintSettingsForm f1 = new PrintSettingsForm(designSurfacePrintDocument, m_scaledWidth, m_scaledHeight);
                    // The scale and margins change only when the dialog returns OK; a cancel
                    // leaves all state as it was.
                    if (f1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // Assign new values after
                        SurfaceBounds = designSurfacePrintDocument.DefaultPageSettings.Bounds;
                        // The reverse of the conversion above, so reopening the dialog shows the
                        // same margins.
                        SurfaceMargins = new Rectangle(designSurfacePrintDocument.DefaultPageSettings.Margins.Left,
                            designSurfacePrintDocument.DefaultPageSettings.Margins.Top,
                            designSurfacePrintDocument.DefaultPageSettings.Bounds.Width - (designSurfacePrintDocument.DefaultPageSettings.Margins.Right + designSurfacePrintDocument.DefaultPageSettings.Margins.Left),
                            designSurfacePrintDocument.DefaultPageSettings.Bounds.Height - (designSurfacePrintDocument.DefaultPageSettings.Margins.Top + designSurfacePrintDocument.DefaultPageSettings.Margins.Bottom));
                        m_scaledWidth = f1.scaledWidth;
                        m_scaledHeight = f1.scaledHeight;
                        printerName = designSurfacePrintDocument.PrinterSettings.PrinterName;
                        // Regenerates the preview, which runs the PrintPage handler again with the
                        // new scale.
                        ppdPreview.PrintPreviewControl.InvalidatePreview();
                        SavePrinterSettings();
                    }
                }));

            return ppdPreview;

        }

        /// <summary>
        /// Before reading, a value found only in DocumentPrintSettings is copied into
        /// RoamingPrintSettings and saved; the roaming value then holds every document's entry. The
        /// matching entry's printer, size, margins, orientation and scale are applied, and when
        /// nothing matches the current state is left unchanged.
        /// </summary>
        private void LoadPrinterSettings(PrintDocument document)
        {
            if (this.DocumentName != null)
            {
                // PageSettings here is this namespace's record class, which takes precedence over
                // System.Drawing.Printing.PageSettings inside the namespace block.
                SerializableDictionary<string, PageSettings> Dy = new SerializableDictionary<string, PageSettings>();
                System.Xml.Serialization.XmlSerializer s = new System.Xml.Serialization.XmlSerializer(typeof(SerializableDictionary<string, PageSettings>));
                PageSettings ps = new PageSettings();
                if (Properties.DocumentPrintSettings.Default.PrintSettings != null && Properties.DocumentPrintSettings.Default.PrintSettings != "")
                {
                    if (Properties.RoamingPrintSettings.Default.PrintSettings == null || Properties.RoamingPrintSettings.Default.PrintSettings == "")
                    {
                        Properties.RoamingPrintSettings.Default.PrintSettings = Properties.DocumentPrintSettings.Default.PrintSettings;
                        Properties.RoamingPrintSettings.Default.Save();
                    }
                }
                if (Properties.RoamingPrintSettings.Default.PrintSettings != null && Properties.RoamingPrintSettings.Default.PrintSettings != "")
                {
                    System.IO.StringReader sr = new System.IO.StringReader(Properties.RoamingPrintSettings.Default.PrintSettings);
                    System.Xml.XmlTextReader xr = new System.Xml.XmlTextReader(sr);
                    xr.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                    Dy = (SerializableDictionary<string, PageSettings>)s.Deserialize(xr);

                    Boolean byKey = false;
                    // Linear scan for the entry whose key is this DocumentName; documents with the
                    // same name share one entry.
                    foreach (KeyValuePair<string, PageSettings> kvp in Dy)
                    {
                        if (kvp.Key == this.DocumentName)
                        {
                            byKey = true;
                            ps = kvp.Value;
                            break;
                        }
                    }
                    if (byKey)
                    {
                        if (!String.IsNullOrEmpty(ps.PrinterName))
                        {
                            document.PrinterSettings.PrinterName = ps.PrinterName;
                            // A stored printer that is no longer valid is cleared from the printer
                            // settings rather than kept.
                            if (!document.PrinterSettings.IsValid)
                            {
                                document.PrinterSettings.PrinterName = null;
                            }
                        }
                        SurfaceBounds = new Rectangle(0, 0, ps.Width, ps.Height);
                        // Stored margins become the area rectangle: left 50, right 50, top 40,
                        // bottom 40 on 827 by 1169 give 50, 40, 727, 1089.
                        SurfaceMargins = new Rectangle(ps.LeftMargin, ps.TopMargin, ps.Width - (ps.RightMargin + ps.LeftMargin), ps.Height - (ps.BottomMargin + ps.TopMargin));
                        // When the stored size is the current page size turned sideways, the
                        // orientation is flipped; a stored 1169 by 827 page on a portrait A4
                        // default switches Landscape on.
                        if (SurfaceBounds.Width == document.DefaultPageSettings.Bounds.Height && SurfaceBounds.Height == document.DefaultPageSettings.Bounds.Width)
                        { document.DefaultPageSettings.Landscape = !document.DefaultPageSettings.Landscape; }
                        // Entries saved without a scale hold zeros, so the current scale is kept
                        // unless both stored values are non-zero.
                        if (ps.ScaledWidht != 0 && ps.ScaledHeight != 0)
                        {
                            m_scaledWidth = ps.ScaledWidht;
                            m_scaledHeight = ps.ScaledHeight;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the full dictionary, replaces or adds this document's entry, and writes the whole
        /// dictionary back, so other documents' entries are preserved.
        /// </summary>
        private void SavePrinterSettings()
        {
            if (this.DocumentName != null)
            {
                SerializableDictionary<string, PageSettings> Dy = new SerializableDictionary<string, PageSettings>();
                System.Xml.Serialization.XmlSerializer s = new System.Xml.Serialization.XmlSerializer(typeof(SerializableDictionary<string, PageSettings>));
                PageSettings ps = new PageSettings();
                // The inverse of the conversion in LoadPrinterSettings: with bounds 827 by 1169
                // and area 50, 40, 727, 1089, bottom is 1169 - 1129 = 40 and right is 827 - 777 =
                // 50.
                ps.BottomMargin = SurfaceBounds.Bottom - SurfaceMargins.Bottom;
                ps.RightMargin = SurfaceBounds.Right - SurfaceMargins.Right;
                ps.TopMargin = SurfaceMargins.Top;
                ps.LeftMargin = SurfaceMargins.Left;
                ps.ScaledWidht = m_scaledWidth;
                ps.ScaledHeight = m_scaledHeight;
                ps.Width = SurfaceBounds.Width;
                ps.Height = SurfaceBounds.Height;

                ps.PrinterName = printerName;
                if (Properties.RoamingPrintSettings.Default.PrintSettings != null && Properties.RoamingPrintSettings.Default.PrintSettings != "")
                {
                    System.IO.StringReader sr = new System.IO.StringReader(Properties.RoamingPrintSettings.Default.PrintSettings);
                    System.Xml.XmlTextReader xr = new System.Xml.XmlTextReader(sr);
                    xr.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                    Dy = (SerializableDictionary<string, PageSettings>)s.Deserialize(xr);
                    Boolean byKey = false;
                    // Entries are reference objects, so changing kvp.Value updates the dictionary
                    // in place without replacing the entry.
                    foreach (KeyValuePair<string, PageSettings> kvp in Dy)
                    {
                        if (kvp.Key == this.DocumentName)
                        {
                            byKey = true;
                            kvp.Value.BottomMargin = ps.BottomMargin;
                            kvp.Value.RightMargin = ps.RightMargin;
                            kvp.Value.TopMargin = ps.TopMargin;
                            kvp.Value.LeftMargin = ps.LeftMargin;
                            kvp.Value.ScaledWidht = ps.ScaledWidht;
                            kvp.Value.ScaledHeight = ps.ScaledHeight;
                            kvp.Value.Width = ps.Width;
                            kvp.Value.Height = ps.Height;
                            kvp.Value.PrinterName = ps.PrinterName;
                            break;
                        }
                    }
                    if (!byKey)
                    {
                        Dy.Add(this.DocumentName, ps);
                    }
                }
                else
                {
                    // No stored value yet, so the dictionary starts with only this document.
                    Dy.Add(this.DocumentName, ps);
                }
                using (System.IO.StringWriter sw = new System.IO.StringWriter())
                {
                    using (System.Xml.XmlTextWriter xw = new System.Xml.XmlTextWriter(sw))
                    {
                        s.Serialize(xw, Dy);
                        Properties.RoamingPrintSettings.Default.PrintSettings = sw.ToString();
                        Properties.RoamingPrintSettings.Default.Save();
                    }
                }
            }
        }

        /// <summary>
        /// Runs once per printed or previewed page. It draws the child at the cursor, offset by the
        /// printer's hard margins, and then either requests another page or rewinds the cursor.
        /// </summary>
        private void designSurfacePrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Scales drawing from logical size to the page; a logical width of 900 on an 827-wide
            // page enlarges by about 1.09, and a logical width below 827 shrinks.
            e.Graphics.ScaleTransform(m_scaledWidth / e.PageBounds.Width, m_scaledHeight / e.PageBounds.Height);
            // Out-of-range indexes draw nothing; with no children the range is 1 to 0, so the
            // single page event prints only an empty page.
            if (fromPrintPage > 0 && fromPrintPage <= this.Children.Count)
            {
                ((Page)this.Children[fromPrintPage - 1]).PrintObjects(e.Graphics, e.PageSettings.HardMarginX, e.PageSettings.HardMarginY);
            }
            // Stops at toPrintPage; the cursor is reset here so a later preview refresh or print
            // starts again from startPrintPage.
            if (fromPrintPage < toPrintPage)
            {
                e.HasMorePages = true;
                fromPrintPage = fromPrintPage + 1;
            }
            else
            {
                // Rewind the cursor so the next render or print starts at the first page again.
                fromPrintPage = startPrintPage;
            }
        }
    }
}
