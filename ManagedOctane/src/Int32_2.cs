/*
 * Mutable pair of 32-bit integers that pins receive widened to an Int32_3 with zero Z.
 */
using System;

namespace ManagedOctane
{
    public struct Int32_2
    {
        public Int32 X;
        public Int32 Y;

        public Int32_2(Int32 x, Int32 y)
        {
            X = x;
            Y = y;
        }
    }
}
