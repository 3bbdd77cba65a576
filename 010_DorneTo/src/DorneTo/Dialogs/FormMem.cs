using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorneTo.Dialogs
{
    /// <summary>
    /// The frequency memories, one frequency in Hz a line in the main window's config section.
    /// </summary>
    public static class ftm
    {
        public static List<long> frequencies = new List<long>();

        public static void loadFrequencies()
        {
            frequencies.Clear();
            // Lines that are not positive whole numbers are dropped, and the next save removes
            // them from the config.
            foreach (string line in Config.ReadMultiLineValue(Form1_RIG.sect, "memories", "").Split('\n'))
            {
                long f;
                // Trim also strips a '\r' left by CRLF line ends.
                if (long.TryParse(line.Trim(), out f) && f > 0) frequencies.Add(f);
            }
        }

        public static void saveFrequencies()
        {
            // One frequency a line, in list order. WriteConfig then writes the file.
            Config.WriteMultiLineValue(Form1_RIG.sect, "memories", string.Join("\n", frequencies));
            Config.WriteConfig();
        }
    }

    /// <summary>
    /// Memory window: Store keeps the main window's frequency, Recall (or a double click) tunes
    /// the rig to the chosen one, Delete forgets it.
    /// </summary>
    public class FormMem : BaseForm
    {
        private readonly Form1_RIG f;

        private IContainer components = null;
        private ListBox listBoxMem;
        private XButton buttonStore;
        private XButton buttonRecall;
        private XButton buttonDelete;

        public FormMem(Form parent)
        {
            f = parent as Form1_RIG;
            InitializeComponent();
            fill();
            AfterInit(components, true, DarkStyle.defaultStyle);
        }

        private void fill()
        {
            listBoxMem.Items.Clear();
            // Item i of the list must stay frequency i, because Recall and Delete use the list
            // index. So the list is rebuilt after every change. 14074000 is shown as "14074.000
            // kHz".
            foreach (long fq in ftm.frequencies) listBoxMem.Items.Add((fq / 1000m).ToString("0.000") + " kHz");
        }

        private void buttonStore_Click(object sender, EventArgs e)
        {
            // Zero is not stored, as loading would drop it again.
            if (f == null || f.frequency < 1) return;
            // The same frequency may be stored twice.
            ftm.frequencies.Add(f.frequency);
            ftm.saveFrequencies();
            fill();
        }

        private void buttonRecall_Click(object sender, EventArgs e)
        {
            int i = listBoxMem.SelectedIndex;
            // A double click on empty space gives index -1 and does nothing.
            if (f != null && i > -1) f.updateFrequency(ftm.frequencies[i]);
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            int i = listBoxMem.SelectedIndex;
            if (i < 0) return;
            ftm.frequencies.RemoveAt(i);
            ftm.saveFrequencies();
            fill();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private XButton button(string name, string text, int x, EventHandler click)
        {
            XButton b = new XButton();
            b.Location = new Point(x, 250);
            b.Name = name;
            b.Size = new Size(84, 34);
            b.ForeColor = Color.White;
            b.Text = b.TextLarge = text;
            b.TextSmall = "";
            b.Click += click;
            Controls.Add(b);
            return b;
        }

        private void InitializeComponent()
        {
            components = new Container();
            listBoxMem = new ListBox();
            SuspendLayout();
            BackColor = Color.FromArgb(32, 32, 32);
            ForeColor = Color.Silver;
            listBoxMem.Location = new Point(12, 12);
            listBoxMem.Name = "listBoxMem";
            listBoxMem.Size = new Size(268, 230);
            listBoxMem.DoubleClick += new EventHandler(buttonRecall_Click);
            Controls.Add(listBoxMem);
            buttonStore = button("buttonStore", "Store", 12, buttonStore_Click);
            buttonRecall = button("buttonRecall", "Recall", 104, buttonRecall_Click);
            buttonDelete = button("buttonDelete", "Delete", 196, buttonDelete_Click);
            ClientSize = new Size(292, 296);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            Name = "FormMem";
            Text = "Memory";
            ResumeLayout(false);
        }
    }
}
