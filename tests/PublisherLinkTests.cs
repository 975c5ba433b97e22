using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ads;
using Xunit;

namespace tests
{
    public class PublisherLinkTests
    {
        static readonly string registry = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        static PublisherLinkTests()
        {
            // Mono reads MONO_REGISTRY_PATH once, at the first registry access.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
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
    }
}
