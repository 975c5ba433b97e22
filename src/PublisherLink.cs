/*
 * Shows a link for the chosen Publisher and opens its URL in a browser when clicked. On load the
 * publisher is mapped to a URL, which is stored and shown in the label, and the registry is read
 * to see which browsers are registered. A click sends the stored URL to openPublisherLink, which
 * prefers Chrome, then Firefox, then Internet Explorer, and hands the URL to the shell if starting
 * fails.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;

namespace ads
{
    public partial class PublisherLink : UserControl
    {
        /// <summary>
        /// Set only by checkInstalledBrowsers during load; while both stay false, a click goes to
        /// iexplore.exe.
        /// </summary>
        bool mozilla = false;
        bool chrome = false;
        /// <summary>
        /// Stays empty if the publisher matches none of the four cases in PublisherLink_Load.
        /// </summary>
        String publisherLink = "";
        public PublisherLink()
        {
            InitializeComponent();
        }
        private void checkInstalledBrowsers()
        {
            // The WOW6432Node path is tried first, and the plain path only if that key is absent.
            RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\WOW6432Node\\Clients\\StartMenuInternet");
            if (key == null) key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Clients\\StartMenuInternet");
            string[] browserKeys = key.GetSubKeyNames();
            key.Close();
            // Array.IndexOf needs an exact, case-sensitive match on the subkey name.
            chrome = Array.IndexOf(browserKeys, "Google Chrome") >= 0;
            mozilla = Array.IndexOf(browserKeys, "FIREFOX.EXE") >= 0;
        }
        private void openPublisherLink(string adLink)
        {
            try
            {
                // Chrome is checked first, so it wins when both browsers are registered.
                if (chrome)
                {
                    using (Process openLink = new Process())
                    {
                        openLink.StartInfo.FileName = "chrome.exe";
                        openLink.StartInfo.Arguments = adLink;
                        openLink.Start();
                    }
                }
                else if(mozilla)
                {
                    using (Process openLink = new Process())
                    {
                        openLink.StartInfo.FileName = "firefox.exe";
                        openLink.StartInfo.Arguments = adLink;
                        openLink.Start();
                    }
                }
                else
                {
                    using (Process openLink = new Process())
                    {
                        openLink.StartInfo.FileName = "iexplore.exe";
                        openLink.StartInfo.Arguments = adLink;
                        openLink.Start();
                    }
                }
            }
            catch
            {
                // With UseShellExecute, the operating system opens the URL with its default
                // handler.
                using (Process openLink = new Process())
                {
                    // If the browser start fails, the link is handed to the system's default handler
                    openLink.StartInfo.FileName = adLink;
                    openLink.StartInfo.UseShellExecute = true;
                    openLink.Start();
                }
            }
        }
        private void lnk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            openPublisherLink(publisherLink);
        }
        private void PublisherLink_Load(object sender, EventArgs e)
        {
            switch (publisher)
            {
                case Publisher.Covert_Audio_Free: publisherLink = "http://www.sound-tools.example"; break;
                case Publisher.Free_PDF_Solutions: publisherLink = "http://www.document-tools.example"; break;
                case Publisher.JalleTix: publisherLink = "http://www.video-tools.example"; break;
                case Publisher.PelriLin: publisherLink = "http://www.image-tools.example"; break;
            }
            lnk.Text = publisherLink;
            // Runs after the URL is set, so the browser flags are ready before any click.
            checkInstalledBrowsers();           
        }
        Publisher publisher;
        public Publisher Publisher
        {
            // Each read also rewrites the label text for the current value.
            get { updateControl(publisher); return publisher; }
            set { publisher = value; }
        }
        /// <summary>
        /// Uses the same mapping as PublisherLink_Load but sets only lnk.Text, not publisherLink;
        /// an unmatched value leaves the text unchanged.
        /// </summary>
        private void updateControl(Publisher pub)
        {
            switch (pub)
            {
                case Publisher.Covert_Audio_Free: lnk.Text = "http://www.sound-tools.example"; break;
                case Publisher.Free_PDF_Solutions: lnk.Text = "http://www.document-tools.example"; break;
                case Publisher.JalleTix: lnk.Text = "http://www.video-tools.example"; break;
                case Publisher.PelriLin: lnk.Text = "http://www.image-tools.example"; break;
            }     
        }
    }
}
