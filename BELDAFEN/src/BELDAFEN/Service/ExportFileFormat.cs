/*
 * Output format of an export; the delimiter fields apply only to Text.
 */
namespace BELDAFEN.Service
{
    public enum ExportFileFormat
    {
        Xls,
        Text
    }
}
