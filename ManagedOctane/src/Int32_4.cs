/*
 * Holds four public 32-bit integer components that can be read and written directly, set through
 * the constructors and Set, or accessed by index 0 to 3. Equality is exact per component, and the
 * hash packs the low four bits of each component into one value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ManagedOctane
{
    public struct Int32_4
    {
        public Int32 X;
        public Int32 Y;
        public Int32 Z;
        public Int32 W;

        // constructors
        public Int32_4(Int32[] value, int offset)
        {
            X = value[offset];
            Y = value[offset + 1];
            Z = value[offset + 2];
            W = value[offset + 3];
        }
        public Int32_4(Int32[] value)
        {
            X = value[0];
            Y = value[1];
            Z = value[2];
            W = value[3];
        }
        public Int32_4(Int32 x, Int32 y, Int32 z, Int32 w)
        {
            X = x;
            Y = y;
            Z = z;
            W = w;
        }
        public Int32_4(Int32 value)
        {
            X = value;
            Y = value;
            Z = value;
            W = value;
        }
        public void Set(Int32 x, Int32 y, Int32 z, Int32 w)
        {
            X = x;
            Y = y;
            Z = z;
            W = w;
        }

        // Indexer Operator overload for class
        public Int32 this[Int32 index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return X;
                    case 1:
                        return Y;
                    case 2:
                        return Z;
                    case 3:
                        return W;
                    default:
                        throw new IndexOutOfRangeException();
                }
            }
            set
            {
                switch (index)
                {
                    case 0:
                        X = value;
                        break;
                    case 1:
                        Y = value;
                        break;
                    case 2:
                        Z = value;
                        break;
                    case 3:
                        W = value;
                        break;

                }
            }
        }

        // comparison
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public bool Equals(Int32_4 other)
        {
            return X == other.X && Y == other.Y && Z == other.Z && W == other.W;
        }

        /// <summary>
        /// Only a boxed Int32_4 can compare equal; null or any other type returns false before the
        /// unboxing cast runs.
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public override bool Equals(Object o)
        {
            if (o == null || this.GetType() != o.GetType())
            {
                return false;
            }

            Int32_4 other = (Int32_4)o;
            return X == other.X && Y == other.Y && Z == other.Z && W == other.W;
        }

        /// <summary>
        /// Packs the low four bits of W, Z, Y and X into hex digits from high to low: (1,2,3,4)
        /// gives 0x4321. The result always lies in 0 to 0xFFFF, and vectors that differ only above
        /// the low four bits collide.
        /// </summary>
        public override int GetHashCode()
        {
            return (((W & 0xf) * 16 + (Z & 0xf)) * 16 + (Y & 0xf)) * 16 + (X & 0xf);
        }

        /// <summary>
        /// Compares exactly per component, the same way as Equals. The MarshalAs attribute makes
        /// the result marshal as a one-byte bool when it crosses to unmanaged code.
        /// </summary>
        [SpecialName]
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public bool op_Equality(Int32_4 other)
        {
            return X == other.X && Y == other.Y && Z == other.Z && W == other.W;
        }

        [SpecialName]
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public bool op_Inequality(Int32_4 other)
        {
            return !(X == other.X && Y == other.Y && Z == other.Z && W == other.W);
        }
    }
}
