using System;
using System.IO;
using System.Net;
using System.Text;

namespace FenviMex
{
    /// <summary>
    /// Plain HTTP requests on HttpWebRequest. GET and POST return the response body, or "" when
    /// the request fails; lastError then holds the failure's message.
    /// </summary>
    public static class HTTP
    {
        public static int Timeout = 15000;
        public static string lastError = "";

        /// <summary>
        /// Trims the address, gives it "http://" when it has no scheme, and turns on TLS 1.2 for
        /// https, which .NET 4.8 does not always offer by default.
        /// </summary>
        public static string CHECK_HTTP_URL(string url)
        {
            url = (url ?? "").Trim();
            if (url.IndexOf("://", StringComparison.Ordinal) < 0) url = "http://" + url;
            if (url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
            return url;
        }

        public static string GET(string url, string userAgent = "")
        {
            return send(url, "GET", null, userAgent);
        }

        /// <summary>
        /// Sends body as an application/x-www-form-urlencoded form, as it is given.
        /// </summary>
        public static string POST(string url, string body, string userAgent)
        {
            return send(url, "POST", body ?? "", userAgent);
        }

        private static string send(string url, string method, string body, string userAgent)
        {
            lastError = "";
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(CHECK_HTTP_URL(url));
                request.Method = method;
                request.Timeout = Timeout;
                request.ReadWriteTimeout = Timeout;
                request.KeepAlive = false;
                if (!string.IsNullOrEmpty(userAgent)) request.UserAgent = userAgent;
                if (body != null)
                {
                    byte[] data = Encoding.UTF8.GetBytes(body);
                    request.ContentType = "application/x-www-form-urlencoded";
                    request.ContentLength = data.Length;
                    using (Stream s = request.GetRequestStream())
                        s.Write(data, 0, data.Length);
                }
                using (var response = (HttpWebResponse)request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    return reader.ReadToEnd();
            }
            catch (Exception ex)
            {
                lastError = ex.Message;
                Log.AddException(ex);
                return "";
            }
        }
    }
}
