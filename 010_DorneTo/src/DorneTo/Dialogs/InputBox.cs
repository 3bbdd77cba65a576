using System.Drawing;
using System.Windows.Forms;

namespace DorneTo
{
    /// <summary>
    /// Asks for one whole number between min and max.
    /// </summary>
    public static class InputBox
    {
        public static DialogResult ShowDialog(string title, string prompt, string defaultValue, int min, int max, out int value, bool topMost)
        {
            // The using block disposes the form, so value is read before it ends.
            using (Form form = new Form())
            {
                Label label = new Label { Text = prompt, Location = new Point(12, 12), Size = new Size(260, 24) };
                NumericUpDown number = new NumericUpDown { Minimum = min, Maximum = max, Location = new Point(12, 40), Size = new Size(260, 24) };
                int d;
                // The default is used only if it parses and lies in min..max. Otherwise the box
                // starts at its own 0, drawn into the range.
                if (int.TryParse(defaultValue, out d) && d >= min && d <= max) number.Value = d;
                Button ok = new Button { Text = LANG.Lang.OK, DialogResult = DialogResult.OK, Location = new Point(116, 76), Size = new Size(75, 28) };
                Button cancel = new Button { Text = LANG.Lang.CANCEL, DialogResult = DialogResult.Cancel, Location = new Point(197, 76), Size = new Size(75, 28) };
                form.Text = title;
                form.ClientSize = new Size(284, 116);
                form.Controls.AddRange(new Control[] { label, number, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MaximizeBox = form.MinimizeBox = false;
                form.TopMost = topMost;
                DialogResult r = form.ShowDialog();
                // The number is read even after Cancel, so callers must check the returned result
                // first.
                value = (int)number.Value;
                return r;
            }
        }
    }
}
