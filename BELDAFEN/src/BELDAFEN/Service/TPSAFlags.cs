using System;

namespace BELDAFEN.Service
{
    /// <summary>
    /// Combinable flags: SelectedItemsOnly | SerializationPSA equals 0x3.
    /// </summary>
    [Flags]
    public enum TPSAFlags
    {
        None = 0x0,
        SelectedItemsOnly = 0x1,
        SerializationPSA = 0x2,   // marks this PSA as being a serialization PSA
    }
}
