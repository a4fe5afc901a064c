// Stand-in for the licence service's connector, which no machine here can reach: it always refuses.
namespace RALNEZOLicenseServiceConnector
{
    public static class LicenseManager
    {
        public static bool licenseActive
        {
            get { return false; }
        }
    }
}
