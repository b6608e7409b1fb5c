/*
 * Serves a small shop for the tests over HTTP. The static constructor writes two list pages and
 * six detail pages into a temp folder, then starts python3's http.server on a free loopback port
 * and waits until it accepts connections. C# runs that constructor before the first use of any
 * member, so calling Start alone also starts the server. Start and FreePort are also used by other
 * tests.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DataScraper.Tests
{
    /// <summary>
    /// A shop served from this machine: two list pages of three items, each item linking to its
    /// detail page, the first list page linking to the second with "Next".
    /// </summary>
    static class Site
    {
        /// <summary>
        /// The same folder is used on every run; its files are overwritten each time.
        /// </summary>
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "ds-site");
        public static readonly string Url;

        static Site()
        {
            Directory.CreateDirectory(Root);
            File.WriteAllText(Path.Combine(Root, "list.html"), List(1, "<a href=\"list2.html\">Next</a>"));
            // The second page holds items 4 to 6 and links back with "Prev", so only the first
            // page has "Next".
            File.WriteAllText(Path.Combine(Root, "list2.html"), List(4, "<a href=\"list.html\">Prev</a>"));
            for (int n = 1; n <= 6; n++)
            {
                File.WriteAllText(Path.Combine(Root, "d" + n + ".html"),
                    "<html><body><h2>Item " + n + "</h2><p class=\"detail\">Detail " + n + "</p></body></html>");
            }
            int port = FreePort();
            Process server = Start("python3", "-m http.server " + port + " --bind 127.0.0.1 --directory " + Root);
            Url = "http://localhost:" + port + "/";
            // Blocks until the server accepts a connection, so the first test navigation doesn't
            // fail.
            WaitFor(port);
            // Kills the server when the test domain unloads.
            AppDomain.CurrentDomain.DomainUnload += (s, e) => server.Kill();
        }

        /// <summary>
        /// Builds one list page with items first to first+2, each priced n*10; for example, first=4
        /// gives Item 4, 5 and 6 at 40, 50 and 60.
        /// </summary>
        static string List(int first, string pager)
        {
            string items = "";
            for (int n = first; n < first + 3; n++)
            {
                items += "<li class=\"item\"><a href=\"d" + n + ".html\">Item " + n + "</a> <span class=\"price\">" + (n * 10) + "</span></li>\n";
            }
            return "<html><body><h1>Shop</h1>\n<ul class=\"items\">\n" + items + "</ul>\n<p class=\"pager\">" + pager + "</p></body></html>";
        }

        public static Process Start(string file, string arguments)
        {
            // Redirecting output requires UseShellExecute to be false, and it keeps the child's
            // output off the test console.
            return Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
        }

        public static int FreePort()
        {
            // Port 0 lets the system choose a free port; stopping the listener frees it for the
            // server.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static void WaitFor(int port)
        {
            // Up to 100 tries 100 ms apart, about ten seconds; it returns without an error if none
            // succeeds.
            for (int k = 0; k < 100; k++)
            {
                try
                {
                    // A successful connection shows the server is up; it is closed at once.
                    using (new TcpClient("127.0.0.1", port)) return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }
    }
}
