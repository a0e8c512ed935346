using System;

namespace BELDAFEN.Service
{
    [Flags]
    public enum X1FieldFlags
    {
        None            =   0x00,

        // Indexes this value.
        Indexed         =   0x01,

        // Adds the text to the main content of the message, so it is
        // searchable in the All fields search
        Content         =   0x02,

        // Flags this field as private (don't display it)
        Private         =   0x04,
        /// <summary>
        /// Each flag is one bit, so test with &amp; rather than equality. Indexed | Content |
        /// ModifyKey is 0x13.
        /// </summary>
        NotStored       =   0x08,

        // Indiciates that this field is part of the value that is used
        // to determine if an item is new (the modify key)
        ModifyKey       =   0x10,

        // Indicates that this field should be stored on disk rather than in the index.
        Big             =   0x20,
    }
}
