/*
 * Uses xUnit and stub sites to check the branding receivers. Activation and deactivation must set
 * both master URLs of every web to a page in the site's master page catalog, and must leave each
 * web disposed. A newly provisioned web must copy both URLs from its site's root web.
 */
#:package xunit.v3@3.2.2
#:project ../src/source/Branding/DORDATIA.SPBranding
using Microsoft.SharePoint;
using Xunit;

namespace DORDATIA.SPBranding.Tests
{
    public class SPBrandingTests
    {
        private static void AssertWebsGet(string masterPage, Action<SPFeatureReceiverProperties> raise)
        {
            var site = new SPSite { ServerRelativeUrl = "/sites/x", AllWebs = { new SPWeb(), new SPWeb() } };
            raise(new SPFeatureReceiverProperties(new SPFeature(site)));
            // This matches the stub's CombineUrl of "/sites/x" and "_catalogs/masterpage".
            var url = "/sites/x/_catalogs/masterpage/" + masterPage;
            Assert.All(site.AllWebs, web => Assert.Equal((url, url, true), (web.MasterUrl, web.CustomMasterUrl, web.Disposed)));
        }

        [Fact]
        public void ActivatingBrandsEveryWeb() => AssertWebsGet("DORDATIA.master", new SiteFeatureReceiver().FeatureActivated);

        [Fact]
        public void DeactivatingRestoresV4() => AssertWebsGet("v4.master", new SiteFeatureReceiver().FeatureDeactivating);

        [Fact]
        public void NewWebTakesRootMasterPages()
        {
            // The root web is AllWebs[0], and the provisioned web is not in AllWebs.
            var web = new SPWeb { Site = new SPSite { AllWebs = { new SPWeb { MasterUrl = "a", CustomMasterUrl = "b" } } } };
            new WebEventReceiver().WebProvisioned(new SPWebEventProperties(web));
            Assert.Equal(("a", "b"), (web.MasterUrl, web.CustomMasterUrl));
        }
    }
}
