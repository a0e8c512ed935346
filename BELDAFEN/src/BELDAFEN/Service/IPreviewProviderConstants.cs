/*
 * Holds one shared string constant used as a marker prefix on preview results.
 */
using System.ServiceModel;

namespace BELDAFEN.Service
{
    public class IPreviewProviderConstants
    {
        public const string RedirectPreviewResultPrefix = ":x1RedirectUri:";
    }
}
