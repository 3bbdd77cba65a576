using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;

namespace DorneTo.LOGBOOK
{
    /// <summary>
    /// The free-account way to QRZ data: QRZ.com's page of the call in a WebView2 browser (logged
    /// in with the user and password), whose text gives name, address, country, grid and e-mail.
    /// Ends with OK when the page had the call's data; with Cancel when the browser can't start
    /// (no WebView2 runtime) or the page gave nothing.
    /// </summary>
    public class FormQRZweb : BaseForm
    {
        public string callsign = "", name = "", city = "", country = "", gridsquare = "", email = "";

        private readonly string userName, password;
        private readonly bool automation;
        private readonly WebView2 webView = new WebView2();
        private bool loginSent = false;

        public FormQRZweb(string userName, string password, string callsign, bool showBrowser, bool autoFetchEnabled, bool automation)
        {
            this.userName = userName ?? "";
            this.password = password ?? "";
            this.callsign = (callsign ?? "").ToUpper();
            this.automation = automation && autoFetchEnabled;
            Name = "FormQRZweb";
            Text = "QRZ.com: " + this.callsign;
            ClientSize = new Size(1000, 700);
            StartPosition = FormStartPosition.CenterParent;
            webView.Dock = DockStyle.Fill;
            Controls.Add(webView);
            if (!showBrowser && this.automation) Opacity = 0.01;
            Shown += FormQRZweb_Shown;
            LANG.Lang.setLanguage(this, null);
        }

        private async void FormQRZweb_Shown(object sender, EventArgs e)
        {
            try
            {
                await webView.EnsureCoreWebView2Async();
                webView.CoreWebView2.NavigationCompleted += CoreWebView2_NavigationCompleted;
                webView.CoreWebView2.Navigate("https://www.qrz.com/db/" + Uri.EscapeDataString(callsign));
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private async void CoreWebView2_NavigationCompleted(object sender, Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgs e)
        {
            try
            {
                string text = Regex.Unescape((await webView.CoreWebView2.ExecuteScriptAsync("document.body.innerText")).Trim('"'));
                if (!loginSent && !string.IsNullOrEmpty(userName) && text.IndexOf("login is required", StringComparison.OrdinalIgnoreCase) > -1)
                {
                    loginSent = true;
                    webView.CoreWebView2.Navigate("https://www.qrz.com/login?username=" + Uri.EscapeDataString(userName) + "&password=" + Uri.EscapeDataString(password) +
                        "&target=" + Uri.EscapeDataString("/db/" + callsign));
                    return;
                }
                if (!readPage(text))
                {
                    if (automation) { DialogResult = DialogResult.Cancel; Close(); }
                    return;
                }
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }

        /// <summary>
        /// The page's text has the call on a line of its own, the name on the next and the
        /// address (street, town, country) after it; grid and e-mail follow their labels.
        /// </summary>
        private bool readPage(string text)
        {
            string[] lines = text.Replace("\r", "").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            int i = Array.FindIndex(lines, l => l.Trim().Equals(callsign, StringComparison.OrdinalIgnoreCase));
            if (i < 0 || i + 2 >= lines.Length) return false;
            name = QRZ.cleanLoginReq(lines[i + 1].Trim());
            city = lines[i + 2].Trim();
            if (i + 4 < lines.Length) city = lines[i + 3].Trim();
            if (i + 4 < lines.Length) country = QRZ.cleanATNow(lines[i + 4].Trim());
            Match g = Regex.Match(text, @"Grid Square\s+([A-R]{2}[0-9]{2}[A-Xa-x]{0,2})", RegexOptions.IgnoreCase);
            if (g.Success) gridsquare = g.Groups[1].Value;
            Match m = Regex.Match(text, @"[\w.+-]+@[\w-]+\.[\w.-]+");
            if (m.Success) email = m.Value;
            return !string.IsNullOrEmpty(name);
        }
    }
}
