/*
 * When a new web is provisioned, copies the root web's master and custom master URLs onto it, so
 * webs created later match the branding SiteFeatureReceiver applied.
 */
using System.Security.Permissions;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Security;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint.Workflow;

namespace DORDATIA.SPBranding
{
    /// <summary>
    /// Web Events
    /// </summary>
    public class WebEventReceiver : SPWebEventReceiver
    {
        public override void WebProvisioned(SPWebEventProperties properties)
        {
            base.WebProvisioned(properties);
            SPWeb web = properties.Web;
            SPWeb rootWeb = web.Site.RootWeb;
            web.MasterUrl = rootWeb.MasterUrl;
            web.CustomMasterUrl = rootWeb.CustomMasterUrl;
            web.Update();
        }
    }
}
