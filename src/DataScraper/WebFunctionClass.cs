using System;
using System.Configuration;
using System.Diagnostics;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace DataScraper
{
    /// <summary>
    /// Requests to the licence server and links opened in the desktop's browser.
    /// </summary>
    public class WebFunctionClass
    {
        /// <summary>
        /// Read at the first licence request, at start: under Mono, once System.Web's
        /// HttpUtility has run (a link capture), the application's settings read as empty.
        /// </summary>
        private static readonly string LicenseServer = ConfigurationManager.AppSettings["LicenseServer"];

        /// <summary>
        /// A licence server reply. Status is "OK" when the request was granted; Data holds the
        /// device id, or for a registered copy "REGISTERED TO ..." as device id|activation code|build.
        /// </summary>
        public class MessageStatus
        {
            public string Status { get; set; }
            public string Data { get; set; }
        }

        /// <summary>
        /// The user and machine ids sent with a licence request.
        /// </summary>
        public class UserObj
        {
            public string Email { get; set; }
            public string HddID { get; set; }
            public string MacID { get; set; }
            public string ProcID { get; set; }
            public string ProductCode { get; set; }
        }

        /// <summary>
        /// Posts obj as JSON to the licence server (appSettings "LicenseServer") plus url and returns
        /// the reply's text. A failed request returns its error message, never "".
        /// </summary>
        public static string SourceContains(string url, object obj)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";
                    return client.UploadString(LicenseServer + url, JsonConvert.SerializeObject(obj));
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Opens the address in the desktop's browser. Mono's shell execute starts no handler for
        /// an address, so on Unix the desktop's opener, xdg-open, is started by name.
        /// </summary>
        public static void URLOPEN(string url)
        {
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    Process.Start("xdg-open", "\"" + url + "\"");
                else
                    Process.Start(url);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
