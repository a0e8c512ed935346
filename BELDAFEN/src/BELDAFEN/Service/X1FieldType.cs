/*
 * Data type of a field, as carried by ExportColumn.dataType.
 */
namespace BELDAFEN.Service
{
    public enum X1FieldType
    {
        String,
        Date,
        Int64,
        Double,
        Boolean,
        EditableInteger,
        ItemNum,
    }
}
