/*
 * Works as a scrolling log panel built around a read-only, multiline XText. Add appends one entry
 * followed by CRLF, trimLines then drops the oldest lines beyond maxLines and scrolls to the end,
 * and if a FullLogWindow is open the whole text is pushed to it. The Text setter goes through the
 * same trim-and-forward path. The context menu copies the text, passes it to Log.Add, opens the
 * full window (a double-click on the box does too) or clears the box. The flw field is shared by
 * the window handler and both append paths, so one window is reused until it is disposed.
 */
using ADMIN;
using ADMIN.LANG;
using DorneTo.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DorneTo
{

    public partial class myLogText : UserControl
    {
        // Import metody WinAPI SendMessage
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern int SendMessage(IntPtr hWnd, int wMsg, IntPtr wParam, IntPtr lParam);

        // Stałe dotyczące przewijania
        const int WM_VSCROLL = 0x115; // 277
        /// <summary>
        /// SendMessage with WM_VSCROLL and SB_BOTTOM as wParam makes the native edit control move
        /// its vertical scroll bar to the end; lParam is zero because no separate scroll-bar
        /// control is involved.
        /// </summary>
        const int SB_BOTTOM = 7; // Przewinięcie na sam dół

        public myLogText()
        {
            InitializeComponent();

            copyToClipboardToolStripMenuItem.Text = Lang.getText("myLogText", "Clipboard", "Copy to Clipboard");
            fullWindowToolStripMenuItem.Text = Lang.getText("myLogText", "Full Window", "");
            saveToLogToolStripMenuItem.Text = Lang.getText("myLogText", "Save", "Save to Log");
            clearToolStripMenuItem.Text = Lang.getText("myLogText", "Clear", "Clear");
            // This assignment runs the overridden Text setter below, so it also trims and checks
            // flw, which is still null here.
            Text = Lang.getText("myLogText", "Log", "Log...");
        }

        [Category("Appearance")]
        [Description("The color to use for the top portion of the gradient fill of the component.")]
        public Font FontLog
        {
            get
            {
                return textLog.Font;
            }
            set
            {
                textLog.Font = value;
            }
        }


        [Category("Appearance")]
        [Description("The color to use for the top portion of the gradient fill of the component.")]
        public Color BackLogColor
        {
            get
            {
                return textLog.BackColor;
            }
            set
            {
                textLog.BackColor = value;
            }
        }


        [Category("Appearance")]
        [Description("The color to use for the top portion of the gradient fill of the component.")]
        public Color ForeLogColor
        {
            get
            {
                return textLog.ForeColor;
            }
            set
            {
                textLog.ForeColor = value;
            }
        }


        /// <summary>
        /// Starts at 1000; zero or a negative value turns trimming off, because trimLines only acts
        /// when this is above zero.
        /// </summary>
        int _maxLines = 1000;
        [Browsable(true)]
        [Category("Appearance")]
        [Description("Invoked when user clicks button")]
        public int maxLines
        {
            get
            {
                return _maxLines;
            }
            set
            {
                _maxLines = value;
            }
        }

        public override string Text
        {
            get
            {
                return textLog.Text;
            }
            set
            {
                textLog.Text = value;

                // Trimming runs after the assignment, so a value with more than maxLines lines
                // keeps only its last maxLines lines. The full window is given value exactly as it
                // was passed in.
                trimLines();

                if( flw != null && !flw.IsDisposed)
                    flw.updateText( value );
            }
        }

        /// <summary>
        /// Empties only the inner box; an open full window is not updated here.
        /// </summary>
        public void Clear()
        {
            textLog.Clear();
        }

        /// <summary>
        /// Static, so it works on any TextBox. The return value of the message is discarded.
        /// </summary>
        public static void ScrollToBottom(TextBox tb)
        {
            _ = SendMessage(tb.Handle, WM_VSCROLL, (IntPtr)SB_BOTTOM, IntPtr.Zero);
        }

        /// <summary>
        /// Stays null until the log is first shown full-size; while it is not disposed, Add and
        /// Text forward every change to it.
        /// </summary>
        FullLogWindow flw = null;

        /// <summary>
        /// Every entry ends with CRLF, so the box always ends in a line break. The entry is
        /// appended first, then trimmed, and only then is the trimmed text sent to the open window.
        /// </summary>
        public void Add(string text)
        {
            text = WineHelper.fixPL(text);

            textLog.AppendText(text + "\r\n");

            trimLines();

            if (flw != null && !flw.IsDisposed)
                flw.updateText(textLog.Text);
        }

        /// <summary>
        /// Because every entry ends with CRLF, Lines has a trailing empty element. With maxLines
        /// 1000 and 1000 entries, lc is 1001, so one line (the oldest) is removed. That leaves 999
        /// entries plus the empty tail, and the join keeps the final CRLF.
        /// </summary>
        private void trimLines()
        {
            // Przycięcie linii, jeżeli jest ich za dużo
            if (_maxLines > 0)
            {
                string[] lines = textLog.Lines;
                int lc = lines.Length;
                if (lc > _maxLines)
                {
                    // Usunięcie nadmiarowych linii na starcie, aby zostawić tylko najnowsze
                    int linesToRemove = lc - _maxLines;
                    // After the Skip exactly _maxLines elements remain, so the Take changes
                    // nothing.
                    string newText = string.Join("\r\n", lines.Skip(linesToRemove).Take(_maxLines)); // Skip i Take
                    // Replacing Text moves the caret back to the start, so the lines below put it
                    // at the end again before scrolling.
                    textLog.Text = newText;

                    // Umieszczenie kursora na końcu tekstu
                    textLog.SelectionStart = textLog.Text.Length;
                    textLog.SelectionLength = 0; // Zaznacz nic, tylko kursor na końcu
                    textLog.ScrollToCaret();       // Przesuń widok do kursora
                    // After ScrollToCaret, the WinAPI message also moves the scroll bar all the
                    // way down.
                    ScrollToBottom(textLog);
                }
            }
        }

        /// <summary>
        /// When addedtxt is non-empty it follows the looked-up text after one space; null or empty
        /// adds nothing.
        /// </summary>
        public void AddLang(Form f,  string key, string value = "", string addedtxt = "")
        {
            if (!string.IsNullOrEmpty(addedtxt)) addedtxt = " " + addedtxt;
            else addedtxt = "";

            Add(Lang.getText(f, key, value) + addedtxt);
        }

        /// <summary>
        /// Formats with a Form as the Lang section; the overload below takes the section as a
        /// string. Both pass the result to Add, so the output is trimmed and forwarded like any
        /// entry.
        /// </summary>
        public void AddLangFormat(Form f, string key, string value, string param1, string param2 = "", string param3 = "")
        {
            Add(Lang.formatText(f, key, value, param1, param2, param3));
        }

        public void AddLangFormat(string f, string key, string value, string param1, string param2 = "", string param3 = "")
        {
            Add(Lang.formatText(f, key, value, param1, param2, param3));
        }

        /// <summary>
        /// Does nothing on an empty log, because Clipboard.SetText throws on a null or empty
        /// string.
        /// </summary>
        private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(textLog.Text))
                Clipboard.SetText(textLog.Text);
        }

        /// <summary>
        /// Passes the raw text with no prefix, unlike saveToLog.
        /// </summary>
        private void saveToLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log.Add(textLog.Text);
        }

        /// <summary>
        /// Example: why "Reset" becomes " Reset\r\n", so Log.Add receives "FormName Reset\r\n"
        /// followed by the log text. An empty why gives "FormName " followed by the log. f must not
        /// be null.
        /// </summary>
        public void saveToLog(Form f, string why = "")
        {
            if (!string.IsNullOrEmpty(why))
            {
                if (!why.EndsWith("\r\n")) why += "\r\n";
                if (!why.StartsWith(" ")) why = " " + why;
            }
            else why = " ";

            Log.Add(f.Name + why + textLog.Text);
        }

        /// <summary>
        /// Font and colours are copied on every opening, so later changes to this control show in
        /// the window. ShowDialog blocks until the window is closed.
        /// </summary>
        private void fullWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if( flw == null || flw.IsDisposed)
                flw = new FullLogWindow(textLog.Text);

            flw.textLog.Font = textLog.Font;

            flw.textLog.BackColor = textLog.BackColor;
            flw.textLog.ForeColor = textLog.ForeColor;

            flw.ShowDialog(this);
        }

        /// <summary>
        /// On load the caret goes to the end of the text, so the newest lines are in view.
        /// </summary>
        private void myLogText_Load(object sender, EventArgs e)
        {
            textLog.SelectionStart = textLog.Text.Length;
            textLog.SelectionLength = 0; // Zaznacz nic, tylko kursor na końcu
            textLog.ScrollToCaret();
        }

        /// <summary>
        /// The text is copied to the clipboard first, so it can still be recovered after the box is
        /// cleared.
        /// </summary>
        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(textLog.Text))
                Clipboard.SetText(textLog.Text);
            textLog.Clear();
        }

        /// <summary>
        /// Blank and separator lines go through Add, so they count toward maxLines like normal
        /// entries.
        /// </summary>
        internal void AddEmpty()
        {
            Add("");
        }
        internal void AddSingleLine()
        {
            Add( "---------");
        }

        internal void AddDoubleLine()
        {
            Add("=========");
        }

        internal void AddXLine()
        {
            Add("******************");
        }
    }
}
