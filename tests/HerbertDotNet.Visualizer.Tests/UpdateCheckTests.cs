/*
 * Tests the Help menu's update check against a page served from a local TCP listener, reached by
 * pointing the default web proxy at it. The test keeps only this form's handlers on the static
 * completion event and adds its own to capture the result. It then runs the check three times,
 * with a newer version, an older one, and a stopped server, and reads the message box each time.
 * The served version is read through a closure, so changing the local variable changes the next
 * reply.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace HerbertDotNet.Visualizer.Tests
{
    public class UpdateCheckTests : MainFormFixture
    {
        /// <summary>
        /// Answers every request on a port of 127.0.0.1 with a home page whose release link names
        /// the given version.
        /// </summary>
        private static TcpListener ServePage(Func<string> version)
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint for
            // the proxy address.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    // Requests are answered one at a time. Stopping the listener makes
                    // AcceptTcpClient throw a SocketException, which ends this loop.
                    while (true)
                    {
                        using (TcpClient client = listener.AcceptTcpClient())
                        using (var stream = client.GetStream())
                        {
                            // Reads header lines until the blank line that ends the request (or
                            // end of stream) before replying.
                            var reader = new StreamReader(stream);
                            while (String.IsNullOrEmpty(reader.ReadLine()) == false) ;
                            string page = "<a id=\"ctl00_main_releaseLink\" href=\"http://project.example/release\">Release v" + version() + "</a>";
                            // Content-Length uses the character count, which equals the byte count
                            // because the page is ASCII.
                            byte[] response = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: " + page.Length + "\r\n\r\n" + page);
                            stream.Write(response, 0, response.Length);
                        }
                    }
                }
                catch (SocketException)
                {
                    // stopped
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        [Fact]
        public void CheckForUpdatesReportsANewerVersionNoUpdateOrTheError()
        {
            // Only this test's form may answer the static event.
            var field = typeof(WebHelper).GetField("CheckForUpdatesCompleted", BindingFlags.Static | BindingFlags.NonPublic);
            // Keeps only the handlers whose target is this test's form, so forms from earlier
            // tests don't also show boxes.
            var handlers = ((Delegate)field.GetValue(null)).GetInvocationList().Where(handler => handler.Target == Form);
            field.SetValue(null, Delegate.Combine(handlers.ToArray()));
            CheckForUpdatesCompletedEventArgs completed = null;
            EventHandler<CheckForUpdatesCompletedEventArgs> capture = (sender, e) => completed = e;
            WebHelper.CheckForUpdatesCompleted += capture;
            string version = "2.1.0";
            TcpListener listener = ServePage(() => version);
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            // Every request made through the default proxy now reaches the local server, whatever
            // URL it names.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/");
            try
            {
                // One handler is given, so RunModal waits for exactly one box and answers No to
                // the update offer.
                var boxes = UiThread.RunModal(() => Click("helpCheckForUpdatesToolStripMenuItem"), UiThread.Answer(DialogResult.No));
                Assert.Contains("There is an update available", boxes.Single());
                Assert.Contains("Latest version: 2.1.0\r\nCurrent version: 1.0.0", boxes.Single());
                Assert.Equal(new Version(2, 1, 0), completed.LatestReleaseVersion);
                Assert.Equal("Release v2.1.0", completed.LatestReleaseText);
                Assert.Equal("http://project.example/release", completed.LatestReleaseUrl);

                // 0.9 is older than the current 1.0.0, so the check should report no update.
                version = "0.9";
                boxes = UiThread.RunModal(() => Click("helpCheckForUpdatesToolStripMenuItem"), UiThread.Answer(DialogResult.OK));
                Assert.Contains("There are no updates available", boxes.Single());

                // With the listener stopped, the next request cannot connect and the form is
                // expected to show its error box.
                listener.Stop();
                boxes = UiThread.RunModal(() => Click("helpCheckForUpdatesToolStripMenuItem"), UiThread.Answer(DialogResult.OK));
                Assert.Contains("Error checking project website for updates.", boxes.Single());
            }
            finally
            {
                // Restores the proxy and removes the capture handler so later tests see the
                // original global state.
                WebRequest.DefaultWebProxy = proxy;
                WebHelper.CheckForUpdatesCompleted -= capture;
                listener.Stop();
            }
        }
    }
}
