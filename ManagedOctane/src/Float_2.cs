/*
 * Holds a pair of single-precision values and does componentwise arithmetic on them, mostly
 * through operators that build a fresh result from two operands or from an operand and a scalar.
 * The derived helpers reuse these operators: Normalized scales by the reciprocal of Length,
 * ToRadians and ToDegrees use scalar multiplication, Lerp combines subtraction, scaling and
 * addition, and % forwards to Dot. Square roots and finiteness tests go to Module1.
 */
using System;

namespace ManagedOctane
{
    public struct Float_2
    {
        private Single _X;
        private Single _Y;

        public Single X
        {
            get { return _X; }
            set { _X = value; }
        }

        public Single Y
        {
            get { return _Y; }
            set { _Y = value; }
        }

        /// <summary>
        /// Reads two consecutive elements starting at offset, so offset + 1 must lie inside the
        /// array or an IndexOutOfRangeException is raised.
        /// </summary>
        public Float_2(Single[] value, Int32 offset)
        {
            _X = value[offset];
            _Y = value[offset + 1];
        }

        public Float_2(Single[] value)
        {
            _X = value[0];
            _Y = value[1];
        }

        public Float_2(Single x, Single y)
        {
            _X = x;
            _Y = y;
        }

        public Float_2(Single value)
        {
            _X = value;
            _Y = value;
        }

        public void Set(Single x, Single y)
        {
            _X = x;
            _Y = y;
        }

        /// <summary>
        /// Index 0 is X and 1 is Y; the getter throws for any other index, while the setter leaves
        /// the vector unchanged and raises no exception.
        /// </summary>
        public Single this[Int32 index]
        {
            get
            {
                switch (index)
                {
                    case 0: return _X;
                    case 1: return _Y;
                    default: throw new IndexOutOfRangeException();
                }
            }
            set
            {
                switch (index)
                {
                    case 0: _X = value;
                        break;
                    case 1: _Y = value;
                        break;
                }
            }
        }

        public Boolean Equals(Float_2 other)
        {
            return _X == other._X && _Y == other._Y;
        }

        /// <summary>
        /// The runtime type check ensures o is a boxed Float_2 before unboxing, so null or another
        /// type gives false; exact float equality is used, so a component holding NaN never matches
        /// anything.
        /// </summary>
        public override bool Equals(object o)
        {
            if (o != null && !(this.GetType() != o.GetType()))
            {
                Float_2 other = (Float_2) o;
                return _X == other._X && _Y == other._Y;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Truncates the sum of the components to int, so equal vectors give equal hashes; for
            // example (1.5, 2.25) and (2.25, 1.5) both sum to 3.75 and hash to 3.
            return (int) (_Y + (double) _X);
        }

        public Boolean op_Equality(Float_2 other)
        {
            return _X == other._X && _Y == other._Y;
        }

        public Boolean op_Inequality(Float_2 other)
        {
            return _X != other._X || _Y != other._Y;
        }

        public static Float_2 operator +(Float_2 a, Float_2 b)
        {
            Float_2 result;
            result._X = a._X + b._X;
            result._Y = a._Y + b._Y;
            return result;
        }

        public Float_2 op_UnaryPlus()
        {
            return this;
        }

        public static Float_2 operator -(Float_2 a, Float_2 b)
        {
            Float_2 result;
            result._X = a._X - b._X;
            result._Y = a._Y - b._Y;
            return result;
        }

        public Float_2 op_UnaryNegation()
        {
            Float_2 result;
            result._X = -_X;
            result._Y = -_Y;
            return result;
        }

        public Float_2 Abs()
        {
            Float_2 result;
            result._X = Math.Abs(_X);
            result._Y = Math.Abs(_Y);
            return result;
        }

        public Float_2 Sqrt()
        {
            Float_2 result;
            result._X = Module1.sqrtf(_X);
            result._Y = Module1.sqrtf(_Y);
            return result;
        }

        public static Float_2 operator *(Float_2 a, Float_2 b)
        {
            Float_2 result;
            result._X = a._X * b._X;
            result._Y = a._Y * b._Y;
            return result;
        }

        public static Float_2 operator *(Single a, Float_2 b)
        {
            Float_2 result;
            result._X = b._X * a;
            result._Y = b._Y * a;
            return result;
        }

        public static Float_2 operator *(Float_2 a, Single b)
        {
            Float_2 result;
            result._X = a._X * b;
            result._Y = a._Y * b;
            return result;
        }

        /// <summary>
        /// Division by a zero component follows IEEE float rules and yields infinity or NaN rather
        /// than an exception.
        /// </summary>
        public static Float_2 operator /(Float_2 a, Float_2 b)
        {
            Float_2 result;
            result._X = a._X / b._X;
            result._Y = a._Y / b._Y;
            return result;
        }

        public static Float_2 operator /(Single a, Float_2 b)
        {
            Float_2 result;
            result._X = a / b._X;
            result._Y = a / b._Y;
            return result;
        }

        public static Float_2 operator /(Float_2 a, Single b)
        {
            Float_2 result;
            result._X = a._X / b;
            result._Y = a._Y / b;
            return result;
        }

        /// <summary>
        /// Returns the scalar dot product, for example (1, 2) % (3, 4) = 3 + 8 = 11.
        /// </summary>
        public static Single operator %(Float_2 a, Float_2 b)
        {
            return Dot(a, b);
        }

        public Float_2 Clamp(Single min, Single max)
        {
            Float_2 result;
            // A component below min becomes min, otherwise one above max becomes max; for example
            // (-1, 5).Clamp(0, 2) gives (0, 2), and NaN fails both tests and passes through
            // unchanged.
            result._X = this._X < min ? min : (this._X > max ? max : this._X);
            result._Y = this._Y < min ? min : (this._Y > max ? max : this._Y);
            return result;
        }

        /// <summary>
        /// a is a copy of the caller's value, so the caller's variable is unchanged and only the
        /// returned sum carries the result.
        /// </summary>
        public static Float_2 op_AdditionAssignment(Float_2 a, Float_2 b)
        {
            a._X = b._X + a._X;
            a._Y = b._Y + a._Y;
            return a;
        }

        public static Float_2 op_SubtractionAssignment(Float_2 a, Float_2 b)
        {
            a._X = a._X - b._X;
            a._Y = a._Y - b._Y;
            return a;
        }

        public static Float_2 op_MultiplicationAssignment(Float_2 a, Single b)
        {
            a._X = a._X * b;
            a._Y = a._Y * b;
            return a;
        }

        public static Float_2 op_DivisionAssignment(Float_2 a, Single b)
        {
            a._X = a._X / b;
            a._Y = a._Y / b;
            return a;
        }

        public Single ReduceAdd()
        {
            return _X + _Y;
        }

        public Single ReduceMul()
        {
            return _X * _Y;
        }

        public Single ReduceMin()
        {
            Single x = _X;
            Single y = _Y;
            // When either component is NaN the comparison is false and y is returned.
            return x < y ? x : y;
        }

        public Single ReduceMax()
        {
            Single x = _X;
            Single y = _Y;
            return x > y ? x : y;
        }

        public static Single Dot(Float_2 a, Float_2 b)
        {
            return a._X * b._X + a._Y * b._Y;
        }

        public Single LengthSquared
        {
            get { return _X * _X + _Y * _Y; }
        }

        public Single Length
        {
            get { return Module1.sqrtf(_X * _X + _Y * _Y); }
        }

        /// <summary>
        /// Scales by the reciprocal of Length computed in double, for example (3, 4) has length 5
        /// and becomes (0.6, 0.8); a zero Length gives an infinite reciprocal and NaN components.
        /// </summary>
        public Float_2 Normalized()
        {
            return this * (Single) (1.0 / Length);
        }

        public Float_2 ToRadians()
        {
            return 0.017453292f * this;
        }

        public Float_2 ToDegrees()
        {
            return 57.295776f * this;
        }

        public static Float_2 Lerp(Float_2 a, Float_2 b, Single t)
        {
            // Computes a + (b - a) * t with no clamping, so t outside 0..1 extrapolates; for
            // example a = (0, 10), b = (4, 20), t = 0.25 gives (1, 12.5).
            Float_2 f2 = (b - a) * t;
            return a + f2;
        }

        public static Boolean IsFinite(Float_2 a)
        {
            // True only when Module1._finitef returns nonzero for both components.
            return Module1._finitef(a._X) != 0 && Module1._finitef(a._Y) != 0;
        }
    }
}
