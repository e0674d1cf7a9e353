/*
 * Extends the Telerik domain data source so loads show progress and errors through the enclosing
 * DataControl. When loading starts and that DataControl has an application container, it starts
 * DoWork work that polls IsBusy every 200 ms and ends once the source is no longer busy. When a
 * load reports an error, the error is handed to DoWork as the argument of work that rethrows it.
 * The error is then marked handled.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using solbeBex.Client.Presentation.BaseControl;
using solbeBex.Client.Utility;
using Telerik.Windows.Controls.DomainServices;
using System.ComponentModel;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Controls
{
    public class jRadDomainDataSource : Telerik.Windows.Controls.RadDomainDataSource
    {
        public jRadDomainDataSource()
        {
            
        }

        /// <summary>
        /// Looked up through the ancestors on each access; both load handlers assume one exists.
        /// </summary>
        private DataControl ParentDataControl { get { return this.FindAncestor<DataControl>(); } }

        private string _loadingText;
        public string LoadingText { get { return _loadingText; } set { _loadingText = value; } }



        protected override void OnLoadingData(LoadingDataEventArgs args)
        {
            if (ParentDataControl.ParentApplicationContainer != null)
            ParentDataControl.DoWork(
                LoadingText,
                delegate(object sender, MultiDoWorkEventArgs eventArgs)
                {
                    var cancel = false;
                    while (!cancel)
                    {
                        // IsBusy is read on the UI thread through the dispatcher, and the flag is
                        // set there; the background loop sees the change on a later pass, at most
                        // about 200 ms later.
                        Dispatcher.BeginInvoke((Action)delegate
                                                   {
                                                       if (IsBusy == false)
                                                       {
                                                           cancel = true;
                                                       }
                                                   });
                        Thread.Sleep(200);
                    }
                },
                delegate(object o, RunWorkerCompletedEventArgs completedEventArgs)
                {
                    
                }
                );
            base.OnLoadingData(args);
        }

        protected override void OnLoadedData(LoadedDataEventArgs args)
        {
            if (args.HasError)
            {
                ParentDataControl.DoWork(true,
                                    delegate(object sender, MultiDoWorkEventArgs eventArgs)
                                    {
                                        throw (Exception)eventArgs.Argument;
                                    },
                                    delegate(object o, RunWorkerCompletedEventArgs completedEventArgs)
                                    {
                                    }
                                    , args.Error);


                // The error is marked handled only after it has been routed through DoWork, and
                // before base.OnLoadedData runs.
                args.MarkErrorAsHandled();
                

            }
            base.OnLoadedData(args);
        }
    }
}
