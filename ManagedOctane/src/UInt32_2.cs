/*
 * Holds a pair of unsigned 32-bit integers that can be filled from arrays, scalars or Set, read
 * and written by index, and compared component by component.
 */
using System;

namespace ManagedOctane
{
    public struct UInt32_2
    {
        public UInt32 X;
        public UInt32 Y;

        /// <summary>
        /// Takes value[offset] and value[offset + 1], so both must lie inside the array.
        /// </summary>
        public UInt32_2(UInt32[] value, Int32 offset)
        {
            X = value[offset];
            Y = value[offset + 1];
        }

        public UInt32_2(UInt32[] value)
        {
            X = value[0];
            Y = value[1];
        }

        public UInt32_2(UInt32 x, UInt32 y)
        {
            X = x;
            Y = y;
        }

        public UInt32_2(UInt32 value)
        {
            X = value;
            Y = value;
        }

        public void Set(UInt32 x, UInt32 y)
        {
            X = x;
            Y = y;
        }

        /// <summary>
        /// 0 maps to X and 1 to Y; other indices throw on read and are ignored on write.
        /// </summary>
        public UInt32 this[Int32 index]
        {
            get
            {
                switch (index)
                {
                    case 0: return X;
                    case 1: return Y;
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
                }
            }
        }

        public Boolean Equals(UInt32_2 other)
        {
            return X == other.X && Y == other.Y;
        }

        public override bool Equals(object o)
        {
            if (o != null && !(this.GetType() != o.GetType()))
            {
                UInt32_2 other = (UInt32_2)o;
                return X == other.X && Y == other.Y;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Shifts the low byte of Y above the low byte of X; for example X = 0x102, Y = 3 gives
            // 3 << 8 | 2 = 770, so only the low eight bits of each component feed the hash.
            return ((int) Y & byte.MaxValue) << 8 | (int) X & byte.MaxValue;
        }

        public Boolean op_Equality(UInt32_2 other)
        {
            return X == other.X && Y == other.Y;
        }

        public Boolean op_Inequality(UInt32_2 other)
        {
            return X != other.X || Y != other.Y;
        }
    }
}
