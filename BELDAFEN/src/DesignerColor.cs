/*
 * Holds a static name-to-integer map that stays null until some code assigns it.
 */
using System.Collections.Generic;

internal class DesignerColor
{
    internal static Dictionary<string,int> KnownColors;
}
