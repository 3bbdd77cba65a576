using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorneTo.LOGBOOK
{
    /// <summary>
    /// The grid filter dialog of the logbook window: for each column of filtered.isFiltered a
    /// switch, the values ("," between alternatives), how they match and NOT; for the date a
    /// period. OK keeps the filter and turns it on, Clear (DialogResult.Ignore) turns it off.
    /// </summary>
    public class FormQSOFilter : BaseForm
    {
        private IContainer components = null;
        private readonly filtered fil;
        private readonly CheckBox[] use = new CheckBox[filtered.FIELDS];
        private readonly TextBox[] values = new TextBox[filtered.FIELDS];
        private readonly ComboBox[] match = new ComboBox[filtered.FIELDS];
        private readonly CheckBox[] neg = new CheckBox[filtered.FIELDS];
        private TextBox textBoxDate1, textBoxDate2;
        private Button buttonOK, buttonClear, buttonCancel;

        static readonly string[] logNames = { "Callsign", "Frequency", "Band", "Mode", "Their reference", "My reference", "Name", "Country", "Date" };
        static readonly string[] spotNames = { "Callsign", "Frequency", "Band", "Mode", "Comments", "Reference / spotter", "Name / spotter", "Country", "Date" };

        public FormQSOFilter(global::LOGBOOK.FormLOGS fLogs, int listIndex, bool spots)
        {
            // The dialog edits the logbook's filter object in place; nothing is copied back until
            // OK.
            fil = fLogs.fil;
            // listIndex 0 shows logbook labels and any other value shows spot labels; both arrays
            // hold one label per filter slot, in slot order.
            InitializeComponent(listIndex == 0 ? logNames : spotNames);
            for (int i = 0; i < filtered.FIELDS; i++)
            {
                filter f = fil.filters[i];
                use[i].Checked = f.isChecked;
                values[i].Text = f.rawFilterValue;
                // Only the first matching of each filter is shown, and OK replaces the whole array
                // with that one entry.
                match[i].SelectedIndex = (int)f.match[0];
                neg[i].Checked = f.neg;
            }
            textBoxDate1.Text = fil.filters[filtered.DATE].date1;
            textBoxDate2.Text = fil.filters[filtered.DATE].date2;
            // Typing a value switches its filter on.
            foreach (TextBox t in values) t.TextChanged += valueChanged;
            // The handlers are attached only after the boxes are filled, so loading saved values
            // ticks no switch.
            textBoxDate1.TextChanged += valueChanged;
            textBoxDate2.TextChanged += valueChanged;
            AfterInit(components);
            StartPosition = FormStartPosition.CenterParent;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < filtered.FIELDS; i++)
            {
                filter f = fil.filters[i];
                f.isChecked = use[i].Checked;
                f.rawFilterValue = values[i].Text.Trim();
                // SelectedIndex is -1 with nothing chosen, so this falls back to the first item;
                // the combo items must keep the enum's order.
                f.match = new filterMatching[] { (filterMatching)Math.Max(0, match[i].SelectedIndex) };
                f.neg = neg[i].Checked;
            }
            fil.filters[filtered.DATE].date1 = textBoxDate1.Text.Trim();
            fil.filters[filtered.DATE].date2 = textBoxDate2.Text.Trim();
            fil.isWorkingBefore = false;
            fil.SAVE();
            // The filter is on only if at least one switch is ticked, so OK with none ticked
            // leaves it off.
            fil.filterON = fil.isSomeFilterOn();
            DialogResult = DialogResult.OK;
        }

        private void valueChanged(object sender, EventArgs e)
        {
            int i = Array.IndexOf(values, sender);
            // Any sender outside values is one of the two date boxes, which share the DATE switch.
            if (i < 0) i = filtered.DATE;
            use[i].Checked = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent(string[] names)
        {
            components = new Container();
            SuspendLayout();
            int y = 10;
            for (int i = 0; i < filtered.FIELDS; i++, y += 32)
            {
                use[i] = new CheckBox { Text = names[i], Location = new Point(10, y), Size = new Size(190, 24), Name = "checkBox" + i };
                values[i] = new TextBox { Location = new Point(205, y), Size = new Size(220, 24), Name = "textBox" + i };
                match[i] = new ComboBox { Location = new Point(430, y), Size = new Size(130, 24), DropDownStyle = ComboBoxStyle.DropDownList, Name = "comboBox" + i };
                match[i].Items.AddRange(new object[] { "contains", "equals", "starts with", "ends with" });
                neg[i] = new CheckBox { Text = "NOT", Location = new Point(570, y), Size = new Size(70, 24), Name = "checkBoxNot" + i };
                Controls.AddRange(new Control[] { use[i], values[i], match[i], neg[i] });
            }
            Label labelFrom = new Label { Text = "From:", Location = new Point(205, y + 3), Size = new Size(50, 24), Name = "labelFrom" };
            textBoxDate1 = new TextBox { Location = new Point(255, y), Size = new Size(160, 24), Name = "textBoxDate1" };
            Label labelTo = new Label { Text = "To:", Location = new Point(425, y + 3), Size = new Size(35, 24), Name = "labelTo" };
            textBoxDate2 = new TextBox { Location = new Point(460, y), Size = new Size(160, 24), Name = "textBoxDate2" };
            y += 44;
            buttonOK = new Button { Text = LANG.Lang.OK, Location = new Point(330, y), Size = new Size(100, 32), Name = "buttonOK" };
            buttonClear = new Button { Text = "Clear", Location = new Point(435, y), Size = new Size(100, 32), Name = "buttonClear", DialogResult = DialogResult.Ignore };
            buttonCancel = new Button { Text = LANG.Lang.CANCEL, Location = new Point(540, y), Size = new Size(100, 32), Name = "buttonCancel", DialogResult = DialogResult.Cancel };
            buttonOK.Click += buttonOK_Click;
            Controls.AddRange(new Control[] { labelFrom, textBoxDate1, labelTo, textBoxDate2, buttonOK, buttonClear, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(650, y + 44);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            Name = "FormQSOFilter";
            Text = "Filter";
            ResumeLayout(false);
        }
    }
}
