/*
 * When the feature is activated on a site collection, points the master page and custom master
 * page of every web in it at the deployed master page in the master page gallery, and when it is
 * deactivating points them back to v4.master. Both handlers route through SetMasterPage, which
 * builds one gallery URL and applies it web by web.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Security;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint.Workflow;

namespace DORDATIA.SPBranding
{
    /// <summary>
    /// This class handles events raised during feature activation, deactivation, installation, uninstallation, and upgrade.
    /// </summary>
    /// <remarks>
    /// The GUID attached to this class may be used during packaging and should not be modified.
    /// </remarks>

    [Guid("b8c08371-2df6-469f-ba20-36b6648b25b0")]
    public partial class SiteFeatureReceiver : SPFeatureReceiver
    {
        private const string NAME_DEPLOYED_MASTER_PAGE = "DORDATIA.master";
        private const string NAME_V4_MASTER_PAGE = "v4.master";
        private void SetMasterPage(SPSite siteCollection, string masterPageName)
        {
            SPList gal = siteCollection.GetCatalog(SPListTemplateType.MasterPageCatalog);
            // The URL is built from the gallery's server-relative root folder, so every web in the
            // collection references the same file.
            string url = SPUrlUtility.CombineUrl(gal.RootFolder.ServerRelativeUrl, masterPageName);
            foreach (SPWeb web in siteCollection.AllWebs)
            {
                web.MasterUrl = url;
                web.CustomMasterUrl = url;
                web.Update();
                // The AllWebs enumeration opens a new SPWeb for each web, so each one is disposed
                // here after its Update.
                web.Dispose();
            }
        }

        #region Feature event handler
        public override void FeatureActivated(SPFeatureReceiverProperties properties)
        {
            var site = properties.Feature.Parent as SPSite;
            SetMasterPage(site, NAME_DEPLOYED_MASTER_PAGE);
        }

        public override void FeatureDeactivating(SPFeatureReceiverProperties properties)
        {
            var site = properties.Feature.Parent as SPSite;
            SetMasterPage(site, NAME_V4_MASTER_PAGE);
        }
       #endregion
    }
}
