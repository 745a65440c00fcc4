// A plain stand-in for SharePoint 2010's Microsoft.SharePoint.dll.
using System.Collections.Generic;
using Microsoft.SharePoint.Utilities;

namespace Microsoft.SharePoint
{
    public enum SPListTemplateType { MasterPageCatalog }
    public record SPFolder(string ServerRelativeUrl);
    public record SPList(SPFolder RootFolder);
    public record SPFeature(object Parent);
    public record SPFeatureReceiverProperties(SPFeature Feature);
    public record SPWebEventProperties(SPWeb Web);

    public class SPWeb : System.IDisposable
    {
        public SPSite Site;
        public string MasterUrl;
        public string CustomMasterUrl;
        public bool Disposed;
        /// <summary>
        /// Does nothing here, while SharePoint's SPWeb.Update writes the changed properties to the
        /// database.
        /// </summary>
        public void Update() { }
        public void Dispose() => Disposed = true;
    }

    public class SPSite
    {
        public string ServerRelativeUrl;
        public List<SPWeb> AllWebs = new();
        public SPWeb RootWeb => AllWebs[0];
        /// <summary>
        /// Ignores the type and builds a fixed path, while SharePoint looks up the catalog of that
        /// type.
        /// </summary>
        public SPList GetCatalog(SPListTemplateType type) =>
            new SPList(new SPFolder(SPUrlUtility.CombineUrl(ServerRelativeUrl, "_catalogs/masterpage")));
    }

    public abstract class SPFeatureReceiver
    {
        public virtual void FeatureActivated(SPFeatureReceiverProperties properties) { }
        public virtual void FeatureDeactivating(SPFeatureReceiverProperties properties) { }
    }

    public abstract class SPWebEventReceiver
    {
        public virtual void WebProvisioned(SPWebEventProperties properties) { }
    }
}

namespace Microsoft.SharePoint.Utilities
{
    public static class SPUrlUtility
    {
        public static string CombineUrl(string baseUrl, string relativeUrl)
        {
            return baseUrl.TrimEnd('/') + "/" + relativeUrl.TrimStart('/');
        }
    }
}

namespace Microsoft.SharePoint.Security { }

namespace Microsoft.SharePoint.Workflow { }
