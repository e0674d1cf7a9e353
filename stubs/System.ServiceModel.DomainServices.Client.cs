// Stand-in for the WCF RIA Services client: only the members that the project's code uses. No
// server is behind it: the container holds the entities that the client has. The real client
// replaces it.
using System.Collections.ObjectModel;

namespace System.ServiceModel.DomainServices.Client
{
    public abstract class DomainContext
    {
        protected DomainContext()
        {
            EntityContainer = new EntityContainer();
        }

        public EntityContainer EntityContainer { get; private set; }
    }

    public class EntityContainer : Collection<object>
    {
    }
}
