/*
 * Holds a pair of 64-bit integers that can be built from arrays or scalars, read and written by
 * index, and compared component by component; it carries no arithmetic.
 */
using System;

namespace ManagedOctane
{
    public struct Int64_2
    {
        public Int64 X;
        public Int64 Y;

        public Int64_2(Int64[] value, Int32 offset)
        {
            X = value[offset];
            Y = value[offset + 1];
        }

        public Int64_2(Int64[] value)
        {
            X = value[0];
            Y = value[1];
        }

        public Int64_2(Int64 x, Int64 y)
        {
            X = x;
            Y = y;
        }

        public Int64_2(Int64 value)
        {
            X = value;
            Y = value;
        }

        public void Set(Int64 x, Int64 y)
        {
            X = x;
            Y = y;
        }

        /// <summary>
        /// Index 0 is X and 1 is Y; reading any other index throws, while writing one is ignored.
        /// </summary>
        public Int64 this[Int32 index]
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

        public Boolean Equals(Int64_2 other)
        {
            return X == other.X && Y == other.Y;
        }

        public override bool Equals(object o)
        {
            // The runtime type check keeps the unboxing cast from failing; null or any other type
            // returns false.
            if (o != null && !(this.GetType() != o.GetType()))
            {
                Int64_2 other = (Int64_2)o;
                return X == other.X && Y == other.Y;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Places the low byte of Y above the low byte of X, giving 0..65535; for example X =
            // 0x1FF, Y = 2 gives 2 * 256 + 255 = 767, and vectors differing only above those bytes
            // share a hash.
            return (int) ((Y & byte.MaxValue) * 256L + (X & byte.MaxValue));
        }

        public Boolean op_Equality(Int64_2 other)
        {
            return X == other.X && Y == other.Y;
        }

        public Boolean op_Inequality(Int64_2 other)
        {
            return X != other.X || Y != other.Y;
        }
    }
}
