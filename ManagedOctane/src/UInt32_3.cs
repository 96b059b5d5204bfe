/*
 * Holds three unsigned 32-bit integers with the same construction, indexing and exact
 * componentwise comparison as the two-component types, extended to a Z component.
 */
using System;

namespace ManagedOctane
{
    public struct UInt32_3
    {
        public UInt32 X;
        public UInt32 Y;
        public UInt32 Z;

        /// <summary>
        /// Copies three consecutive elements from offset, so offset + 2 must be a valid index.
        /// </summary>
        public UInt32_3(UInt32[] value, Int32 offset)
        {
            X = value[offset];
            Y = value[offset + 1];
            Z = value[offset + 2];
        }

        public UInt32_3(UInt32[] value)
        {
            X = value[0];
            Y = value[1];
            Z = value[2];
        }

        public UInt32_3(UInt32 x, UInt32 y, UInt32 z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public UInt32_3(UInt32 value)
        {
            X = value;
            Y = value;
            Z = value;
        }

        public void Set(UInt32 x, UInt32 y, UInt32 z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// Indices 0, 1 and 2 select X, Y and Z; any other index throws on read but is ignored on
        /// write.
        /// </summary>
        public UInt32 this[Int32 index]
        {
            get
            {
                switch (index)
                {
                    case 0: return X;
                    case 1: return Y;
                    case 2: return Z;
                    default: throw new IndexOutOfRangeException();
                }
            }
            set
            {
                switch (index)
                {
                    case 0: X = value;
                        break;
                    case 1: Y = value;
                        break;
                    case 2: Z = value;
                        break;
                }
            }
        }

        public Boolean Equals(UInt32_3 other)
        {
            return X == other.X && Y == other.Y && Z == other.Z;
        }

        /// <summary>
        /// Returns false for null or a different runtime type before unboxing; otherwise all three
        /// components must match.
        /// </summary>
        public override bool Equals(object o)
        {
            if (o != null && !(this.GetType() != o.GetType()))
            {
                UInt32_3 other = (UInt32_3)o;
                return X == other.X && Y == other.Y && Z == other.Z;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Bits 0-7 come from the low byte of X, bits 8-11 from the low four bits of Y and bits
            // 12-15 from the low four bits of Z; for example X = 5, Y = 0x13, Z = 0x21 gives
            // 0x1305 = 4869.
            return ((int) Z & 15) << 12 | ((int) Y & 15) << 8 | (int) X & byte.MaxValue;
        }

        public Boolean op_Equality(UInt32_3 other)
        {
            return X == other.X && Y == other.Y && Z == other.Z;
        }

        public Boolean op_Inequality(UInt32_3 other)
        {
            return X != other.X || Y != other.Y || Z != other.Z;
        }
    }
}
