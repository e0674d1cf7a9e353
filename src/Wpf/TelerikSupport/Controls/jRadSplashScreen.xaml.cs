/*
 * Implements ISplashScreen as a transparent content control that forwards IsBusy and HeaderContent
 * to a RadBusyIndicator given at construction, so showing the splash screen sets that indicator's
 * busy state and busy content.
 */
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Controls;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Controls
{
    public class jRadSplashScreen : ContentControl, Client.Presentation.Controls.ISplashScreen
    {
        private readonly RadBusyIndicator _radBusyIndicator;

        public jRadSplashScreen(RadBusyIndicator radBusyIndicator)
        {
            _radBusyIndicator = radBusyIndicator;
            Background = new SolidColorBrush(Colors.Transparent);
        }

        public bool IsBusy
        {
            get { return _radBusyIndicator.IsBusy; }
            set { _radBusyIndicator.IsBusy = value; }
        }

        public object HeaderContent
        {
            get { return _radBusyIndicator.BusyContent; }
            set { _radBusyIndicator.BusyContent = value; }
        }
    }
}
