using System.Windows.Controls;
using solbeBex.Client.Presentation.Controls;

namespace solbeBex.Client.Presentation.ApplicationContainer
{
    /// <summary>
    /// The application's shell: it holds the screens and shows their busy work on its SplashScreen.
    /// </summary>
    public class ApplicationContainer : ContentControl
    {
        public ISplashScreen SplashScreen { get; set; }

        /// <summary>
        /// How many DoWork calls of the screens in this container are running.
        /// </summary>
        internal int RunningWork { get; set; }
    }
}
