// The project's Resources class (its Resources.resx is not part of the source): the progress bar
// that the Updater form shows while it works, a picture embedded beside this file.
namespace WebUpdater.Properties
{
    internal class Resources
    {
        internal static System.Drawing.Bitmap progressbar_green
        {
            get { return new System.Drawing.Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("WebUpdater.Properties.progressbar_green.gif")); }
        }
    }
}
