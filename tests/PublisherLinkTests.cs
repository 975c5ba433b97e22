using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ads;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

namespace tests
{
    [TestCaseOrderer("tests.WrittenOrder", "tests")]
    public class PublisherLinkTests
    {
        static readonly string registry = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        static readonly string log = Path.Combine(registry, "browser.log");

        static PublisherLinkTests()
        {
            // Mono reads MONO_REGISTRY_PATH once, at the first registry access; the browser
            // stand-ins are found on PATH and write to BROWSER_LOG.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
            Environment.SetEnvironmentVariable("BROWSER_LOG", log);
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        // Makes HKLM\<key>\Clients\StartMenuInternet with the comma-separated subkeys; Mono keeps
        // a key as a folder, and a folder made by hand keeps the case of its name.
        static void Browsers(string key, string subkeys)
        {
            string dir = Path.Combine(registry, "LocalMachine", key, "clients", "startmenuinternet");
            if (Directory.Exists(dir))
            {
                Directory.Delete(dir, true);
            }
            foreach (string subkey in subkeys.Split(','))
            {
                Directory.CreateDirectory(Path.Combine(dir, subkey));
            }
        }

        // Shows a PublisherLink on a Form, so that its Load runs as in a program, and fails when
        // Load throws (Mono's Windows Forms only prints that exception).
        static LinkLabel Show(Publisher publisher)
        {
            Exception error = null;
            ThreadExceptionEventHandler failed = (sender, e) => error = e.Exception;
            Application.ThreadException += failed;
            Form form = new Form();
            form.Controls.Add(new PublisherLink { Publisher = publisher });
            form.Show();
            Application.ThreadException -= failed;
            Assert.Null(error);
            return form.Controls[0].Controls.OfType<LinkLabel>().Single();
        }

        // Clicks the link and returns the line that the started browser stand-in wrote.
        static string Click(LinkLabel lnk)
        {
            File.Delete(log);
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(lnk, new object[] { new LinkLabelLinkClickedEventArgs(lnk.Links[0]) });
            string line = "";
            for (int i = 0; i < 100 && line == ""; i++)
            {
                Thread.Sleep(100);
                line = File.Exists(log) ? File.ReadAllText(log).Trim() : "";
            }
            return line;
        }

        [Fact]
        public void ShowsThePublishersAddress()
        {
            Browsers("software", "");
            Assert.Equal("http://www.video-tools.example", Show(Publisher.JalleTix).Text);
        }

        [Fact]
        public void UnlistedPublisherLeavesTheLabelEmpty()
        {
            Browsers("software", "");
            Assert.Equal("", Show((Publisher)4).Text);
        }

        [Fact]
        public void ClickOpensTheAddressInChromeWhenBothBrowsersAreListed()
        {
            Browsers("software", "Google Chrome,FIREFOX.EXE");
            Assert.Equal("chrome.exe http://www.image-tools.example", Click(Show(Publisher.PelriLin)));
        }

        [Theory]
        [InlineData("FIREFOX.EXE", "firefox.exe")]
        [InlineData("", "iexplore.exe")]
        [InlineData("google chrome", "iexplore.exe")]
        public void ClickPicksTheBrowserFromTheRegistry(string subkeys, string browser)
        {
            Browsers("software", subkeys);
            Assert.Equal(browser + " http://www.sound-tools.example", Click(Show(Publisher.Covert_Audio_Free)));
        }

        // Last of all tests: once read, Mono keeps the WOW6432Node key for the rest of the process.
        [Fact]
        public void ClickReadsOnlyTheWow6432NodeKeyWhenItExists()
        {
            Browsers("software", "Google Chrome");
            Browsers("software/wow6432node", "FIREFOX.EXE");
            Assert.Equal("firefox.exe http://www.document-tools.example", Click(Show(Publisher.Free_PDF_Solutions)));
        }
    }

    // Runs the tests in the order they are written.
    public class WrittenOrder : ITestCaseOrderer
    {
        public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> testCases) where T : ITestCase
        {
            return testCases.OrderBy(t => ((IReflectionMethodInfo)t.TestMethod.Method).MethodInfo.MetadataToken);
        }
    }
}
