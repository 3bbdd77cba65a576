using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using DorneTo.LOGBOOK.IMPORT_EXPORT;
using FenviMex;

namespace DorneTo.LOGBOOK
{
    /// <summary>
    /// QSL cards by e-mail. A card is made from the templates in the QSL folder (qsl.html, the
    /// mail body email.txt and an optional background qsl.jpg) and kept as QSLDirectoryB\year\id.html
    /// and id.jpg, where id is the making time's ticks in base 36 (the QSO's eQSLid). The mail
    /// goes through FenviMex.SMTP with the picture attached.
    /// </summary>
    public static class emailQSL
    {
        public static string sect = "eQSL";

        public static string QSLDirectoryB
        {
            get { return PROCKI.addFolderSeparator(Path.Combine(PROCKI.exePath, "eQSL")); }
        }

        private static readonly string defaultCard = "<html><body><h2>QSL #MY_CALL#</h2><p>To: <b>#CALL#</b></p>\r\n<p>#DATE# #TIME# UTC, #BAND# #MODE# #FREQ# MHz, RST #RST#</p>\r\n<p>#NAME# #QTH# #GRID#</p><p>#RIG# #ANTENNA#</p><p>#INFO#</p><p>73!</p></body></html>";
        private static readonly string defaultMail = "Hello #CALL#,\r\n\r\nthank you for our QSO on #DATE# at #TIME# UTC, #BAND# #MODE#.\r\nMy QSL card is attached.\r\n\r\n73, #MY_CALL#";

        /// <summary>
        /// Makes the eQSL folder and the QSL template folder, writing the plain templates where
        /// none are.
        /// </summary>
        public static void checkDirs()
        {
            Directory.CreateDirectory(QSLDirectoryB);
            Directory.CreateDirectory(QSL.getQSLfolder);
            if (!File.Exists(QSL.getQSLfolderB + "qsl.html")) File.WriteAllText(QSL.getQSLfolderB + "qsl.html", defaultCard);
            if (!File.Exists(QSL.getQSLfolderB + "email.txt")) File.WriteAllText(QSL.getQSLfolderB + "email.txt", defaultMail);
        }

        private static string fill(string text, LogBook.logElement le, bool timeInUTC)
        {
            DateTime d = le.date;
            if (!timeInUTC && le.dateIsValid) d = d.ToUniversalTime();
            string line(string key) => string.Join(", ", Config.ReadMultiLineValue(sect, key, "").Split(PROCKI.splitterNewLineBoth, StringSplitOptions.RemoveEmptyEntries));
            string mhz = (template.toDouble(le.frequency) / 1000).ToString("0.000###", System.Globalization.CultureInfo.InvariantCulture);
            return text.Replace("#CALL#", le.theirCallSign).Replace("#MY_CALL#", le.myCallSign).Replace("#DATE#", d.ToString("yyyy-MM-dd"))
                .Replace("#TIME#", d.ToString("HH:mm")).Replace("#BAND#", le.band).Replace("#MODE#", le.mode).Replace("#FREQ#", mhz)
                .Replace("#RST#", le.rstSend).Replace("#GRID#", le.myGrid).Replace("#NAME#", line("names")).Replace("#QTH#", line("qths"))
                .Replace("#RIG#", line("rigs")).Replace("#ANTENNA#", line("antennas")).Replace("#INFO#", line("addInfo"));
        }

        /// <summary>
        /// Makes the card of one QSO and mails it to the QSO's address. On success the QSO gets
        /// its eQSLid and the sendedViaEmail flag (the caller saves the book); otherwise error
        /// tells why and the QSO is left as it was.
        /// </summary>
        public static bool sendQSL(LogBook.logElement le, bool timeInUTC, out string error)
        {
            error = "";
            if (string.IsNullOrWhiteSpace(le.email)) { error = LANG.Lang.getText("FormQSLEmail", "noEmail", "No e-mail address"); return false; }
            checkDirs();
            long ticks = DateTime.Now.Ticks;
            string id = CLASSES.Base36Converter.ToBase36(ticks);
            string dir = PROCKI.addFolderSeparator(QSLDirectoryB + new DateTime(ticks).Year.ToString());
            Directory.CreateDirectory(dir);
            string html = fill(File.ReadAllText(QSL.getQSLfolderB + "qsl.html"), le, timeInUTC);
            File.WriteAllText(dir + id + ".html", html);
            string jpg = dir + id + ".jpg";
            drawCard(html, jpg);

            if (string.IsNullOrEmpty(SMTP.Host)) SMTP.INIT();
            string subject = string.IsNullOrWhiteSpace(SMTP.Subject) ? "QSL #MY_CALL# - #CALL#" : SMTP.Subject;
            string body = fill(File.ReadAllText(QSL.getQSLfolderB + "email.txt"), le, timeInUTC);
            if (!SMTP.SendMessageA(le.email.Trim(), fill(subject, le, timeInUTC), body, SMTP.IsHTML, jpg))
            {
                error = SMTP.lastError;
                File.Delete(dir + id + ".html");
                File.Delete(jpg);
                return false;
            }
            le.eQSLid = id;
            le.sendedViaEmail = true;
            return true;
        }

        /// <summary>
        /// The card's picture: the text of the html card on the background qsl.jpg, or on a plain
        /// dark card where there is none.
        /// </summary>
        private static void drawCard(string html, string fileName)
        {
            string bg = QSL.getQSLfolderB + "qsl.jpg";
            using (Bitmap b = File.Exists(bg) ? new Bitmap(Image.FromFile(bg), 900, 560) : new Bitmap(900, 560))
            using (Graphics g = Graphics.FromImage(b))
            using (Font f = new Font(FontFamily.GenericSansSerif, 20F))
            {
                if (!File.Exists(bg)) g.Clear(Color.FromArgb(32, 48, 80));
                string text = Regex.Replace(Regex.Replace(html, "</(p|h[1-6]|div)>|<br\\s*/?>", "\n", RegexOptions.IgnoreCase), "<[^>]+>", "");
                g.DrawString(System.Net.WebUtility.HtmlDecode(text).Trim(), f, Brushes.White, new RectangleF(30, 30, 840, 500));
                b.Save(fileName, ImageFormat.Jpeg);
            }
        }
    }
}
