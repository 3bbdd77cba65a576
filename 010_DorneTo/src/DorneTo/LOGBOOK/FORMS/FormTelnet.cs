using System;
using System.Drawing;
using System.Windows.Forms;
using DorneTo.LOGBOOK.TELNET;

namespace DorneTo.LOGBOOK
{
    /// <summary>
    /// The Telnet console of one cluster: every line the clusters receive (updateFromTelnet), and
    /// a command line sent to that cluster with Enter.
    /// </summary>
    public class FormTelnet : BaseForm
    {
        private readonly clusters klastry;
        private readonly int ID;
        private readonly TextBox textLog = new TextBox();
        private readonly TextBox textCommand = new TextBox();

        public FormTelnet(clusters klastry, int ID)
        {
            this.klastry = klastry;
            this.ID = ID;
            Name = "FormTelnet";
            // An ID outside the cluster list gives an empty host in the title instead of an
            // exception.
            Text = "Telnet: " + (ID >= 0 && ID < klastry.listaKlastrow.Count ? klastry.listaKlastrow[ID].ClusterHost : "");
            ClientSize = new Size(720, 400);
            textLog.Multiline = true;
            textLog.ReadOnly = true;
            textLog.ScrollBars = ScrollBars.Vertical;
            textLog.Dock = DockStyle.Fill;
            textLog.Font = new Font(FontFamily.GenericMonospace, 9f);
            textCommand.Dock = DockStyle.Bottom;
            textCommand.KeyDown += textCommand_KeyDown;
            Controls.Add(textLog);
            Controls.Add(textCommand);
            // The flag is on only while this window is open and is cleared when it closes.
            klastry.updateToMainForm = true;
            FormClosed += (s, e) => klastry.updateToMainForm = false;
            LANG.Lang.setLanguage(this, null);
        }

        public void updateFromTelnet(string line)
        {
            // Once past 60000 characters only the text from position 30000 on is kept. For
            // example, 60100 characters leave the last 30100. The cut can fall inside a line.
            if (textLog.TextLength > 60000) textLog.Text = textLog.Text.Substring(30000);
            textLog.AppendText(line + "\r\n");
        }

        private void textCommand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || string.IsNullOrWhiteSpace(textCommand.Text)) return;
            klastry.Send(ID, textCommand.Text.Trim());
            // Sent commands are echoed with "->: " to tell them from received lines.
            updateFromTelnet("->: " + textCommand.Text.Trim());
            textCommand.Clear();
            // Suppressing the key press keeps Enter from also reaching the text box.
            e.Handled = e.SuppressKeyPress = true;
        }
    }
}
