// Stand-in for Telerik UI for WPF's domain data source: only the members that the project's code
// uses. No server is behind it: a load takes the entities that the DomainContext holds. The real
// suite replaces it.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel.DomainServices.Client;
using Telerik.Windows.Controls.DomainServices;

namespace Telerik.Windows.Controls
{
    public class RadDomainDataSource : System.Windows.Controls.Control
    {
        public RadDomainDataSource()
        {
            DataView = new ObservableCollection<object>();
        }

        public ObservableCollection<object> DataView { get; private set; }

        public DomainContext DomainContext { get; set; }

        public bool IsBusy { get; private set; }

        public bool CanLoad
        {
            get { return !IsBusy; }
        }

        public int PageSize { get; set; }

        public bool AutoLoad { get; set; }

        /// <summary>
        /// Fills DataView with the first page of the DomainContext's entities. An error that
        /// OnLoadedData does not mark as handled is thrown.
        /// </summary>
        public void Load()
        {
            IsBusy = true;
            OnLoadingData(new LoadingDataEventArgs());
            Exception error = null;
            try
            {
                var entities = DomainContext.EntityContainer.ToArray();
                DataView.Clear();
                foreach (var entity in PageSize > 0 ? entities.Take(PageSize) : entities) DataView.Add(entity);
            }
            catch (Exception x)
            {
                error = x;
            }
            IsBusy = false;
            var args = new LoadedDataEventArgs(error);
            OnLoadedData(args);
            if (args.HasError && !args.IsErrorHandled) throw args.Error;
        }

        protected virtual void OnLoadingData(LoadingDataEventArgs args)
        {
        }

        protected virtual void OnLoadedData(LoadedDataEventArgs args)
        {
        }
    }
}

namespace Telerik.Windows.Controls.DomainServices
{
    public class LoadingDataEventArgs : EventArgs
    {
    }

    public class LoadedDataEventArgs : EventArgs
    {
        public LoadedDataEventArgs(Exception error)
        {
            Error = error;
        }

        public Exception Error { get; private set; }

        public bool HasError
        {
            get { return Error != null; }
        }

        internal bool IsErrorHandled { get; private set; }

        public void MarkErrorAsHandled()
        {
            IsErrorHandled = true;
        }
    }
}
