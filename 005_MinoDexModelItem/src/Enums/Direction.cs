/*
 * Flags enum of directions; Horizontal is the zero value, Vertical is 1.
 */
using System;

namespace MinoDex.Model.Item.Enums
{
    [Flags]
    public enum Direction
    {
        Horizontal,
        Vertical
    }
}
