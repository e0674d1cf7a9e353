/*
 * Reloads a RadDomainDataSource by clearing every entity cached in its DomainContext, then calling
 * Load again.
 */
using System.ServiceModel.DomainServices.Client;
using Telerik.Windows.Controls;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport {
    public static class RadDomainSourceHelper {
        public static void Reload(this RadDomainDataSource radDomainDataSource) {
            // Extension methods can be called on a null receiver, so null is rejected here
            // explicitly.
            if(radDomainDataSource == null) {
                throw new System.NullReferenceException();
            }
            DomainContext domainContext = radDomainDataSource.DomainContext;
            // With no DomainContext nothing is cleared, but Load still runs.
            if(domainContext != null) {
                domainContext.EntityContainer.Clear();
            }
            radDomainDataSource.Load();
        }
    }
}
