using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using solbeBex.Client.Utility;

namespace solbeBex.Client.Presentation.BaseControl
{
    /// <summary>
    /// The base of a data screen.
    /// </summary>
    public class DataControl : UserControl
    {
        /// <summary>
        /// The application container that this screen stands in, null when there is none.
        /// </summary>
        public ApplicationContainer.ApplicationContainer ParentApplicationContainer
        {
            get { return this.FindAncestor<ApplicationContainer.ApplicationContainer>(); }
        }

        /// <summary>
        /// Runs work in the background. While it runs, the container's splash screen is busy with
        /// busyContent, until the last running work of that container ends. An error of work is
        /// shown to the user; then completed is called.
        /// </summary>
        public void DoWork(object busyContent, EventHandler<MultiDoWorkEventArgs> work, RunWorkerCompletedEventHandler completed, object argument = null)
        {
            var container = ParentApplicationContainer;
            if (container != null)
            {
                container.RunningWork++;
                if (container.SplashScreen != null)
                {
                    container.SplashScreen.HeaderContent = busyContent;
                    container.SplashScreen.IsBusy = true;
                }
            }

            var worker = new BackgroundWorker();
            worker.DoWork += (sender, args) => work(sender, new MultiDoWorkEventArgs(args.Argument));
            worker.RunWorkerCompleted += (sender, args) =>
            {
                if (container != null && --container.RunningWork == 0 && container.SplashScreen != null)
                {
                    container.SplashScreen.IsBusy = false;
                }
                if (args.Error != null)
                {
                    MessageBox.Show(args.Error.Message);
                }
                completed(sender, args);
            };
            worker.RunWorkerAsync(argument);
        }
    }
}
