/*
 * Shows a log text in a read-only, non-wrapping TextBox and scrolls to its end once the
 * constructor finishes; updateText appends further text. Double-clicking or right-clicking the
 * text opens a context menu that saves the text to a file or copies it to the clipboard. The Load
 * and FormClosing handlers restore and store the window size through PROCKI.
 */
using CyneRel;
using LANG;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SelvaRa
{
    public class FullLogWindow : BaseForm
    {
        private IContainer components;
        public TextBox textLog;
        private ContextMenuStrip LogContextMenuStrip;
        private ToolStripMenuItem saveToLogToolStripMenuItem;
        private ToolStripMenuItem copyToClipboardToolStripMenuItem;

        public FullLogWindow(string text)
        {
            InitializeComponent();
            textLog.Text = text;

            copyToClipboardToolStripMenuItem.Text = Lang.translate("INIT", "Clipboard", "Copy to Clipboard", "Skopiuj do schowka");
            saveToLogToolStripMenuItem.Text = Lang.translate("INIT", "SaveToFile", "Save to file", "Zapisz do pliku");

            // Runs after the menu captions are set and passes components, whose container holds
            // LogContextMenuStrip, so the menu is resized too. The caret is then moved to the end
            // so the newest lines are in view.
            FontSizes.setFormFontSize(this, components, false, false, false);
            textLog.SelectionStart = textLog.Text.Length;
            textLog.SelectionLength = 0;
            textLog.ScrollToCaret();
        }

        private void FullLogWindow_Load(object sender, EventArgs e)
        {
            // The designed size becomes the minimum, so the window can grow but cannot shrink
            // below it.
            MinimumSize = new Size(Width, Height);
            miniWidth = Width;
            miniHeight = Height;

            PROCKI.loadFormSizeAndLog(this, Log.Event.OPEN_WINDOW);
            VisualStyles.setGreenScheme(this);
        }

        private void saveToFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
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

        private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on an empty string, so an empty log copies nothing.
            if (!string.IsNullOrEmpty(textLog.Text))
                Clipboard.SetText(textLog.Text);
        }

        private void FullLogWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            PROCKI.saveFormSizeAndLog(this, Log.Event.CLOSE_WINDOW);
        }

        /// <summary>
        /// Appends the value exactly as given, with no line break added.
        /// </summary>
        public void updateText(string value)
        {
            textLog.AppendText(value);
        }

        private void textLog_DoubleClick(object sender, EventArgs e)
        {
            // Control.MousePosition is in screen coordinates, which is what this Show overload
            // expects, so the menu opens at the cursor.
            LogContextMenuStrip.Show(Control.MousePosition.X, Control.MousePosition.Y);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LogContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveToLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textLog = new System.Windows.Forms.TextBox();
            this.LogContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // LogContextMenuStrip
            // 
            this.LogContextMenuStrip.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.LogContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.LogContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToLogToolStripMenuItem,
            this.copyToClipboardToolStripMenuItem});
            this.LogContextMenuStrip.Name = "LogContextMenuStrip";
            this.LogContextMenuStrip.Size = new System.Drawing.Size(220, 88);
            // 
            // saveToLogToolStripMenuItem
            // 
            this.saveToLogToolStripMenuItem.Name = "saveToLogToolStripMenuItem";
            this.saveToLogToolStripMenuItem.Size = new System.Drawing.Size(219, 28);
            this.saveToLogToolStripMenuItem.Text = "Save to file";
            this.saveToLogToolStripMenuItem.Click += new System.EventHandler(this.saveToFileToolStripMenuItem_Click);
            // 
            // copyToClipboardToolStripMenuItem
            // 
            this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
            this.copyToClipboardToolStripMenuItem.Size = new System.Drawing.Size(219, 28);
            this.copyToClipboardToolStripMenuItem.Text = "Copy to Clipboard";
            this.copyToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyToClipboardToolStripMenuItem_Click);
            // 
            // textLog
            // 
            this.textLog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(0)))));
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
            this.textLog.Size = new System.Drawing.Size(957, 558);
            this.textLog.TabIndex = 1;
            this.textLog.WordWrap = false;
            this.textLog.DoubleClick += new System.EventHandler(this.textLog_DoubleClick);
            // 
            // FullLogWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(0)))));
            this.ClientSize = new System.Drawing.Size(957, 558);
            this.Controls.Add(this.textLog);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.MinimizeBox = false;
            this.Name = "FullLogWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Log";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FullLogWindow_FormClosing);
            this.Load += new System.EventHandler(this.FullLogWindow_Load);
            this.LogContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
