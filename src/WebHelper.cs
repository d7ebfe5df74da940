/*
 * Fetches a project web page and reports the latest release through the static
 * CheckForUpdatesCompleted event. The download can be blocking or asynchronous, and both paths
 * pass the HTML to InterpretUpdatePage. That method pulls the release link's url and text out with
 * a regex and parses a Version from the text. It then raises the event with a null sender.
 * Download or parse failures are shown in an error message box instead of being thrown to the
 * caller.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace HerbertDotNet.Visualizer
{
    public class WebHelper
    {
        /// <summary>
        /// Returns at once and the client is disposed in CheckForUpdatesCallback. WebClient raises
        /// the completion on the synchronization context captured here, so a call from the UI
        /// thread gets its message boxes and event on that thread.
        /// </summary>
        public static void CheckForUpdatesAsync(string url)
        {
            WebClient client = new WebClient();
            client.DownloadStringCompleted +=
                new DownloadStringCompletedEventHandler(CheckForUpdatesCallback);
            client.DownloadStringAsync(new Uri(url));
        }

        public static void CheckForUpdates(string url)
        {
            WebClient client = new WebClient();
            try
            {
                // Exceptions from the download and from parsing both land in the catch below. The
                // finally block disposes the client in either case.
                InterpretUpdatePage(client.DownloadString(url));
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error checking project website for updates.\r\n\r\n" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                client.Dispose();
            }
        }

        public static event EventHandler<CheckForUpdatesCompletedEventArgs> CheckForUpdatesCompleted;

        protected static void CheckForUpdatesCallback(object sender, DownloadStringCompletedEventArgs e)
        {
            WebClient client = (WebClient)sender;
            try
            {
                // A cancelled download ends quietly with no event and no message.
                if (e.Cancelled) return;

                // Rethrowing sends download errors to the same message box as parsing errors.
                if (e.Error != null) throw e.Error;

                InterpretUpdatePage(e.Result);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error checking project website for updates.\r\n\r\n" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                client.Dispose();
            }
        }

        public static void LaunchUrl(string url)
        {
            try
            {
                // Opens the URL through the shell. Only Win32Exception is caught; any other
                // exception reaches the caller.
                Process.Start(url);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                MessageBox.Show("The application could not launch the web page because an error occurred.\r\n\r\n" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected static void InterpretUpdatePage(string pageContent)
        {
            // Lazy ".*?" groups stop at the first closing quote and tag, so further links on the
            // same line stay out of the url and text.
            Regex regex = new Regex(@"<a id=""ctl00_.*?releaseLink"" href=""(?<url>.*?)"">(?<text>.*?)</a>", RegexOptions.IgnoreCase);
            Match match = regex.Match(pageContent);
            string url = match.Groups["url"].Value;
            string text = match.Groups["text"].Value;
            // For text "Visualizer v1.2.3", LastIndexOf finds the 'v' and the substring "1.2.3"
            // becomes Version 1.2.3. With no regex match, text is empty, LastIndexOf gives -1,
            // Substring(0) is "", and new Version("") throws. The caller catches that and shows it
            // as an error.
            Version version = new Version(text.Substring(text.LastIndexOf("v") + 1));

            // The sender is null because the event is static and has no instance to pass. With no
            // subscribers, the parsed result is discarded.
            if (CheckForUpdatesCompleted != null) CheckForUpdatesCompleted(null, new CheckForUpdatesCompletedEventArgs(text, url, version));
        }
    }

    public class CheckForUpdatesCompletedEventArgs : EventArgs
    {
        public CheckForUpdatesCompletedEventArgs(string latestReleaseText, string latestReleaseUrl, Version latestReleaseVersion)
        {
            LatestReleaseText = latestReleaseText;
            LatestReleaseUrl = latestReleaseUrl;
            LatestReleaseVersion = latestReleaseVersion;
        }

        /// <summary>
        /// The setters are protected, so only subclasses can change the values after construction.
        /// </summary>
        public Version LatestReleaseVersion { get; protected set; }
        public string LatestReleaseText { get; protected set; }
        public string LatestReleaseUrl { get; protected set; }
    }
}
