/*
 * Applies the app's Windows Forms settings before the first window is created; on net48 nothing
 * generates this class, so it is written here.
 */
namespace TrafikverketKamera
{
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
