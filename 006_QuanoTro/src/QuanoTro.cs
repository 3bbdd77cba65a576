/*
 * Prints a WinForms DataGridView through System.Drawing.Printing, either straight to a printer or
 * after a print dialog and a preview. The static printer struct keeps the print options it reads
 * from the machine's PRINTER configuration section, plus one lazily created _do_not_use_directly
 * instance. Its print method runs Initialize and LOAD, then hands the grid, title and font to that
 * instance. The instance applies the stored printer and paper settings, resets its paging state in
 * prepare and starts its PrintDocument, whose PrintPage handler draws one page per event. Paging
 * state lives in instance fields (curr_row, curr_page, pages), so each page resumes at the row
 * where the previous page stopped.
 */
using System;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;
using SelvaRa;
using CyneRel;
using LANG;
using System.Linq;

namespace QuanoTro
{
    //=========================================================
    //=========================================================
    //=========================================================
    public struct printer
    {
        //***********************************************************

        public static string GetDefaultPrinterName()
        {
            // A new PrintDocument starts out targeting the system's default printer, so its
            // PrinterSettings name is the default printer name.
            PrintDocument pd = new PrintDocument();
            return pd.PrinterSettings.PrinterName;
        }

        /// <summary>
        /// The Config store is read again on every call through the two properties below. When
        /// UseDefaultPrinter is true, the stored PrinterName is ignored.
        /// </summary>
        public static string GetCurrentPrinterName()
        {
            if (drukarka_default)
            {
                return GetDefaultPrinterName();
            }
            return drukarka_nazwa;
        }

        //***********************************************************
        public static _do_not_use_directly _printer;
        /// <summary>
        /// Config.machine turns this name into the configuration section for every printer key.
        /// Lang also uses it as the section for the initialization error text.
        /// </summary>
        public static string Section = "PRINTER";

        //***********************************************************
        public static void configurePrinter(PrintDocument printDocument1)
        {
            // Refreshes the grid drawing options (colors, line flags, line widths) before the page
            // settings are read.
            LOAD();
            string sect = Config.machine(Section);
            string printerName = "";
            string pageName = "";
            bool drukarka_default = true;
            bool landscape = false;
            int margin = 20;
            int kopie = 1;
            bool dopasuj = true;
            int DPI = 300;
            bool pion = true;
            bool poziom = true;
            printerName = Config.ReadValue(sect, "PrinterName", printerName);
            pageName = Config.ReadValue(sect, "PageName", pageName);
            drukarka_default = Config.ReadBoolValue(sect, "UseDefaultPrinter", drukarka_default);
            landscape = Config.ReadBoolValue(sect, "Landscape", landscape);
            margin = Config.ReadIntValue(sect, "marginesy", margin);
            kopie = Config.ReadIntValue(sect, "kopie", kopie);
            dopasuj = Config.ReadBoolValue(sect, "dopasuj", dopasuj);
            DPI = Config.ReadIntValue(sect, "DPI", DPI);
            pion = Config.ReadBoolValue(sect, "pion", pion);
            poziom = Config.ReadBoolValue(sect, "poziom", poziom);
            // When UseDefaultPrinter is set, the system default printer is used and the saved
            // PrinterName plays no part.
            printDocument1.PrinterSettings.PrinterName = drukarka_default ? GetDefaultPrinterName() : printerName;
            // Copies is a short, so the int read from "kopie" is narrowed here.
            printDocument1.PrinterSettings.Copies = (short)kopie;
            // The paper list belongs to the printer chosen just above, so the saved PageName must
            // equal one of its PaperName strings exactly. If none matches, the document keeps its
            // current paper size; if several match, the last one wins.
            foreach (PaperSize item in printDocument1.DefaultPageSettings.PrinterSettings.PaperSizes)
            {
                if (item.PaperName == pageName)
                {
                    printDocument1.DefaultPageSettings.PaperSize = item;
                }
            }
            // Margins are in hundredths of an inch, and one value is used for all four sides: the
            // default 20 gives 0.2 inch on each edge. These replace the margins set when the
            // instance was built.
            printDocument1.DefaultPageSettings.Margins = new Margins(margin, margin, margin, margin);
            printDocument1.DefaultPageSettings.Landscape = landscape;
        }

        /// <summary>
        /// The page number given to the first printed page; prepare and the BeginPrint handler copy
        /// it into curr_page.
        /// </summary>
        public static int start_page = 1;
        /// <summary>
        /// Set after each page to curr_page as it stands once drawing is done. While more pages
        /// follow, that is the next page's number; after the final page, it is the last page's
        /// number.
        /// </summary>
        public static int printEndedWithPage = 1;

        /// <summary>
        /// Drawing options read by the row and header code. drawLP adds a numbered leading column,
        /// and detectPageBreaks makes a row whose first cell value's text is "\n" end the page.
        /// </summary>
        public static bool useColors = false;
        public static bool useVerticalLines = true;
        public static bool useHorizontalLines = true;
        public static double horizontalLineWidth = 0.5;
        public static double verticalLineWidth = 0.5;
        public static bool drawLP = true;
        public static bool detectPageBreaks = false;

        /// <summary>
        /// Backing fields for the two properties below; the getters overwrite them from Config on
        /// every read.
        /// </summary>
        static bool _drukarka_default = true;
        static string _drukarka_nazwa = "";
        /// <summary>
        /// The getter consults UseDefaultPrinter in Config through PROCKI.setBool on each access
        /// and returns the backing field. The setter writes the new value back under the same key,
        /// so it persists for later reads.
        /// </summary>
        public static bool drukarka_default
        {
            get
            {
                PROCKI.setBool(Config.ReadValue(Config.machine(Section), "UseDefaultPrinter"), ref _drukarka_default, true);
                return _drukarka_default;
            }
            set
            {
                _drukarka_default = value;
                Config.WriteValue(Config.machine(Section), "UseDefaultPrinter", _drukarka_default);
            }
        }

        /// <summary>
        /// Each get replaces the cached name with the current PrinterName from Config; each set
        /// writes the new name back under that key.
        /// </summary>
        public static string drukarka_nazwa
        {
            get
            {
                _drukarka_nazwa = Config.ReadValue(Config.machine(Section), "PrinterName");
                return _drukarka_nazwa;
            }
            set
            {
                _drukarka_nazwa = value;
                Config.WriteValue(Config.machine(Section), "PrinterName", _drukarka_nazwa);
            }
        }

        private static bool _init = false;
        /// <summary>
        /// Writing true makes Initialize skip creating _printer.
        /// </summary>
        public static bool init
        {
            get
            {
                return _init;
            }
            set
            {
                _init = value;
            }
        }

        /// <summary>
        /// Creates the drawing instance once. The same instance, with its dialogs, document and
        /// progress window, is reused by every print until Dispose runs.
        /// </summary>
        public static void Initialize()
        {
            if (!_init)
            {
                _printer = new _do_not_use_directly();
                _init = true;
            }
        }

        /// <summary>
        /// Releases the instance's dialogs and document and clears _init, so the next print builds
        /// a fresh instance. When not initialized, it only leaves _init false.
        /// </summary>
        public static void Dispose()
        {
            if (_init)
            {
                _printer.Dispose();
                _init = false;
            }
            else
            {
                _init = false;
            }
        }

        //==========================================================================
        public static void print(bool preview, bool printer_setup, string tytul, ref DataGridView grid, Font font, bool withForm = false)
        {
            // The instance methods catch errors from the dialogs and from Print themselves.
            // Exceptions thrown earlier, in Initialize, LOAD, configurePrinter or prepare, land
            // here and show the initialization error message.
            try
            {
                Initialize();
                LOAD();

                // printer_setup and withForm only matter on the direct path, where they choose
                // whether a print dialog or a progress window appears. The preview path always
                // shows the print dialog first.
                if (!preview)
                {
                    _printer.print(printer_setup, tytul, ref grid, font, withForm);
                }
                else
                {
                    _printer.print_with_preview(tytul, ref grid, font);
                }
            }
            catch (Exception e)
            {
                Log.AddSysExc(e, false, false);
                MessageBox.Show(Lang.translate(Section, "PrinterInitErr", "Error initializing printing!!!","Błąd podczas inicjowania drukowania !!!"),
                    Lang.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only the color and line options are refreshed here. drawLP, detectPageBreaks and
        /// start_page keep whatever values the code last assigned to them. Each read is given the
        /// field's current value along with its key.
        /// </summary>
        internal static void LOAD()
        {
            string sect = Config.machine(Section);
            useColors = Config.ReadBoolValue(sect,"gridWithColors", useColors);
            useHorizontalLines = Config.ReadBoolValue(sect, "horizontalLines", useHorizontalLines);
            useVerticalLines = Config.ReadBoolValue(sect, "verticalLines", useVerticalLines);
            verticalLineWidth = Config.ReadDoubleValue(sect, "verticalLineWidth", verticalLineWidth);
            horizontalLineWidth = Config.ReadDoubleValue(sect, "horizontalLineWidth", horizontalLineWidth);
        }

    }

    public class _do_not_use_directly : IDisposable
    {
        //=================================================================
        #region zmienne

        //============================
        int lineH = 35;
        /// <summary>
        /// lineH and lOfs are recomputed on every page from the font height. For a "Dy" height of
        /// 14, lineH = (int)(14 + 7) = 21 and lOfs = (int)(7 / 2) = 3.
        /// </summary>
        int lOfs = 10;
        /// <summary>
        /// The Lang section used for the print date, page footer and error texts.
        /// </summary>
        string sect = "PRINTER";
        string _tytul;
        System.Windows.Forms.DataGridView dataGridView1;
        PrintPreviewDialog printPreviewDialog1;
        PrintDocument printDocument1;
        private PrintDialog printDialog1;
        private Font _font;
        private Graphics g;
        /// <summary>
        /// The table's left edge. It starts at 15 on every page and is then moved right to center
        /// the table, up to a cap.
        /// </summary>
        int lm;
        RectangleF rect;
        /// <summary>
        /// Vertical position where the next row or header is drawn; it grows by lineH per row.
        /// </summary>
        int rowPosition;
        /// <summary>
        /// Horizontal position of the next cell within the current row; it is reset to lm at the
        /// start of each row.
        /// </summary>
        int columnPosition;
        /// <summary>
        /// Width of the row-number column: 30, plus 10 beyond 99 rows and another 10 beyond 999.
        /// </summary>
        int firstColumn;
        /// <summary>
        /// Number printed in the page footer; it is incremented each time a page ends with more to
        /// follow.
        /// </summary>
        int curr_page;
        /// <summary>
        /// Index of the grid row the next page starts from.
        /// </summary>
        int curr_row;
        /// <summary>
        /// Estimated total page count, computed while page 1 is laid out and shown in later
        /// footers.
        /// </summary>
        int pages;
        /// <summary>
        /// The PrintPage handler draws nothing unless this is 0; prepare sets it to 0.
        /// </summary>
        int print_type; //======0-normalne drukowanie
        /// <summary>
        /// Built in prepare from the configured widths: black, or the grid's line color when
        /// useColors is on.
        /// </summary>
        Pen hPen, vPen;
        /// <summary>
        /// Set while page 1 is laid out if marker rows exist. When true, footers show the page
        /// number without the total, since forced breaks make the total uncertain.
        /// </summary>
        private bool havePageBreaks;
        /// <summary>
        /// Optional progress window shown by print when withForm is true. The PrintPage handler
        /// updates it, and closes it at the end of the job or once its canceled flag is set.
        /// </summary>
        PrintingNow pNow;

        #endregion
        //==================================================================
        #region funkcje        
        //=================================================
        public _do_not_use_directly()
        {
            // Builds the document and both dialogs once per instance; later prints reuse them.
            InitializeComponent();
        }

        /// <summary>
        /// One PrintDocument backs both dialogs, so the printer chosen in the print dialog carries
        /// into the preview and the final Print. With OriginAtMargins true, drawing starts at the
        /// top-left margin corner, so the layout's y values such as 15 and 50 are measured from the
        /// margin. The margins set here are replaced by configurePrinter before each job.
        /// </summary>
        private void InitializeComponent()
        {
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.printDialog1 = new PrintDialog() { UseEXDialog = true, Document = this.printDocument1 };
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.Document = this.printDocument1;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // The preview and the print each lay the pages out from the first row.
            this.printDocument1.BeginPrint += (s, e) => { curr_page = printer.start_page; curr_row = 0; pages = 1; };
            printPreviewDialog1.Width = 1200;
            printPreviewDialog1.Height = 800;
            //
            printDocument1.DefaultPageSettings.Margins.Bottom = 18;
            printDocument1.DefaultPageSettings.Margins.Left = 15;
            printDocument1.DefaultPageSettings.Margins.Right = 10;
            printDocument1.DefaultPageSettings.Margins.Top = 15;

            printDocument1.OriginAtMargins = true;
        }

        /// <summary>
        /// Runs once per page for both preview and printing. DrawDataGridView returns whether rows
        /// remain and has already advanced curr_row and curr_page, so the next event continues from
        /// there.
        /// </summary>
        private void printDocument1_PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (print_type == 0)
            {
                // Shows the page about to be drawn, before the drawing starts.
                if (pNow != null)
                    pNow.UpdatePrinting(curr_page, pages);
                g = e.Graphics;
                // Mono's printer draws text in points whatever the page unit, lines in 1/100 inch:
                // in points scaled by 0.72 both are in 1/100 inch, and the text keeps its size.
                if (Type.GetType("Mono.Runtime") != null && !printDocument1.PrintController.IsPreview)
                {
                    g.PageUnit = GraphicsUnit.Point;
                    g.Transform = new System.Drawing.Drawing2D.Matrix(0.72f, 0, 0, 0.72f, 0, 0);
                }
                // Only Width and Height of this rectangle are used as layout limits; with the
                // origin at the margins, positions start at 0.
                rect = e.MarginBounds;
                float l_y = e.Graphics.MeasureString("Dy", _font).Height;
                lineH = (int)(l_y + l_y / 2.0f);
                lOfs = (int)Math.Abs((l_y - (float)lineH) / 2.0f);
                // Passing 0 means no extra downward shift, so the table begins directly under the
                // title area.
                e.HasMorePages = DrawDataGridView(0);
                printer.printEndedWithPage = curr_page;
                // Once the last page is drawn, or the user has canceled in the progress window,
                // the window is closed. HasMorePages is then forced false, which ends the job
                // early on cancel.
                if (pNow != null)
                    if (!pNow.IsDisposed)
                    {
                        if (!e.HasMorePages || pNow.canceled)
                        {
                            pNow.working = false;
                            pNow.Close();
                            pNow = null;
                            e.HasMorePages = false;
                        }
                        else
                            pNow.UpdatePrinting(curr_page, pages);
                    }
            }
        }

        /// <summary>
        /// Fits text into a slot of rect.Width starting at x. Type 1 right-aligns, 2 centers, 3
        /// starts at x, and any other value starts at x + lm. Too-wide text loses characters from
        /// its end until the text plus "." fits, then gets "..". If that removed one character or
        /// none, the full text is drawn instead. For example, "Warszawa" trimmed to "Warsz" is
        /// drawn as "Warsz..".
        /// </summary>
        private void DrawString(string tekst, Font myfont, RectangleF rect, int type, float x, float y)
        {
            float szer = rect.Width;
            float wyj_x;
            float dl_tek = g.MeasureString(tekst, myfont).Width;
            if (dl_tek > szer)
            {
                string o_tekst = tekst;
                while (g.MeasureString(tekst + ".", myfont).Width > szer)
                {
                    tekst = tekst.Remove(tekst.Length - 1);
                }

                if (tekst.Length + 1 < o_tekst.Length)
                    tekst += "..";
                else
                    tekst = o_tekst;
                // The width is measured again after trimming, so right and centered alignment use
                // the shortened text.
                dl_tek = g.MeasureString(tekst, myfont).Width;
            }
            float wys = g.MeasureString(tekst, myfont).Width;
            switch (type)
            {

                case 1:
                    //===na prawo
                    wyj_x = (x + szer) - dl_tek;
                    break;
                case 2:
                    //===wyśrodkowane
                    wyj_x = x + (szer - dl_tek) / 2.0f;
                    break;
                case 3:
                    //===na lewo
                    wyj_x = x;
                    break;
                default:
                    //===na lewo z przesunięciem
                    wyj_x = x + lm;
                    break;
            }
            g.DrawString(tekst, myfont, System.Drawing.Brushes.Black, wyj_x, y);

        }

        /// <summary>
        /// Same fitting and alignment as the overload above, but drawn with a new SolidBrush in
        /// color C.
        /// </summary>
        private void DrawString(string tekst, Font myfont, RectangleF rect, int type, float x, float y,Color C)
        {
            float szer = rect.Width;
            float wyj_x;
            float dl_tek = g.MeasureString(tekst, myfont).Width;
            if (dl_tek > szer)
            {
                string o_tekst = tekst;
                while (g.MeasureString(tekst + ".", myfont).Width > szer)
                {
                    tekst = tekst.Remove(tekst.Length - 1);
                }

                if (tekst.Length + 1 < o_tekst.Length)
                    tekst += "..";
                else
                    tekst = o_tekst;
                dl_tek = g.MeasureString(tekst, myfont).Width;
            }
            float wys = g.MeasureString(tekst, myfont).Width;
            switch (type)
            {

                case 1:
                    //===na prawo
                    wyj_x = (x + szer) - dl_tek;
                    break;
                case 2:
                    //===wyśrodkowane
                    wyj_x = x + (szer - dl_tek) / 2.0f;
                    break;
                case 3:
                    //===na lewo
                    wyj_x = x;
                    break;
                default:
                    //===na lewo z przesunięciem
                    wyj_x = x + lm;
                    break;
            }
            g.DrawString(tekst, myfont, new SolidBrush(C), wyj_x, y);

        }

        /// <summary>
        /// Draws the grid onto a caller's own page, using page number cp and total p. curr_row is
        /// set to 0 on every call, so each call starts from the grid's first row; startOfset pushes
        /// the table down by that many units. The title comes from whatever _tytul holds.
        /// </summary>
        public bool DrawToGraphics(DataGridView grid, int startOfset, PrintPageEventArgs e, Font f, int cp, int p)
        {
            curr_page = cp;
            curr_row = 0;
            pages = p;
            g = e.Graphics;
            _font = f;
            dataGridView1 = grid;
            rect = e.MarginBounds;
            float l_y = e.Graphics.MeasureString("Dy", _font).Height;
            lineH = (int)(l_y + l_y / 2.0f);
            lOfs = (int)Math.Abs((l_y - (float)lineH) / 2.0f);
            e.HasMorePages = DrawDataGridView(startOfset);
            return e.HasMorePages;
        }


        /// <summary>
        /// Lays out one page. It draws the date, then the title (page 1, or after a page forced by
        /// a marker row), centers the table, draws the headers, and then draws rows until the page
        /// fills. Returns true when more rows remain.
        /// </summary>
        private bool DrawDataGridView(int yOfs)
        {
            using (Font boldFont = new Font("Arial", 10, FontStyle.Bold))
            {
                lm = 15;
                rowPosition = 15;
                columnPosition = lm;
                // The print date is right-aligned across the full width at y 15 on every page.
                DrawString(Lang.translate(sect, "PrintDate","Print Date","Data wydruku") + ": " + PROCKI.DateToStr(DateTime.Now, false, "."), _font, rect, 1, 0, 15 );
                if (curr_page == 1 || isNextPage())
                {
                    // With a title, rows start at 85 + yOfs; without one, at 35 + yOfs.
                    DrawString(_tytul, boldFont, rect, 2, 0, 50);
                    rowPosition = 55 + 30 + yOfs;
                }
                else
                {
                    rowPosition = 55 + yOfs - 20;
                }
                boldFont.Dispose();

                int s = 0;
                firstColumn = 30;
                // Rows.Count includes hidden rows, so the number column widens by total row count,
                // not by the rows actually printed.
                int l = dataGridView1.Rows.Count;
                if (l > 99) firstColumn += 10;
                if (l > 999) firstColumn += 10;
                if (printer.drawLP)
                    columnPosition += firstColumn;
                // Adds up the widths of visible columns that fit before rect.Width. A column that
                // doesn't fit is skipped, but a later, narrower one can still be counted. s ends
                // at the right edge of the last counted column.
                foreach (DataGridViewColumn column in dataGridView1.Columns)
                {
                    if (column.Visible)
                        if (columnPosition + column.Width < rect.Width)
                        {
                            columnPosition += column.Width;
                            s = columnPosition;
                        }
                }

                // Centers the table, but never starts it further right than an eighth of the
                // width. With rect.Width 750 and s 415: lm = 15 + 335 / 2 = 182, capped at
                // (int)93.75 = 93. If no column fits, s stays 0 and lm is capped the same way.
                lm = lm + ((int)(rect.Width - s) / 2);
                if (lm > rect.Width / 8.0f)
                    lm = (int)(rect.Width / 8.0f);

                columnPosition = lm;
                // Headers appear only when the grid shows them, drawn in a bold copy of the print
                // font.
                if (dataGridView1.ColumnHeadersVisible)
                {
                    using (Font f = new Font(_font, FontStyle.Bold))
                    {
                        DrawHeader(f);
                    }
                }

                return DrawGridBody();
            }

        }

        /// <summary>
        /// True when the row just before curr_row is a page-break marker, meaning the previous page
        /// ended on a forced break. On page 1 curr_row is 0, so this is false.
        /// </summary>
        private bool isNextPage()
        {
            if (curr_row > 0 && curr_row < dataGridView1.Rows.Count)
            {
                if (goToNextPage(dataGridView1.Rows[curr_row - 1]))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A marker row needs detectPageBreaks on and a first cell whose value's text is exactly
        /// "\n".
        /// </summary>
        private bool goToNextPage(DataGridViewRow dr)
        {
            return printer.detectPageBreaks && (dr.Cells.Count > 0 && dr.Cells[0].Value != null && dr.Cells[0].Value.ToString() == "\n");
        }

        /// <summary>
        /// Draws rows from curr_row downward. It returns true after storing the next row in
        /// curr_row and advancing curr_page when the page is full or a marker row is reached, and
        /// returns false once every row is drawn. add insets text by 3 units when vertical lines
        /// are drawn.
        /// </summary>
        private bool DrawGridBody()
        {
            int add = 0;
            if (printer.useVerticalLines)
                add = 3;
            for (int i = curr_row; i < dataGridView1.Rows.Count; i++)
            {
                Font myFont;
                DataGridViewRow dr = dataGridView1.Rows[i];
                // Hidden rows take no space. They still count in i, so printed row numbers (i + 1)
                // keep the grid's numbering and skip over hidden rows.
                if (dr.Visible)
                {
                    if (dr.DefaultCellStyle.Font != null)
                        myFont = dr.DefaultCellStyle.Font;
                    else
                        myFont = _font;
                    columnPosition = lm;
                    //-------
                    if (printer.drawLP)
                    {
                        if (printer.useColors)
                        {
                            // The background is the row's inherited back color, or the first
                            // cell's own style color when the inherited one is white.
                            Color c = dr.InheritedStyle.BackColor;
                            if (c == Color.White)
                                c = dr.Cells[0].Style.BackColor;
                            g.FillRectangle(new SolidBrush(c), columnPosition, rowPosition, firstColumn, lineH);
                        }
                        if (printer.useVerticalLines)
                            g.DrawLine(vPen, new Point(columnPosition, rowPosition), new Point(columnPosition, rowPosition + lineH));
                        g.DrawString(Convert.ToString(i + 1), _font, Brushes.Black,
                            columnPosition + add, rowPosition + lOfs);
                        columnPosition += firstColumn;
                    }
                    // Cells that would cross rect.Width are not drawn and don't advance
                    // columnPosition, which matches how the header skips columns. An exception in
                    // one cell is swallowed, so the rest of the row still prints.
                    for (int j = 0; j < dr.Cells.Count; j++)
                        if (dr.Cells[j].Visible)
                        {
                            try
                            {
                                if (printer.useColors)
                                {
                                    if (columnPosition + dr.Cells[j].Size.Width < rect.Width)
                                    {
                                        // Same background rule as the number column, except the
                                        // fallback takes this cell's own style color.
                                        Color c = dr.InheritedStyle.BackColor;
                                        if (c == Color.White)
                                            c = dr.Cells[j].Style.BackColor;
                                        g.FillRectangle(new SolidBrush(c), columnPosition, rowPosition, dr.Cells[j].Size.Width, lineH);
                                    }
                                }
                                if (printer.useVerticalLines)
                                    g.DrawLine(vPen, new Point(columnPosition, rowPosition), new Point(columnPosition, rowPosition + lineH));

                                // Maps the column's default alignment to a DrawString type: any
                                // right alignment gives 1, any center alignment gives 2, and
                                // everything else gives 3 (left). The cell's own alignment is not
                                // consulted.
                                int d = 3;
                                if (dataGridView1.Columns[j].DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleRight ||
                                    dataGridView1.Columns[j].DefaultCellStyle.Alignment == DataGridViewContentAlignment.BottomRight ||
                                    dataGridView1.Columns[j].DefaultCellStyle.Alignment == DataGridViewContentAlignment.TopRight)
                                    d = 1;
                                if (dataGridView1.Columns[j].DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter ||
                                    dataGridView1.Columns[j].DefaultCellStyle.Alignment == DataGridViewContentAlignment.BottomCenter ||
                                    dataGridView1.Columns[j].DefaultCellStyle.Alignment == DataGridViewContentAlignment.TopCenter)
                                    d = 2;
                                // Text is black unless useColors is on; then the cell's own
                                // ForeColor is used.
                                Color c3 = Color.Black;
                                if (printer.useColors)
                                {
                                    if (dr.Cells[j].Style != null)
                                    {
                                        Color c2 = dr.Cells[j].Style.ForeColor;
                                        c3 = dr.Cells[j].Style.ForeColor;
                                    }
                                    else
                                        c3 = dr.InheritedStyle.ForeColor;

                                    if (c3.A < 1) //====zabezpiecznie na wypadek przezroczyscosci koloru czcionki
                                        c3 = Color.Black;
                                }
                                // The font is chosen in this order: the cell's style font, then
                                // the row's default style font, then the print font.
                                if (dr.Cells[j].Style != null && dr.Cells[j].Style.Font!=null)
                                    myFont = dr.Cells[j].Style.Font;
                                else if (dr.DefaultCellStyle.Font != null)
                                    myFont = dr.DefaultCellStyle.Font;
                                else
                                    myFont = _font;
                                if (columnPosition + dr.Cells[j].Size.Width < rect.Width)
                                {
                                    object tmp = null;
                                    if (dr.Cells[j] != null)
                                        tmp = dr.Cells[j].Value;
                                    // DateTime values are formatted with PROCKI.DateTimeToStr. A
                                    // formatting failure leaves the cell blank.
                                    if (tmp is System.DateTime)
                                    {
                                        try
                                        {
                                            string v = PROCKI.DateTimeToStr(Convert.ToDateTime(tmp), false, "-", ":", " ", true);
                                            DrawString(v, myFont, RectangleF.FromLTRB(0, 0, dr.Cells[j].Size.Width, 0), d,
                                                columnPosition + add, rowPosition + lOfs, c3);
                                        }
                                        catch { }
                                    }
                                    else if (tmp is Boolean)
                                    {
                                        // A 10-by-10 box whose right edge sits at the cell's
                                        // center: for a cell 80 wide it spans columnPosition + 30
                                        // to + 40. When the value is true, a two-stroke tick is
                                        // drawn inside it.
                                        int v = columnPosition + dr.Cells[j].Size.Width / 2 - 10;
                                        int w = rowPosition + lOfs;
                                        g.DrawRectangle(Pens.Black, v, w, 10, 10);
                                        if (Convert.ToBoolean(tmp))
                                        {
                                            Pen q = new Pen(Color.Black, 2);
                                            g.DrawLine(q, v + 2, w + 5, v + 5, w + 8);
                                            g.DrawLine(q, v + 8, w + 3, v + 5, w + 8);
                                        }
                                    }
                                    else if (tmp is System.Drawing.Image)
                                    {
                                        System.Drawing.Image img = (System.Drawing.Image)tmp;
                                        if (img != null)
                                        {
                                            int x, y;
                                            y = rowPosition;
                                            // Scales the image to the row height while keeping its
                                            // aspect ratio, then centers it. A 100x50 image with
                                            // lineH 21 becomes 42 wide.
                                            int w = (int)((float)img.Width * ((float)lineH / (float)img.Height));
                                            x = columnPosition + (dr.Cells[j].Size.Width - w) / 2;
                                            g.DrawImage(img, x, y, w, lineH);
                                        }
                                    }
                                    else
                                    {
                                        // Other values print as their ToString text, or as empty
                                        // text when PROCKI.isDBNull reports a database null. The
                                        // slot is 5 narrower than the cell, which leaves a gap
                                        // before the next cell.
                                        string cv = "";
                                        if (!PROCKI.isDBNull(tmp))
                                            cv = tmp.ToString();
                                        DrawString(cv, myFont, RectangleF.FromLTRB(0, 0, dr.Cells[j].Size.Width - 5, 0), d,
                                            columnPosition + add, rowPosition + lOfs, c3);
                                    }

                                    columnPosition += dr.Cells[j].Size.Width;
                                }
                            }
                            catch { }
                        }
                    // Each row draws its right border and its top line from lm to the row's end;
                    // the bottom line of the last row on a page is drawn when the page ends.
                    if (printer.useVerticalLines)
                        g.DrawLine(vPen, new Point(columnPosition, rowPosition), new Point(columnPosition, rowPosition + lineH));
                    if (printer.useHorizontalLines)
                        g.DrawLine(hPen, new Point(lm, rowPosition), new Point(columnPosition, rowPosition));
                    //--------------
                    rowPosition += lineH;
                    //------------------
                    if ((rowPosition > rect.Height - 40 && i < dataGridView1.Rows.Count - 1) || goToNextPage(dr))
                    {
                        // The total page count is estimated only on page 1 and kept for later
                        // footers.
                        if (curr_page == 1)
                        {
                            havePageBreaks = false;
                            if (rowPosition > rect.Height - 40 && i < dataGridView1.Rows.Count - 1)
                            {
                                // Counts rows that fit on a following page: l starts at page 1's
                                // row count and grows while l * lineH stays below rect.Height - 75
                                // - lineH. With lineH 21, rect.Height 1000, 200 rows and page 1
                                // ending at index 40: l grows from 41 to 44, and pages = 1 +
                                // ceil(159 / 44) = 5.
                                int v = i + 1;
                                int l = i + 1;
                                while (l * lineH < rect.Height - 75 - lineH) l++;
                                if (l * lineH > rect.Height - 75)
                                    l--;

                                pages = 1 + (int)Math.Ceiling((double)(dataGridView1.Rows.Count - v * (1.0)) / ((double)(l * 1.0)));
                            }
                            else
                            {
                                // A marker ended page 1, so the estimate scales from page 1's
                                // density. With rect.Height 1000, i = 9 and rowPosition 312, ir =
                                // 960 * 10 / 312 ≈ 30.8, and 200 rows give (int)(199 / 30.8) = 6.
                                double ir = ((rect.Height - 40) * (i + 1)) / rowPosition;
                                pages = (int)((dataGridView1.Rows.Count - 1) / ir);
                            }
                            // Every marker row in the whole grid adds one page and switches
                            // footers to the number-only form.
                            if (printer.detectPageBreaks)
                                for (int r = 0; r < dataGridView1.Rows.Count; r++)
                                {
                                    if (dataGridView1.Rows[r].Cells.Count > 0 && dataGridView1.Rows[r].Cells[0].Value != null && dataGridView1.Rows[r].Cells[0].Value.ToString() == "\n")
                                    {
                                        pages++;
                                        havePageBreaks = true;
                                    }
                                }
                        }
                        // The footer is right-aligned at rect.Height - 15.
                        if (!havePageBreaks)
                            DrawString(Lang.translate(sect, "Page","Page","Strona") + " " + curr_page.ToString() + " " + Lang.OF + " " + pages.ToString(), _font, rect, 1, 0, rect.Height - 15);
                        else
                            DrawString(Lang.translate(sect, "Page", "Page", "Strona") + " " + curr_page.ToString(), _font, rect, 1, 0, rect.Height - 15);
                        // The next page resumes at the following row.
                        curr_row = i + 1;
                        curr_page++;
                        // Closes the page's last drawn row with a bottom line.
                        if (printer.useHorizontalLines)
                            g.DrawLine(hPen, new Point(lm, rowPosition), new Point(columnPosition, rowPosition));
                        return true;
                    }
                }
            }
            // All rows are done: the last row gets its bottom line, then the footer is drawn.
            if (printer.useHorizontalLines)
                g.DrawLine(hPen, new Point(lm, rowPosition), new Point(columnPosition, rowPosition));
            if (!havePageBreaks)
                DrawString(Lang.translate(sect, "Page", "Page", "Strona") + " " + curr_page.ToString() + " " + Lang.OF + " " + pages.ToString(), _font, rect, 1, 0, rect.Height - 15);
            else
                DrawString(Lang.translate(sect, "Page", "Page", "Strona") + " " + curr_page.ToString(), _font, rect, 1, 0, rect.Height - 15);

            // Returning false makes the handler set HasMorePages to false and end the job.
            return false;
        }

        /// <summary>
        /// Draws "No." when drawLP is on, then the headers of visible columns, using the same
        /// fit-and-skip rule as the width pass. One grid-level header alignment applies to every
        /// header. It then moves rowPosition down by 1.25 bold line heights (16 becomes 20) and
        /// returns the x reached.
        /// </summary>
        private int DrawHeader(Font boldFont)
        {

            if (printer.drawLP)
            {
                g.DrawString(Lang.translate(sect, "No.","No.","Lp"), boldFont, Brushes.Black, columnPosition, rowPosition);
                columnPosition += firstColumn;
            }
            foreach (DataGridViewColumn column in dataGridView1.Columns)
            {
                if (column.Visible)
                    if (columnPosition + column.Width < rect.Width)
                    {
                        int d = 3;
                        if (dataGridView1.ColumnHeadersDefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleRight ||
                            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment == DataGridViewContentAlignment.BottomRight ||
                            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment == DataGridViewContentAlignment.TopRight)
                            d = 1;
                        if (dataGridView1.ColumnHeadersDefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter ||
                            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment == DataGridViewContentAlignment.BottomCenter ||
                            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment == DataGridViewContentAlignment.TopCenter)
                            d = 2;
                        
                        DrawString(column.HeaderText, boldFont, RectangleF.FromLTRB(0, 0, column.Width, 0), d, columnPosition, rowPosition);
                        columnPosition += column.Width;
                    }
            }
            float l_y = g.MeasureString("Dy", boldFont).Height;
            rowPosition += ((int)(l_y + l_y / 4.0f));
            return columnPosition;
        }

        /// <summary>
        /// Runs before every job. It builds new pens, picks the printer the same way
        /// GetCurrentPrinterName does, and sets that name on both the document and the dialog,
        /// overriding the name configurePrinter just applied. It then resets paging so the job
        /// starts at start_page and row 0.
        /// </summary>
        void prepare(Color gc)
        {
            hPen = new Pen(Color.Black,(float)printer.horizontalLineWidth);
            vPen = new Pen(Color.Black, (float)printer.verticalLineWidth);
            if (printer.useColors)
            {
                hPen = new Pen(gc, (float)printer.horizontalLineWidth);
                vPen = new Pen(gc, (float)printer.verticalLineWidth);
            }

            string drukarka = printer.drukarka_nazwa;
            if (printer.drukarka_default)
                drukarka = printer.GetDefaultPrinterName();

            printDocument1.PrinterSettings.PrinterName = drukarka;

            printDialog1.PrinterSettings.PrinterName = drukarka;
            //==========================
            curr_page = printer.start_page;
            curr_row = 0;
            pages = 1;
            print_type = 0;
        }

        /// <summary>
        /// The print dialog comes first, and canceling it stops the whole job. printDocument1.Print
        /// runs only when the preview dialog returns OK as well. The progress window is not used on
        /// this path.
        /// </summary>
        public void print_with_preview(string tytul, ref DataGridView grid, Font font)
        {
            printer.configurePrinter(printDocument1);
            prepare(grid.GridColor);
            _tytul = tytul;
            dataGridView1 = grid;
            printDocument1.DocumentName = tytul;
            //===========================
            _font = font;
            try
            {
                Log.Add("[DRUKOWANIE] z podglądem");
                if (printDialog1.ShowDialog() == DialogResult.OK)
                    if (printPreviewDialog1.ShowDialog() == DialogResult.OK)
                        printDocument1.Print();
            }
            catch (Exception e)
            {
                Log.AddSysExc(e, false, false);
                MessageBox.Show(Lang.translate(sect, "PrintERR", "Error while printing!!!","Błąd podczas drukowania !!!"),
                    Lang.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// With show true, the print dialog is shown and Print runs only on OK; otherwise printing
        /// starts at once. withForm reuses the progress window, or creates a new one if none exists
        /// or it was disposed. Application.DoEvents lets the window paint before printing starts.
        /// Without withForm, any open window is closed so the page handler stops updating it.
        /// </summary>
        public void print(bool show, string tytul, ref DataGridView grid, Font font, bool withForm = false)
        {
            printer.configurePrinter(printDocument1);
            prepare(grid.GridColor);
            _tytul = tytul;
            dataGridView1 = grid;
            printDocument1.DocumentName = tytul;
            //===========================
            _font = font;
            if (withForm)
            {
                if (pNow == null)
                    pNow = new PrintingNow();
                else if (pNow.IsDisposed)
                    pNow = new PrintingNow();
                pNow.Show();
                Application.DoEvents();
            }
            else
            {
                if (pNow != null)
                    if (!pNow.IsDisposed)
                    {
                        pNow.working = false;
                        pNow.Close();
                        pNow = null;
                    }
            }
            try
            {
                Log.Add("[DRUKOWANIE] bez podglądu");
                if (show)
                {
                    if (printDialog1.ShowDialog() == DialogResult.OK)
                        printDocument1.Print();
                }
                else
                {
                    // StandardPrintController prints without the default status dialog. It stays
                    // assigned to the reused document, so later jobs printed through the dialog
                    // use it as well.
                    printDocument1.PrintController = new StandardPrintController();
                    printDocument1.Print();
                }
            }
            catch (Exception e)
            {
                Log.AddSysExc(e, false, false);
                MessageBox.Show(Lang.translate(sect, "PrintERR", "Error while printing!!!", "Błąd podczas drukowania !!!"),
                    Lang.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Releases the managed members and tells the garbage collector not to finalize this
        /// instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the dialogs and the document and clears their references, so this instance
        /// cannot print again. printer.Dispose also clears init, so the next Initialize builds a
        /// new instance.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (printPreviewDialog1 != null)
                    printPreviewDialog1.Dispose();
                printPreviewDialog1 = null;

                if (printDialog1 != null)
                    printDialog1.Dispose();
                printDialog1 = null;

                if (printDocument1 != null)
                    printDocument1.Dispose();
                printDocument1 = null;

                _font = null;
            }
        }
        #endregion
    }
}
