/*
 * How a field value is formatted for display, such as dates, durations, percentages, file sizes or
 * coordinates; ExportColumn carries one.
 */
namespace BELDAFEN.Service
{
    public enum X1DisplayFormat
    {
        Default,
        Commas,
        DateTime,
        FileFlags,
        DateOnly,
        Duration,
        Percent,
        WorkMinutes,
        MultiLine,
        FileSize,
        GeoLocation,
        GeoCoordinateLat,
        GeoCoordinateLng
    }
}
