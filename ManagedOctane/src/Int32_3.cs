/*
 * Mutable triple of 32-bit integers, the form in which integer vector pin values are read from and
 * written to the native node.
 */
using System;

namespace ManagedOctane
{
    public struct Int32_3
    {
        public Int32 X;
        public Int32 Y;
        public Int32 Z;

        public Int32_3(Int32 x, Int32 y, Int32 z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
