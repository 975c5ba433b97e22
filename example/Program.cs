using System;
using System.Windows.Forms;
using ads;

namespace example
{
    static class Program
    {
        /// <summary>
        /// Shows one PublisherLink for the publisher named by the first argument.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Form form = new Form();
            form.Controls.Add(new PublisherLink { Publisher = (Publisher)Enum.Parse(typeof(Publisher), args[0]) });
            Application.Run(form);
        }
    }
}
