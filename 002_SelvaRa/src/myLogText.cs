/*
 * A WinForms user control that shows a read-only, multiline log in one TextBox. Add and its helper
 * variants append lines, either translated through Lang or fixed separator lines. After each
 * append or Text assignment, trimLines drops the oldest lines beyond maxLines and scrolls to the
 * bottom, and a FullLogWindow that exists and is not disposed receives the new text. A context
 * menu wired in InitializeComponent copies, saves to a file, clears, or opens the full window,
 * which a double-click also opens. saveToLog writes the current contents to Log under the form's
 * name.
 */
using SelvaRa;
using LANG;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public class myLogText : UserControl
{
    private const int WM_VSCROLL = 0x115; // Pionowe przewijanie
    private const int SB_BOTTOM = 7;      // Przewiń na dół

    public static readonly string SingleLine = "------------------";
    public static readonly string DoubleLine = "==================";
    public static readonly string XLine = "******************";
    /// <summary>
    /// Created on the first full-window request and reused until disposed; Add and the Text setter
    /// push updated text into it.
    /// </summary>
    FullLogWindow flw;
    public myLogText()
    {
        InitializeComponent();
        // Designer captions are overwritten here with translated text after InitializeComponent
        // has run.
        fullWindowToolStripMenuItem.Text = Lang.translate("INIT", "FullWindow", "Full Window", "Pełne okno");
        clearToolStripMenuItem.Text = Lang.translate("INIT", "Clear", "Clear", "Wyczysć");
        copyToClipboardToolStripMenuItem.Text = Lang.translate("INIT", "Clipboard", "Copy to Clipboard", "Skopiuj do schowka");
        saveToLogToolStripMenuItem.Text = Lang.translate("INIT", "SaveToFile", "Save to file", "Zapisz do pliku");
        // This goes through the overridden Text, so the initial text lands in textLog and passes
        // through trimLines.
        Text = Lang.getText("INIT", "Log", "Log ...");
    }
    /// <summary>
    /// A value of zero or less turns trimming off in trimLines.
    /// </summary>
    private int _maxLines = 2000;

    [Browsable(true)]
    [Category("Appearance")]
    [Description("Invoked when user clicks button")]
    [DefaultValue(2000)]
    public int maxLines
    {
        get => _maxLines;
        set => _maxLines = value;
    }
    /// <summary>
    /// Reading or setting the control's Text acts on the log contents, not on the UserControl's own
    /// text.
    /// </summary>
    public override string Text { get => textLog.Text; set
        {
            textLog.Text = value;
            trimLines();
            if (flw != null && !flw.IsDisposed)
            {
                flw.updateText(value);
            }
        }
    }
    public void Clear()
    {
        textLog.Clear();
    }
    public static void ScrollToBottom(TextBox tb)
    {
        // Sends the scroll message synchronously to the box's window, moving the vertical scroll
        // bar to the end wherever the caret is.
        SendMessage(tb.Handle, WM_VSCROLL, (IntPtr)SB_BOTTOM, IntPtr.Zero);
    }
    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    private static extern int SendMessage(IntPtr hWnd, int wMsg, IntPtr wParam, IntPtr lParam);
    public void Add(string text)
    {
        // Each call adds CRLF after the text, so a single-line message becomes exactly one log
        // line.
        text = WineHelper.fixPL(text);
        textLog.AppendText(text+"\r\n");
        trimLines();
        if (flw != null && !flw.IsDisposed)
        {
            flw.updateText(textLog.Text);
        }
    }
    void trimLines()
    {
        if (_maxLines > 0)
        {
            string[] lines = textLog.Lines;
            int totalLines = lines.Length;

            // Jeśli ilość linii przekroczy maxLines, usuń starsze linie
            if (totalLines > _maxLines)
            {
                int linesToRemove = totalLines - _maxLines;
                string trimmedText = string.Join("\r\n", lines.Skip(linesToRemove).Take(_maxLines));
                textLog.Text = trimmedText;
                // Replacing Text moves the view away from the newest lines, so the caret goes to
                // the end and the box is scrolled to keep the latest entry visible.
                textLog.SelectionStart = textLog.Text.Length;
                textLog.SelectionLength = 0;
                textLog.ScrollToCaret();
                ScrollToBottom(textLog);

            }
        }
    }
    public void AddLang(Form f, string key, string value = "", string addedtxt = "")
    {
        // addedtxt gets a leading space only when it is non-empty, giving the translated text, a
        // space, then addedtxt.
        if (!string.IsNullOrEmpty(addedtxt))
        {
            addedtxt = " " + addedtxt;
        }
        else
        {
            addedtxt = "";
        }
        Add(Lang.getText(f, key, value, "") + addedtxt);
    }
    /// <summary>
    /// The two overloads differ only in whether the section is a Form or a string; both append the
    /// formatted result through Add.
    /// </summary>
    public void AddLangFormat(Form f, string key, string value, string param1, string param2 = "", string param3 = "")
    {
        Add(Lang.formatText(f, key, value, param1, param2, param3, ""));
    }
    public void AddLangFormat(string f, string key, string value, string param1, string param2 = "", string param3 = "")
    {
        Add(Lang.formatText(f, key, value, param1, param2, param3, ""));
    }
    private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // The check avoids Clipboard.SetText, which throws on an empty string.
        if (!string.IsNullOrEmpty(textLog.Text))
        {
            Clipboard.SetText(textLog.Text);
        }
    }

    /// <summary>
    /// Bound to the menu item saveToLogToolStripMenuItem. Exceptions from the dialog or the file
    /// write go to Log.AddException instead of reaching the UI.
    /// </summary>
    private void saveToFileToolStripMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            using (var saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Title = Lang.translate("INIT", "SaveToFile", "Save to file", "Zapisz do pliku");
                saveFileDialog.Filter = Lang.translate("INIT", "SaveToFileFilter", "Text file (*.txt)|*.txt|All files (*.*)|*.*", "Plik tekstowy (*.txt)|*.txt|Wszystkie pliki (*.*)|*.*");
                saveFileDialog.DefaultExt = "txt";
                saveFileDialog.AddExtension = true;
                saveFileDialog.OverwritePrompt = true;

                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    SaveToFile(saveFileDialog.FileName);

                }
            }
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
        }
    }
    private void SaveToFile(string fileName)
    {

        File.WriteAllText(fileName, textLog.Text);
    }

    /// <summary>
    /// Also bound to the text box's DoubleClick. Font and colours are copied on every call so the
    /// reused window matches the current look, and ShowDialog blocks until it closes.
    /// </summary>
    private void fullWindowToolStripMenuItem_Click(object sender, EventArgs e)
    {
        if (flw == null || flw.IsDisposed)
        {
            flw = new FullLogWindow(textLog.Text);
        }
        flw.textLog.Font = this.textLog.Font;
        flw.textLog.BackColor=this.textLog.BackColor;
        flw.textLog.ForeColor = textLog.ForeColor;
        flw.ShowDialog(this);

    }

    /// <summary>
    /// Places the caret at the end so the latest lines of the initial text are in view.
    /// </summary>
    private void myLogText_Load(object sender, EventArgs e)
    {
        textLog.SelectionStart = textLog.Text.Length;
        textLog.SelectionLength = 0;
        textLog.ScrollToCaret();
    }

    #region Context menu

    private void clearToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // The log is copied to the clipboard before it is emptied, so cleared text can still be
        // pasted; an empty log skips the copy.
        if (!string.IsNullOrEmpty(textLog.Text))
        {
            Clipboard.SetText(textLog.Text);
        }
        textLog.Clear();
    }

    #endregion

    /// <summary>
    /// Zapisuje zawartość myLogText do loga
    /// </summary>
    /// <param name="f"></param>
    /// <param name="why"></param>
    public void saveToLog(Form f, string why = "")
    {
        // For example, why "error" becomes " error\r\n", and one more CRLF follows, so the log has
        // the form name, a blank line, then the text. An empty why gives the name, a space and a
        // single line break.
        if (!string.IsNullOrEmpty(why))
        {
            if (!why.EndsWith("\r\n")) { why += "\r\n"; }
            if (!why.StartsWith(" ")) { why = " " + why; }
        }
        else
        {
            why = " ";
        }
        Log.Add(f.Name + why + "\r\n" + textLog.Text);
        // Marks in the control the point at which its contents were saved.
        Add(XLine);
    }
    /// <summary>
    /// Each of these helpers appends one line through Add, so it is trimmed and mirrored like any
    /// other entry.
    /// </summary>
    public void AddEmpty()
    {
        Add("");
    }
    public void AddSingleLine()
    {
        Add(SingleLine);
    }
    public void AddDoubleLine()
    {
        Add(DoubleLine);
    }
    public void AddXLine()
    {
        Add(XLine);
    }

    /// <summary>
    /// Font and colours of the log text itself.
    /// </summary>
    [Category("Appearance")]
    public Font FontLog
    {
        get => textLog.Font;
        set => textLog.Font = value;
    }
    /// <summary>
    /// Like FontLog, this forwards to textLog, so designer values change the log box; the
    /// full-window handler copies them.
    /// </summary>
    [Category("Appearance")]
    public Color BackLogColor
    {
        get => textLog.BackColor;
        set => textLog.BackColor = value;
    }
    [Category("Appearance")]
    public Color ForeLogColor
    {
        get => textLog.ForeColor;
        set => textLog.ForeColor = value;
    }
    #region Designer
    private System.ComponentModel.IContainer components;
    public System.Windows.Forms.TextBox textLog;
    private System.Windows.Forms.ContextMenuStrip LogContextMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem copyToClipboardToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem fullWindowToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem saveToLogToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;

    protected override void Dispose(bool disposing)
    {
        // The components container owns the context menu created in InitializeComponent.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            this.LogContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fullWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textLog = new System.Windows.Forms.TextBox();
            this.LogContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // LogContextMenuStrip
            // 
            this.LogContextMenuStrip.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LogContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.LogContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToClipboardToolStripMenuItem,
            this.saveToLogToolStripMenuItem,
            this.fullWindowToolStripMenuItem,
            this.clearToolStripMenuItem});
            this.LogContextMenuStrip.Name = "LogContextMenuStrip";
            this.LogContextMenuStrip.Size = new System.Drawing.Size(220, 144);
            // 
            // copyToClipboardToolStripMenuItem
            // 
            this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
            this.copyToClipboardToolStripMenuItem.Size = new System.Drawing.Size(219, 28);
            this.copyToClipboardToolStripMenuItem.Text = "Copy to Clipboard";
            this.copyToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyToClipboardToolStripMenuItem_Click);
            // 
            // saveToLogToolStripMenuItem
            // 
            this.saveToLogToolStripMenuItem.Name = "saveToLogToolStripMenuItem";
            this.saveToLogToolStripMenuItem.Size = new System.Drawing.Size(219, 28);
            this.saveToLogToolStripMenuItem.Text = "Save to file";
            this.saveToLogToolStripMenuItem.Click += new System.EventHandler(this.saveToFileToolStripMenuItem_Click);
            // 
            // fullWindowToolStripMenuItem
            // 
            this.fullWindowToolStripMenuItem.Name = "fullWindowToolStripMenuItem";
            this.fullWindowToolStripMenuItem.Size = new System.Drawing.Size(219, 28);
            this.fullWindowToolStripMenuItem.Text = "Full Window";
            this.fullWindowToolStripMenuItem.Click += new System.EventHandler(this.fullWindowToolStripMenuItem_Click);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(219, 28);
            this.clearToolStripMenuItem.Text = "Clear";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // textLog
            // 
            this.textLog.BackColor = System.Drawing.Color.FromArgb(0, 32, 0);
            this.textLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textLog.ContextMenuStrip = this.LogContextMenuStrip;
            this.textLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textLog.Font = new System.Drawing.Font("Consolas", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textLog.ForeColor = System.Drawing.Color.Lime;
            this.textLog.Location = new System.Drawing.Point(0, 0);
            this.textLog.MaxLength = 3276700;
            this.textLog.Multiline = true;
            this.textLog.Name = "textLog";
            this.textLog.ReadOnly = true;
            this.textLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textLog.Size = new System.Drawing.Size(495, 150);
            this.textLog.TabIndex = 0;
            this.textLog.Tag = "Ignore";
            this.textLog.Text = "Log ...";
            this.textLog.WordWrap = false;
            this.textLog.DoubleClick += new System.EventHandler(this.fullWindowToolStripMenuItem_Click);
            // 
            // myLogText
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(0, 32, 0);
            this.Controls.Add(this.textLog);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.Color.Lime;
            this.Name = "myLogText";
            this.Size = new System.Drawing.Size(495, 150);
            this.Tag = "Ignore";
            this.Load += new System.EventHandler(this.myLogText_Load);
            this.LogContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

    }
    #endregion
}
