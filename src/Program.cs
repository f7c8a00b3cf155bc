/*
 * Starts the Windows Forms app: it sets rendering defaults, applies the saved UI language, then
 * runs the main form.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace SharedChests
{
    static class Program
    {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // This must run before MainForm is built, so the form's resources load in the chosen
            // culture.
            ApplyLanguage();
            Application.Run(new MainForm());
        }

        static void ApplyLanguage()
        {
            var settings = SettingsManager.Load();

            var culture = Languages.GetDesiredCulture(settings.Language);
            // A null culture leaves the system UI culture unchanged.
            if (culture != null)
                Thread.CurrentThread.CurrentUICulture = culture;
        }
    }
}
