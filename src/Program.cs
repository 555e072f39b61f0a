/*
 * Starts the app by applying the project's configuration settings and then running FormMain as the
 * main window until it closes, on the STA thread that Windows Forms needs.
 */
namespace TrafikverketKamera
{
    internal static class Program
    {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // To customize application configuration such as set high DPI settings or default font,
            // see https://aka.ms/applicationconfiguration.
            ApplicationConfiguration.Initialize();
            Application.Run(new FormMain());
        }
    }
}
