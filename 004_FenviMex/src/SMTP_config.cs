using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace FenviMex
{
    public partial class SMTP_config : BaseForm
    {
        private const string sect = "SMTP";

        /// <summary>
        /// A provider preset for the combo box. The combo has no DisplayMember, so ToString
        /// supplies the shown text.
        /// </summary>
        public class SmtpTemplate
        {
            public string Name { get; set; }
            public string Host { get; set; }
            public int Port { get; set; }

            public SmtpTemplate(string name, string host, int port)
            {
                Name = name;
                Host = host;
                Port = port;
            }

            public override string ToString()
            {
                return Name; // ComboBox wyświetla Name
            }
        }

        /// <summary>
        /// Returns a new list on each call. Entries with an empty host act only as separators or a
        /// manual choice.
        /// </summary>
        public List<SmtpTemplate> GetDefaultProviders()
        {
            return new List<SmtpTemplate>
            {
                new SmtpTemplate("Gmail (Google)", "smtp.gmail.com", 587),
                new SmtpTemplate("Outlook / Hotmail", "smtp.office365.com", 587),
                new SmtpTemplate("Yahoo Mail", "smtp.mail.yahoo.com", 587),
                new SmtpTemplate("iCloud Mail", "smtp.mail.me.com", 587),
                new SmtpTemplate("-", "", 587),
                new SmtpTemplate("WP.pl", "smtp.wp.pl", 587),
                new SmtpTemplate("Onet.pl", "smtp.poczta.onet.pl", 587),
                new SmtpTemplate("Interia.pl", "smtp.poczta.interia.pl", 587),
                new SmtpTemplate("O2.pl", "smtp.poczta.o2.pl", 587),
                new SmtpTemplate("home.pl", "smtp.home.pl", 587),
                new SmtpTemplate("OVH", "ssl0.ovh.net", 587),
                new SmtpTemplate("nazwa.pl", "smtp.nazwa.pl", 587),
                new SmtpTemplate("cyberFolks", "smtp.cyberfolks.pl", 587),
                new SmtpTemplate("Inny (własne dane)", "", 587)
            };
        }

        public SMTP_config()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Indexes 0 to 5 have built-in English and Polish defaults. Any other index is looked up
        /// under its number in the SMTP section and falls back to "???".
        /// </summary>
        public static string getText(int textIDX)
        {
            var key = textIDX.ToString();
            switch (textIDX)
            {
                case 0:
                    return LANG.Lang.translate(sect, key, "The specified port is invalid", "Podany port jest nieprawidłowy");
                case 1:
                    return LANG.Lang.translate(sect, key, "Program test message...", "Wiadomość testowa programu ...");
                case 2:
                    return LANG.Lang.translate(sect, key, "The message was successfully sent!!!", "Wiadomość została pomyślnie wysłana !!!");
                case 3:
                    return LANG.Lang.INFO + " !!!";
                case 4:
                    // The trailing line break puts SMTP.lastError, appended by the caller, on its
                    // own line.
                    return LANG.Lang.translate(sect, key, "The message was not sent!!!", "Wiadomość nie została wysłana !!!") + "\r\n";
                case 5:
                    return LANG.Lang.ERROR + " !!!";
                default:
                    return LANG.Lang.getText(sect, key, "???");

            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // The current path is preselected only if the file still exists. Cancelling the dialog
            // leaves the text box unchanged.
            if (!string.IsNullOrEmpty(textBoxAttachmentFile.Text) && File.Exists(textBoxAttachmentFile.Text))
            {
                openFileDialog1.FileName = textBoxAttachmentFile.Text;
            }

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxAttachmentFile.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Sets rv only to false, so callers can chain several checks on one flag.
        /// </summary>
        private void validate(TextBox textB, string msg, ref bool rv)
        {
            if (PROCKI.textIsEmptyOrWhite(textB.Text))
            {
                errorProvider1.SetError(textB, msg);
                rv = false;
            }
        }
        /// <summary>
        /// Every check runs and no check sets rv back to true, so all failing fields are marked at
        /// once. Recipient and subject are required only when toSend is true, so settings can be
        /// saved without them.
        /// </summary>
        private bool isValid(bool toSend = false)
        {
            var rv = true;
            // Clearing first removes marks from fields that have been corrected since the last
            // check.
            errorProvider1.Clear();

            if (PROCKI.textIsEmptyOrWhite(textBoxHost.Text))
            {
                errorProvider1.SetError(textBoxHost, LANG.Lang.translate(sect, "enterServerName", "You must enter a server name !!!", "Należy podać nazwę serwera !!!"));
                rv = false;
            }

            if (PROCKI.textIsEmptyOrWhite(textBoxPort.Text))
            {
                errorProvider1.SetError(textBoxPort, LANG.Lang.translate(sect, "enterPort", "You must enter a port !!!", "Należy podać port !!!"));
                rv = false;
            }

            if (PROCKI.textIsEmptyOrWhite(textBoxUserName.Text))
            {
                errorProvider1.SetError(textBoxUserName, LANG.Lang.translate(sect, "enterUserAndPass", "You must enter a User name and password !!!", "Należy podać Nazwę użytkownika i hasło !!!"));
                rv = false;
            }

            if (PROCKI.textIsEmptyOrWhite(textBoxPass.Text))
            {
                errorProvider1.SetError(textBoxPass, LANG.Lang.translate(sect, "enterUserAndPass", "You must enter a User name and password !!!", "Należy podać Nazwę użytkownika i hasło !!!"));
                rv = false;
            }

            if (PROCKI.textIsEmptyOrWhite(textBoxConfirmPass.Text))
            {
                errorProvider1.SetError(textBoxConfirmPass, LANG.Lang.translate(sect, "confirmPass", "You must confirm your password !!!", "Należy potwierdzić hasło !!!"));
                rv = false;
            }
            else if (textBoxConfirmPass.Text != textBoxPass.Text)
            {
                errorProvider1.SetError(textBoxConfirmPass, LANG.Lang.translate(sect, "passNotMatch", "Passwords do not match !!!", "Hasła nie są zgodne !!!"));
                rv = false;
            }

            validate(textBoxEmailFrom, LANG.Lang.translate(sect, "enterEmailFrom", "Enter your email address!!!", "Podaj swój adres email !!!"), ref rv);
            validate(textBoxPort, LANG.Lang.translate(sect, "enterPort", "You must enter a port !!!", "Należy podać port !!!"), ref rv);

            var Port = 0;
            // SetError replaces the earlier message on the same control. An empty port also fails
            // TryParse, so the invalid-port text is the one that stays.
            if (!Int32.TryParse(textBoxPort.Text, out Port))
            {                
                errorProvider1.SetError(textBoxPort, getText(0));
                rv = false;
            }

            //attachment file
            if (!PROCKI.textIsEmptyOrWhite(textBoxAttachmentFile.Text) && !File.Exists(textBoxAttachmentFile.Text))
            {
                errorProvider1.SetError(textBoxAttachmentFile, LANG.Lang.translate(sect, "fileNotExists", "The file does not exist", "Plik nie istnieje"));
                rv = false;
            }

            if (toSend)
            {
                validate(textBoxEmailTo, LANG.Lang.translate(sect, "enterEmailTo", "Enter To email address!!!", "Podaj adres email odbiorcy !!!"),ref rv);
                validate(textBoxSubject, LANG.Lang.translate(sect, "enterSubject", "Enter the subject of the message", "Podaj temat wiadomości"), ref rv);                
            }

            return rv;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (isValid(true))
            {
                labelSendingTestMessage.Visible = true;
                // The send below blocks the UI thread, so pending messages are pumped to paint the
                // label before it starts.
                Application.DoEvents();
                // Success needs both a true return and an empty lastError. Clearing it here keeps
                // an earlier failure from being reported for this send.
                SMTP.lastError = "";


                var body = textBoxBody.Text;

                var isHTM = checkBoxIsHTML.Checked;
                // An empty body is replaced by the built-in test text, which is plain, so the HTML
                // flag is dropped for it.
                if (string.IsNullOrEmpty(body))
                {
                    body = getText(1);
                    isHTM = false;
                }

                if (isHTM)
                {
                    // Plain line breaks become HTML breaks and an empty line gets a non-breaking
                    // space so it is not collapsed. For "a\r\n\r\nb" the result is
                    // "<p>a<br>&nbsp;<br>\r\n\r\nb</p>". Other markup in the body is passed
                    // through unchanged.
                    body = "<p>"+body.Replace("\r\n", "<br>\r\n").Replace("<br>\r\n<br>", "<br>&nbsp;<br>\r\n")+"</p>";
                }

                // Int32.Parse cannot throw here because isValid has already required TryParse to
                // succeed on the same text.
                if (SMTP.SendMessageA(textBoxHost.Text, Int32.Parse(textBoxPort.Text), textBoxUserName.Text, textBoxPass.Text, body,
                               checkBoxSSL.Checked, isHTM, textBoxEmailFrom.Text, textBoxFromDisplayName.Text, textBoxEmailTo.Text, textBoxSubject.Text, textBoxAttachmentFile.Text) && SMTP.lastError=="")
                {
                    MessageBox.Show(getText(2), getText(3), MessageBoxButtons.OK, (MessageBoxIcon)((int)MessageBoxIcon.Information | (int)MessageBoxStyle.dark));
                }
                else
                {
                    MessageBox.Show(getText(4)+SMTP.lastError, getText(5), MessageBoxButtons.OK, (MessageBoxIcon)((int)MessageBoxIcon.Error | (int)MessageBoxStyle.dark));

                }

                labelSendingTestMessage.Visible = false;
            }
        }

        private void myButtonZatwierdz_Click(object sender, EventArgs e)
        {
            if (isValid(false))
            {

                // The body is stored as typed, together with the HTML flag. The HTML wrapping is
                // applied only to the test send.
                SMTP.setParameters(textBoxHost.Text, Int32.Parse(textBoxPort.Text), textBoxUserName.Text, textBoxPass.Text, textBoxBody.Text,
                                checkBoxSSL.Checked, checkBoxIsHTML.Checked, textBoxEmailFrom.Text,textBoxFromDisplayName.Text,
                                textBoxEmailTo.Text, textBoxSubject.Text, textBoxAttachmentFile.Text);

                // Close raises FormClosing, which saves the window size. Cancel closes without
                // calling setParameters, so edits are discarded.
                Close();
            }
        }

        private void SMTP_config_Load(object sender, EventArgs e)
        {
            comboSmtp.DataSource = GetDefaultProviders();
            // Binding the DataSource selects the first entry and fires SelectedIndexChanged, which
            // fills host and port from that template. Resetting to -1 leaves the combo blank. The
            // stored values copied in below overwrite those fields, so they must stay after this
            // binding.
            comboSmtp.SelectedIndex = -1;



            // The size is captured before PROCKI.loadFormSize restores a saved size, so the
            // minimum is the designed layout and not the last size used.
            MinimumSize = new System.Drawing.Size(this.Width, this.Height);
            miniWidth = Width;
            miniHeight = Height;

            PROCKI.loadFormSize(this);




            SelvaRa.VisualStyles.setDefaultDarkScheme(this);
            FontSizes.setFormFontSize(this,components);

            SMTP.INIT();
            textBoxHost.Text = SMTP.Host;
            textBoxPort.Text = SMTP.Port+"";
            textBoxUserName.Text = SMTP.UserName;
            textBoxPass.Text = SMTP.Password;
            // The confirm box gets the stored password too, so a saved setup passes validation
            // without retyping.
            textBoxConfirmPass.Text = SMTP.Password;
            textBoxBody.Text = SMTP.BODY;
            checkBoxSSL.Checked = SMTP.SSL;
            checkBoxIsHTML.Checked = SMTP.IsHTML;
            textBoxEmailFrom.Text = SMTP.FromEmail;
            textBoxFromDisplayName.Text = SMTP.FromDisplayName;
            textBoxEmailTo.Text = SMTP.ToEmail;
            textBoxSubject.Text = SMTP.Subject;
            textBoxAttachmentFile.Text = SMTP.AttachmentFileToSend;

            myButtonOK.Text = LANG.Lang.OK;
            myButtonCancel.Text = LANG.Lang.CANCEL;

            LANG.Lang.translate(sect, this, "SMTP configuration", "Konfiguracja protokołu SMTP");
            LANG.Lang.translate(sect, labelSendingTestMessage, "Sending a test message", "Wysyłam wiadomość testową");

            LANG.Lang.translate(sect, labelTitle, "SMTP configuration", "Konfiguracja protokołu SMTP");
            LANG.Lang.translate(sect, buttonBrowse, "...", "...");
            LANG.Lang.translate(sect, labelAttachment, "Attachment file :", "Plik załącznika :");

            LANG.Lang.translate(sect, checkBoxSSL, "SSL/TLS Mode", "Tryb SSL/TLS");
            LANG.Lang.translate(sect, buttonShowPassword, "S", "P");
            LANG.Lang.translate(sect, labelEmailTo, "Email to:", "Email do:");
            LANG.Lang.translate(sect, labelSubject, "Message subject:", "Temat wiadomości:");
            LANG.Lang.translate(sect, labelPassword, "Password:", "Hasło:");
            LANG.Lang.translate(sect, checkBoxIsHTML, "Message in HTML format", "Wiadomość w formacie HTML");
            LANG.Lang.translate(sect, buttonTest, "TEST", "TEST");
            LANG.Lang.translate(sect, labelMessage, "Message content:", "Treść wiadomości:");
            LANG.Lang.translate(sect, labelUserName, "Username:", "Nazwa użytkownika:");
            LANG.Lang.translate(sect, labelEmailFrom, "Email from:", "Email od:");
            LANG.Lang.translate(sect, labelRepeatPassword, "Repeat password :", "Powtórz hasło :");
            LANG.Lang.translate(sect, labelDisplayedName, "Display name:", "Nazwa wyświetlana:");
            LANG.Lang.translate(sect, labelPort, "Port:", "Port:");
            LANG.Lang.translate(sect, labelServerName, "Server name:", "Nazwa serwera:");

            LANG.Lang.translate(sect, textBoxBody, "If you have a Gmail account, you should follow the steps below to be able to send mail.\r\n"+
                "- Go to your Gmail account settings.\r\n"+
                "- Click the Security tab.\r\n"+
                "- Go to Enable 2-Step Verification.\r\n" +
                "- Go down to Application Passwords \r\n" +
                "- Give a name to the field that will open.\r\n" +
                "- Then click the CREATE button and save the password to use it in this program.\r\n\r\n"+
                "In some mail servers, e.g. WP.pl, it may be necessary to set port 587 instead of 465",
                "Jeżeli masz konto Gmail, powinieneś wykonać poniższe kroki, aby móc wysyłać pocztę.\r\n"+
                "- Przejdź do ustawień swojego konta Gmail.\r\n"+
                "- Kliknij kartę Bezpieczeństwo.\r\n"+
                "- Wejdź do Włącz weryfikację dwuetapową.\r\n" +
                "- Przejdź niżej do opcji Hasła aplikacji \r\n" +
                "- Nadaj nazwę polu, które zostanie otwarte.\r\n" +
                "- Następnie kliknij przycisk UTWÓRZ i zapisz hasło, aby użyć go w tym programie.\r\n\r\n" +
                "W niektórych serwerach pocztowych np WP.pl może zaistnieć konieczność ustawienia portu 587 zamiast 465"
                );

            LANG.Lang.translate(sect, labelTemplate, "Select template:", "Wybierz szablon:");
            LANG.Lang.translate(sect, labelInfo, "The program sends emails using your own email account.\r\n" +
                                "If you do not know your SMTP settings:\r\n" +
                                " - check your email provider’s website\r\n" +
                                " - or contact your email administrator (not the author of this program)\r\n" +
                                "The author of the program has no access to your email account\r\n" +
                                "and cannot configure it for you.",
                                "Program wysyła e-maile korzystając z Twojego konta pocztowego.\r\n" +
                                "Jeśli nie znasz ustawień SMTP:\r\n" +
                                " - sprawdź stronę swojego dostawcy poczty\r\n" +
                                " - lub skontaktuj się z administratorem POCZTY (nie tego programu)\r\n" +
                                "Autor programu nie ma dostępu do Twojego konta e-mail\r\n" +
                                "i nie może go skonfigurować za Ciebie.");

            LANG.Lang.translate(sect, labelTemplateInfo, "If your email provider is not on the list,\r\nyou must enter the settings manually.", "Jeśli Twojego dostawcy nie ma na liście,\r\nmusisz wprowadzić dane samodzielnie.");



        }

        private void myButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SMTP_config_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs on every close, whether the settings were saved or cancelled.
            PROCKI.saveFormSize(this);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The confirm box copies the main box's state instead of toggling itself, so the two
            // always end up in the same mode.
            textBoxPass.UseSystemPasswordChar = !textBoxPass.UseSystemPasswordChar;
            textBoxConfirmPass.UseSystemPasswordChar = textBoxPass.UseSystemPasswordChar;
        }

        private void comboSmtp_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var item = comboSmtp.SelectedItem as SmtpTemplate;

                // Hosts of length 0 or 1 are skipped, so the "-" and own-settings entries leave
                // the fields as they are. Any real template turns SSL on and leaves login and
                // sender untouched.
                if (item != null && item.Host!=null && item.Host.Length > 1)
                {
                    textBoxHost.Text = item.Host;
                    textBoxPort.Text = item.Port.ToString();
                    checkBoxSSL.Checked = true;
                }
            }
            catch { }

        }
    }
}
