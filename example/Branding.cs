/*
 * Runs the branding receivers against a stub site whose URL is the first argument. It activates
 * the site feature, provisions one new web, and then prints each web's master page URLs before and
 * after deactivation.
 */
#:project ../src/source/Branding/DORDATIA.SPBranding
using DORDATIA.SPBranding;
using Microsoft.SharePoint;

var site = new SPSite { ServerRelativeUrl = args[0] };
// Adds one web per argument, the site URL included.
foreach (var name in args)
    site.AllWebs.Add(new SPWeb { Site = site });
var feature = new SPFeatureReceiverProperties(new SPFeature(site));
new SiteFeatureReceiver().FeatureActivated(feature);
var newWeb = new SPWeb { Site = site };
site.AllWebs.Add(newWeb);
new WebEventReceiver().WebProvisioned(new SPWebEventProperties(newWeb));
void Print() => site.AllWebs.ForEach(web => Console.WriteLine($"{web.MasterUrl} {web.CustomMasterUrl}"));
Print();
new SiteFeatureReceiver().FeatureDeactivating(feature);
Print();
