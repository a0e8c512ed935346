// Stand-in for the maker's BELDAFEN.Common library: a licence manager of a production build whose
// licence server always refuses. Activation fails and no valid licence is ever found
// (searchError is always true); nothing changes these answers.
namespace BELDAFEN.Common.LicenseControls
{
    public class LicenseManager
    {
        private static readonly LicenseManager instance = new LicenseManager();

        private LicenseManager()
        {
        }

        public static LicenseManager Instance
        {
            get { return instance; }
        }

        public bool IsOfflineModeActive
        {
            get { return false; }
        }

        public void InitializeLicenseManager(bool isServer)
        {
        }

        public void WaitForLicenseManager()
        {
        }

        public bool IsBeta()
        {
            return false;
        }

        public bool IsEval()
        {
            return false;
        }

        public bool IsEvalOffline()
        {
            return false;
        }

        public bool IsAmazonWorkspace()
        {
            return false;
        }

        public bool IsProduction()
        {
            return true;
        }

        public bool ActivateLicense(int licenseID, string licensePwd, ref bool isTrial, out string err)
        {
            err = "The licence server refused the activation.";
            return false;
        }

        public bool HasValidLicense(out bool searchError, out string err)
        {
            searchError = true;
            err = "The licence server could not be reached to check the licence.";
            return false;
        }
    }
}
