using System;
using System.Windows.Forms;

namespace Example
{
    /// <summary>
    /// A host form holding one DigitalIndicator, that shows up to four integers given on the command line.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// WinForms requires the UI thread to run in a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(CreateForm(args));
        }

        /// <summary>
        /// Makes the form, with the values in the four groups of its indicator.
        /// </summary>
        /// <param name="args">Up to four integers.</param>
        public static Form CreateForm(string[] args)
        {
            Form form = new Form();
            DigitalIndicator.DigitalIndicator indicator = new DigitalIndicator.DigitalIndicator();
            form.Text = "DigitalIndicator";
            // The client area takes the indicator's default size before docking, so the window
            // opens at the size its layout was built for.
            form.ClientSize = indicator.Size;
            indicator.Dock = DockStyle.Fill;
            form.Controls.Add(indicator);

            // int.Parse throws FormatException on a non-integer argument; a value the setter
            // rejects leaves that group as it was.
            if (args.Length > 0)
                indicator.SetFirstValue = int.Parse(args[0]);
            if (args.Length > 1)
                indicator.SetSecondValue = int.Parse(args[1]);
            if (args.Length > 2)
                indicator.SetThirdValue = int.Parse(args[2]);
            if (args.Length > 3)
                indicator.SetFourthValue = int.Parse(args[3]);
            return form;
        }
    }
}
