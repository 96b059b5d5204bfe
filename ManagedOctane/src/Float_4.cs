/*
 * A four-component single-precision vector value type with constructors, component and indexed
 * access, equality, and arithmetic that works on each component separately. It also has reductions
 * (sum, product, dot, length), clamping, normalisation, degree/radian conversion, linear
 * interpolation and a finiteness check. Every operation except the property setters, the indexer
 * setter and Set returns a new Float_4 rather than changing the receiver. Square roots and
 * finiteness tests go through Module1.
 */
using System;
using System.Runtime.InteropServices;

namespace ManagedOctane
{
    public struct Float_4
    {
        /// <summary>
        /// Backing storage for the four components; a new struct starts with all four at zero.
        /// </summary>
        private float _X, _Y, _Z, _W;

        public float X
        {
            get { return _X; }
            set { _X = value; }
        }

        public float Y
        {
            get { return _Y; }
            set { _Y = value; }
        }

        public float Z
        {
            get { return _Z; }
            set { _Z = value; }
        }

        public float W
        {
            get { return _W; }
            set { _W = value; }
        }

        /// <summary>
        /// Reads four consecutive elements starting at offset, so offset + 3 must be a valid index;
        /// with offset 4 it reads data[4] to data[7].
        /// </summary>
        public Float_4(float[] data, int offset)
        {
            _X = data[offset + 0];
            _Y = data[offset + 1];
            _Z = data[offset + 2];
            _W = data[offset + 3];
        }

        /// <summary>
        /// Uses only the first four elements and ignores any beyond; an array shorter than four
        /// throws.
        /// </summary>
        public Float_4(float[] data)
        {
            _X = data[0];
            _Y = data[1];
            _Z = data[2];
            _W = data[3];
        }

        public Float_4(float x, float y, float z, float w)
        {
            _X = x;
            _Y = y;
            _Z = z;
            _W = w;
        }

        /// <summary>
        /// Writes the same value into every component, so Float_4(2) is (2, 2, 2, 2).
        /// </summary>
        public Float_4(float value)
        {
            _X = _Y = _Z = _W = value;
        }

        public void Set(float x, float y, float z, float w)
        {
            _X = x;
            _Y = y;
            _Z = z;
            _W = w;
        }


        /// <summary>
        /// Maps 0 to X, 1 to Y, 2 to Z and 3 to W. Any other index reads as 0, and a write to it is
        /// ignored without an exception.
        /// </summary>
        public float this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return this._X;
                    case 1:
                        return this._Y;
                    case 2:
                        return this._Z;
                    case 3:
                        return this._W;
                    default:
                        return 0;
                }
            }

            set
            {
                switch (index)
                {
                    case 0:
                        this._X = value;
                        break;
                    case 1:
                        this._Y = value;
                        break;
                    case 2:
                        this._Z = value;
                        break;
                    case 3:
                        this._W = value;
                        break;
                }
            }
        }

        /// <summary>
        /// Marshals the bool return as a single byte for callers across the interop boundary.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Equals(Float_4 other)
        {
            return ((_X == other._X) && (_Y == other._Y) && (_Z == other._Z) && (_W == other._W));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object o)
        {
            // Only a boxed Float_4 can match; null or any other type gives false before the
            // unboxing cast runs.
            if ((o != null) && (this.GetType() == o.GetType()))
            {
                var other = (Float_4)o;
                return ((_X == other._X) && (_Y == other._Y) && (_Z == other._Z) && (_W == other._W));
            }
            return false;
        }

        /// <summary>
        /// Adds the components and truncates toward zero, so (1.5, 1.5, 0, 0) hashes to 3; vectors
        /// that compare equal component by component get the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return (int)(_X + _Y + _Z + _W);
        }

        /// <summary>
        /// Exact float comparison of all four components with no tolerance.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool op_Equality(Float_4 other)
        {
            if ((_X == other._X) && (_Y == other._Y) && (_Z == other._Z) && (_W == other._W))
                return true;
            else
                return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool op_Inequality(Float_4 other)
        {
            if ((_X == other._X) && (_Y == other._Y) && (_Z == other._Z) && (_W == other._W))
                return false;
            else
                return true;
        }

        public static Float_4 operator +(Float_4 a, Float_4 b)
        {
            Float_4 ret;
            ret._X = a._X + b._X;
            ret._Y = a._Y + b._Y;
            ret._Z = a._Z + b._Z;
            ret._W = a._W + b._W;
            return ret;
        }

        /// <summary>
        /// Returns a copy of the receiver unchanged.
        /// </summary>
        public Float_4 op_UnaryPlus()
        {
            return this;
        }

        public static Float_4 operator -(Float_4 a, Float_4 b)
        {
            Float_4 ret;
            ret._X = a._X - b._X;
            ret._Y = a._Y - b._Y;
            ret._Z = a._Z - b._Z;
            ret._W = a._W - b._W;
            return ret;
        }

        public Float_4 op_UnaryNegation()
        {
            Float_4 ret;
            ret._X = -_X;
            ret._Y = -_Y;
            ret._Z = -_Z;
            ret._W = -_W;
            return ret;
        }

        public Float_4 Abs()
        {
            Float_4 ret;
            ret._X = Math.Abs(_X);
            ret._Y = Math.Abs(_Y);
            ret._Z = Math.Abs(_Z);
            ret._W = Math.Abs(_W);
            return ret;
        }

        /// <summary>
        /// Takes the root of each component separately through Module1.sqrtf.
        /// </summary>
        public Float_4 Sqrt()
        {
            Float_4 ret;
            ret._X = Module1.sqrtf(_X);
            ret._Y = Module1.sqrtf(_Y);
            ret._Z = Module1.sqrtf(_Z);
            ret._W = Module1.sqrtf(_W);
            return ret;
        }

        public static Float_4 operator *(Float_4 a, float b)
        {
            Float_4 ret;
            ret._X = a._X * b;
            ret._Y = a._Y * b;
            ret._Z = a._Z * b;
            ret._W = a._W * b;
            return ret;
        }

        public static Float_4 operator *(float a, Float_4 b)
        {
            Float_4 ret;
            ret._X = b._X * a;
            ret._Y = b._Y * a;
            ret._Z = b._Z * a;
            ret._W = b._W * a;
            return ret;
        }

        /// <summary>
        /// Multiplies component by component and returns a vector; the scalar dot product comes
        /// from % or Dot.
        /// </summary>
        public static Float_4 operator *(Float_4 a, Float_4 b)
        {
            Float_4 ret;
            ret._X = b._X * a._X;
            ret._Y = b._Y * a._Y;
            ret._Z = b._Z * a._Z;
            ret._W = b._W * a._W;
            return ret;
        }

        /// <summary>
        /// Divides the scalar by each component, so 1 / (2, 4, 5, 10) gives (0.5, 0.25, 0.2, 0.1).
        /// </summary>
        public static Float_4 operator /(float a, Float_4 b)
        {
            Float_4 ret;
            ret._X = a / b._X;
            ret._Y = a / b._Y;
            ret._Z = a / b._Z;
            ret._W = a / b._W;
            return ret;
        }

        public static Float_4 operator /(Float_4 a, float b)
        {
            Float_4 ret;
            ret._X = a._X / b;
            ret._Y = a._Y / b;
            ret._Z = a._Z / b;
            ret._W = a._W / b;
            return ret;
        }

        public static Float_4 operator /(Float_4 a, Float_4 b)
        {
            Float_4 ret;
            ret._X = a._X / b._X;
            ret._Y = a._Y / b._Y;
            ret._Z = a._Z / b._Z;
            ret._W = a._W / b._W;
            return ret;
        }

        /// <summary>
        /// Returns the scalar dot product, not a component-wise remainder.
        /// </summary>
        public static float operator %(Float_4 a, Float_4 b)
        {
            return Float_4.Dot(a, b);
        }

        /// <summary>
        /// The lower bound is tested before the upper one. With Clamp(0, 1), the vector (-2, 0.5,
        /// 3, 1) becomes (0, 0.5, 1, 1).
        /// </summary>
        public Float_4 Clamp(float min, float max)
        {
            Float_4 ret;
            ret._X = (_X < min) ? min : (_X > max) ? max : _X;
            ret._Y = (_Y < min) ? min : (_Y > max) ? max : _Y;
            ret._Z = (_Z < min) ? min : (_Z > max) ? max : _Z;
            ret._W = (_W < min) ? min : (_W > max) ? max : _W;
            return ret;
        }

        /// <summary>
        /// a arrives as a copy, so the caller's variable keeps its value and only the returned
        /// vector holds the sum. The three methods below work the same way.
        /// </summary>
        public static Float_4 op_AdditionAssignment(Float_4 a, Float_4 b)
        {
            a._X += b._X;
            a._Y += b._Y;
            a._Z += b._Z;
            a._W += b._W;
            return a;
        }

        public static Float_4 op_SubtractionAssignment(Float_4 a, Float_4 b)
        {
            a._X -= b._X;
            a._Y -= b._Y;
            a._Z -= b._Z;
            a._W -= b._W;
            return a;
        }

        public static Float_4 op_MultiplicationAssignment(Float_4 a, float b)
        {
            a._X *= b;
            a._Y *= b;
            a._Z *= b;
            a._W *= b;
            return a;
        }

        public static Float_4 op_DivisionAssignment(Float_4 a, float b)
        {
            a._X /= b;
            a._Y /= b;
            a._Z /= b;
            a._W /= b;
            return a;
        }

        /// <summary>
        /// Sum of the four components; (1, 2, 3, 4) gives 10.
        /// </summary>
        public float ReduceAdd()
        {
            return (_X + _Y + _Z + _W);
        }

        /// <summary>
        /// Product of the four components; a single zero component makes the result zero.
        /// </summary>
        public float ReduceMul()
        {
            return (_X * _Y * _Z * _W);
        }

        /// <summary>
        /// Sum of pairwise products; (1, 2, 3, 4) dotted with (1, 1, 1, 1) gives 10.
        /// </summary>
        public static float Dot(Float_4 a, Float_4 b)
        {
            return a._X * b._X + a._Y * b._Y + a._Z * b._Z + a._W * b._W;
        }

        /// <summary>
        /// Dot product of the vector with itself, with no square root taken.
        /// </summary>
        public float LengthSquared
        {
            get { return (_X * _X) + (_Y * _Y) + (_Z * _Z) + (_W * _W); }
        }

        public float Length
        {
            get { return Module1.sqrtf(LengthSquared); }
        }

        /// <summary>
        /// Computes the reciprocal of the length in double, casts it to float, and scales every
        /// component by it. (3, 0, 4, 0) has length 5 and becomes (0.6, 0, 0.8, 0).
        /// </summary>
        public Float_4 Normalized()
        {
            return this * (float)(1.0 / Module1.sqrtf(LengthSquared));
        }

        public Float_4 ToRadians()
        {
            // The conversion factor is a compile-time constant; each component is scaled by it, so
            // 180 becomes roughly 3.14159.
            const float ToRadiansPerDegree = (float)(Math.PI / 180.0);

            return ToRadiansPerDegree * this;
        }


        public Float_4 ToDegrees()
        {
            // Inverse of ToRadians; roughly 3.14159 becomes 180.
            const float ToDegreesPerRadian = (float)(180.0 / Math.PI);

            return ToDegreesPerRadian * this;
        }

        /// <summary>
        /// Adds a fraction t of the difference to a: t = 0 gives a, t = 1 gives b, and values
        /// outside 0 to 1 extrapolate. For components 0 and 10, t = 0.25 gives 2.5.
        /// </summary>
        public static Float_4 Lerp(Float_4 a, Float_4 b, float t)
        {
            Float_4 diff = (b - a) * t;
            return a + diff;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsFinite(Float_4 a)
        {
            // Requires a nonzero result from Module1._finitef for all four components. Evaluation
            // short-circuits, so it stops at the first component that gives zero.
            return ((Module1._finitef(a._X) != 0) && (Module1._finitef(a._Y) != 0) &&
                (Module1._finitef(a._Z) != 0) && (Module1._finitef(a._W) != 0));
        }
    }
}
