// Stand-in for the maker's BELDAFEN.Common library: the brand manager, of which only the instance
// is reached.
namespace BELDAFEN.Common.Branding
{
    public class BrandManager
    {
        private static readonly BrandManager brand = new BrandManager();

        private BrandManager()
        {
        }

        public static BrandManager Brand
        {
            get { return brand; }
        }
    }
}
