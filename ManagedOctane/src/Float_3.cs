/*
 * Holds a three-component single-precision vector and supplies the arithmetic on it:
 * component-wise add, subtract, multiply and divide with scalars or other vectors, dot and cross
 * products, length, normalization, clamping, interpolation and rotations. The arithmetic members
 * return new values and leave their operands unchanged. Only Set, the property setters and the
 * indexer setter change a vector in place. Square roots, sines, cosines and the finiteness test
 * come from calls into Module1, so Sqrt, Length, Normalized, the rotations and IsFinite depend on
 * it. Equality is exact per component, while AlmostEqual applies a relative tolerance.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ManagedOctane
{
    public struct Float_3
    {
        private float _X;
        public float X { get { return _X; } set { _X = value; } }
        private float _Y;
        public float Y { get { return _Y; } set { _Y = value; } }
        private float _Z;
        public float Z { get { return _Z; } set { _Z = value; } }

        //Constructors
        public Float_3(float[] data, int offset)
        {
            _X = data[offset];
            _Y = data[offset + 1];
            _Z = data[offset + 2];
        }
        public Float_3(float[] data)
        {
            _X = data[0];
            _Y = data[1];
            _Z = data[2];
        }
        public Float_3(float x, float y, float z)
        {
            _X = x;
            _Y = y;
            _Z = z;
        }
        public Float_3(float value)
        {
            _X = value;
            _Y = value;
            _Z = value;
        }
        public void Set(float x, float y, float z)
        {
            _X = x;
            _Y = y;
            _Z = z;
        }

        //indexer overload
        public float this[int index]
        {
            get
            {
                if (index == 0) return _X;
                if (index == 1) return _Y;
                if (index == 2) return _Z;

                return 0;
            }
            set
            {
                switch (index)
                {
                    case 0:
                        _X = value;
                        break;
                    case 1:
                        _Y = value;
                        break;
                    case 2:
                        _Z = value;
                        break;
                }
            }
        }

        //Comparison Operators
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public bool Equals(Float_3 other)
        {
            return _X == other._X && _Y == other._Y && _Z == other._Z;
        }

        /// <summary>
        /// Only a boxed Float_3 can compare equal; null or any other type returns false before the
        /// cast, so the unboxing cast cannot fail.
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public override bool Equals(Object o)
        {
            if (o == null || this.GetType() != o.GetType())
            {
                return false;
            }

            Float_3 b = (Float_3)o;

            return _X == b._X && _Y == b._Y && _Z == b._Z;
        }

        /// <summary>
        /// Truncates the component sum toward zero, so (1.2, 2.3, 0.4) sums to 3.9 and hashes to 3.
        /// Vectors that are equal under Equals always have equal sums and therefore equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            return (int)(_Y + _Z + _X); //might be problematic
        }

        /// <summary>
        /// Compares exactly per component, the same way as Equals(Float_3). The MarshalAs attribute
        /// makes the result marshal as a one-byte bool when it crosses to unmanaged code.
        /// </summary>
        [SpecialName]
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        //-> operator function
        public bool op_Equality(Float_3 other)
        {
            return _X == other._X && _Y == other._Y && _Z == other._Z;
        }

        [SpecialName]
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        //-> operator function
        public bool op_Inequality(Float_3 other)
        {
            return !(_X == other._X && _Y == other._Y && _Z == other._Z);
        }

        //basic Operators
        public static Float_3 operator +(Float_3 a, Float_3 b)
        {
            Float_3 c;
            c._X = a._X + b._X;
            c._Y = a._Y + b._Y;
            c._Z = a._Z + b._Z;

            return c;
        }

        [SpecialName]
        public Float_3 op_UnaryPlus()
        {
            return this;
        }

        public static Float_3 operator -(Float_3 a, Float_3 b)
        {
            Float_3 c;
            c._X = a._X - b._X;
            c._Y = a._Y - b._Y;
            c._Z = a._Z - b._Z;

            return c;
        }

        //-> operator function
        [SpecialName]
        public Float_3 op_UnaryNegation()
        {
            Float_3 c;
            c._X = -_X;
            c._Y = -_Y;
            c._Z = -_Z;

            return c;
        }

        //for the Inputs Float_3 and float only the you only need the function not the operator
        public Float_3 Abs()
        {
            Float_3 c;
            c._X = Math.Abs(_X);
            c._Y = Math.Abs(_Y);
            c._Z = Math.Abs(_Z);

            return c;
        }

        public Float_3 Sqrt()
        {
            Float_3 c;
            c._X = Module1.sqrtf(_X);
            c._Y = Module1.sqrtf(_Y);
            c._Z = Module1.sqrtf(_Z);

            return c;
        }

        //Arithmetic Operators
        public static Float_3 operator *(Float_3 a, float b)
        {
            Float_3 c;
            c._X = a._X * b;
            c._Y = a._Y * b;
            c._Z = a._Z * b;

            return c;
        }

        public static Float_3 operator *(float a, Float_3 b)
        {
            Float_3 c;
            c._X = a * b._X;
            c._Y = a * b._Y;
            c._Z = a * b._Z;

            return c;
        }

        public static Float_3 operator *(Float_3 a, Float_3 b)
        {
            Float_3 c;
            c._X = a._X * b._X;
            c._Y = a._Y * b._Y;
            c._Z = a._Z * b._Z;

            return c;
        }

        public static Float_3 operator /(float a, Float_3 b)
        {
            Float_3 c;
            c._X = a / b._X;
            c._Y = a / b._Y;
            c._Z = a / b._Z;

            return c;
        }

        public static Float_3 operator /(Float_3 a, float b)
        {
            Float_3 c;
            c._X = a._X / b;
            c._Y = a._Y / b;
            c._Z = a._Z / b;

            return c;
        }

        public static Float_3 operator /(Float_3 a, Float_3 b)
        {
            Float_3 c;
            c._X = a._X / b._X;
            c._Y = a._Y / b._Y;
            c._Z = a._Z / b._Z;

            return c;
        }

        /// <summary>
        /// Maps % to the dot product and ^ to the cross product, so a % b returns a float while a ^
        /// b returns a vector.
        /// </summary>
        public static float operator %(Float_3 a, Float_3 b)
        {
            return Dot(a, b);
        }
        public static Float_3 operator ^(Float_3 a, Float_3 b)
        {
            return Cross(a, b);
        }

        /// <summary>
        /// Limits each component to [min, max] independently; with min 0 and max 1, (1.5, -0.2,
        /// 0.3) becomes (1, 0, 0.3). A NaN component fails both comparisons and passes through
        /// unchanged, and if min exceeds max, values below min still come out as min.
        /// </summary>
        public Float_3 Clamp(float min, float max)
        {
            Float_3 r;
            r._X = _X < min ? min : (_X > max ? max : _X);
            r._Y = _Y < min ? min : (_Y > max ? max : _Y);
            r._Z = _Z < min ? min : (_Z > max ? max : _Z);
            return r;
        }
        /// <summary>
        /// The tolerance for each component is epsilon times that component's magnitude in this
        /// vector, not in b. With X = 100 and epsilon 0.01, b.X may differ by up to 1. A zero
        /// component in this vector demands an exact match, so a.AlmostEqual(b) and
        /// b.AlmostEqual(a) can disagree.
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public bool AlmostEqual(Float_3 b, float epsilon)
        {
            if (Math.Abs(this._X - b._X) > Math.Abs(_X) * epsilon)
            {
                return false;
            }
            if (Math.Abs(this._Y - b._Y) > Math.Abs(_Y) * epsilon)
            {
                return false;
            }
            if (Math.Abs(this._Z - b._Z) > Math.Abs(_Z) * epsilon)
            {
                return false;
            }
            return true;
        }

        //Advanced Arithmetic
        [SpecialName]
        public static Float_3 op_AdditionAssignment(Float_3 a, Float_3 b)
        {
            a._X += b._X;
            a._Y += b._Y;
            a._Z += b._Z;

            return a;
        }

        [SpecialName]
        public static Float_3 op_SubtractionAssignment(Float_3 a, Float_3 b)
        {
            a._X -= b._X;
            a._Y -= b._Y;
            a._Z -= b._Z;

            return a;
        }

        [SpecialName]
        public static Float_3 op_MultiplicationAssignment(Float_3 a, float b)
        {
            a._X *= b;
            a._Y *= b;
            a._Z *= b;

            return a;
        }

        [SpecialName]
        public static Float_3 op_DivisionAssignment(Float_3 a, float b)
        {
            a._X /= b;
            a._Y /= b;
            a._Z /= b;

            return a;
        }

        //Advanced Arithmetic
        public float ReduceAdd()
        {
            return _Y + _X + _Z;
        }

        public float ReduceMul()
        {
            return _Y * _X * _Z;
        }

        /// <summary>
        /// Sums the component products: (1,2,3) with (4,5,6) gives 4 + 10 + 18 = 32.
        /// </summary>
        public static float Dot(Float_3 a, Float_3 b)
        {
            return b._Y * a._Y
                 + b._X * a._X
                 + b._Z * a._Z;
        }

        /// <summary>
        /// Computes a × b in right-handed order, so Cross((1,0,0), (0,1,0)) yields X = 0, Y = 0, Z
        /// = 1·1 − 0·0 = 1, giving (0,0,1). Swapping the arguments negates the result.
        /// </summary>
        public static Float_3 Cross(Float_3 a, Float_3 b)
        {
            Float_3 r = new Float_3();
            r.X = b._Z * a._Y - b._Y * a._Z;
            r.Y = b._X * a._Z - b._Z * a._X;
            r.Z = b._Y * a._X - b._X * a._Y;
            return r;
        }

        public float LengthSquared
        {
            get
            {
                return _Y * _Y + _X * _X + _Z * _Z;
            }
        }

        public float Length
        {
            get
            {
                float lengthSquared = LengthSquared;
                return Module1.sqrtf(lengthSquared);
            }
        }

        /// <summary>
        /// Scales by the reciprocal of the length computed in double, so the result has length 1
        /// only when the length is nonzero.
        /// </summary>
        public Float_3 Normalized()
        {
            float lengthSquared = LengthSquared;
            float length = Module1.sqrtf(lengthSquared);
            return this * (float)(1.0d / length);
        }

        /// <summary>
        /// Uses the standard right-handed rotation about the X axis; with cosTheta 0 and sinTheta
        /// 1, (0,1,0) maps to (0,0,1). X is copied through unchanged.
        /// </summary>
        public Float_3 RotateX(float radians)
        {
            float cosTheta = Module1.cosf(radians);
            float sinTheta = Module1.sinf(radians);

            Float_3 r;
            r._X = _X;
            r._Y = _Y * cosTheta - _Z * sinTheta;
            r._Z = _Y * sinTheta + _Z * cosTheta;
            return r;
        }

        /// <summary>
        /// Uses rotation about Y, where a positive angle carries Z toward X; with cosTheta 0 and
        /// sinTheta 1, (0,0,1) maps to (1,0,0).
        /// </summary>
        public Float_3 RotateY(float radians)
        {
            float cosTheta = Module1.cosf(radians);
            float sinTheta = Module1.sinf(radians);

            Float_3 r;
            r._X = _Z * sinTheta + _X * cosTheta;
            r._Y = _Y;
            r._Z = _Z * cosTheta - _X * sinTheta;
            return r;
        }

        /// <summary>
        /// Uses rotation about Z, where a positive angle carries X toward Y; with cosTheta 0 and
        /// sinTheta 1, (1,0,0) maps to (0,1,0).
        /// </summary>
        public Float_3 RotateZ(float radians)
        {
            float cosTheta = Module1.cosf(radians);
            float sinTheta = Module1.sinf(radians);

            Float_3 r;
            r._X = _X * cosTheta - _Y * sinTheta;
            r._Y = _X * sinTheta + _Y * cosTheta;
            r._Z = _Z;
            return r;
        }

        /// <summary>
        /// Builds the result from three terms of Rodrigues' rotation formula: the component along
        /// the axis scaled by 1 − cos, the cross product scaled by sin, and this vector scaled by
        /// cos. The axis is not normalized here, so it must already have length 1 for the result to
        /// be a pure rotation.
        /// </summary>
        public Float_3 Rotate(Float_3 axis, float radians)
        {
            float cosTheta = Module1.cosf(radians);
            float sinTheta = Module1.sinf(radians);
            Float_3 r;

            r = axis * Dot(axis, this) * (float)(1.0d - cosTheta);
            Float_3 r2 = Cross(axis, this) * sinTheta;
            r = this * cosTheta + r2 + r;

            return r;
        }

        /// <summary>
        /// Multiplies every component by the degrees-to-radians factor pi/180; ToDegrees applies
        /// the inverse factor.
        /// </summary>
        public Float_3 ToRadians()
        {
            return (0.01745329252f) * this;
        }

        public Float_3 ToDegrees()
        {
            return (57.2957795131f) * this;
        }
        /// <summary>
        /// Returns a + (b − a)·t without clamping t. With a = (0,0,0), b = (10,20,30) and t = 0.5
        /// it gives (5,10,15), and values of t outside [0, 1] extrapolate past the endpoints.
        /// </summary>
        public static Float_3 Lerp(Float_3 a, Float_3 b, float t)
        {
            Float_3 r = (b - a) * t;
            return a + r;
        }
        /// <summary>
        /// Returns true only when Module1._finitef returns nonzero for all three components; the
        /// first zero result stops the check.
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public static bool IsFinite(Float_3 a)
        {
            return Module1._finitef(a._X) != 0 && Module1._finitef(a._Y) != 0 && Module1._finitef(a._Z) != 0;
        }
    }
}
