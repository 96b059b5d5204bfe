/*
 * Represents a 3x4 affine transform as three Float_4 rows whose X, Y and Z columns are the images
 * of the x, y and z axes and whose W column is the translation, with an implied bottom row of (0,
 * 0, 0, 1). Factory members build translation, scale, single-axis rotations and six-order Euler
 * rotations, and MakeTransformation chains scale, then rotation, then translation. The operators
 * compose and combine these matrices, and MultiplyP applies one to a point while MultiplyV applies
 * it to a direction. Translate, Scale, Transpose, SetCol and Invert change the struct in place,
 * and the first three also return the changed copy. The file also holds ApiTimeSpan, a begin/end
 * pair of floats with empty, union and ordering tests, and RenderPassExport, a settable pair of a
 * render pass id and an export name.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using Microsoft.Win32.SafeHandles;

namespace ManagedOctane
{
    public struct MatrixF
    {
        /// <summary>
        /// Rows 0, 1 and 2. The indexer, Col and the arithmetic all treat component 3 of a row as
        /// that row's translation term.
        /// </summary>
        private Float_4 m0;
        private Float_4 m1;
        private Float_4 m2;

        /// <summary>
        /// Ones on the diagonal and zero translation. MakeRotation also returns this for an order
        /// outside its six cases.
        /// </summary>
        public static MatrixF Identity
        {
            get
            {
                Float_4 row2;
                Float_4 row1;
                Float_4 row0;
                MatrixF result = default(MatrixF);
                row0 = (new Float_4(1.0f, 0.0f, 0.0f, 0.0f));
                result.m0 = (row0);
                row1 = (new Float_4(0.0f, 1.0f, 0.0f, 0.0f));
                result.m1 = (row1);
                row2 = (new Float_4(0.0f, 0.0f, 1.0f, 0.0f));
                result.m2 = (row2);
                return result;
            }
        }
        /// <summary>
        /// All twelve entries are zero. Invert() and Inverse() without arguments return this when
        /// the determinant is exactly zero.
        /// </summary>
        public static MatrixF Zero
        {
            get
            {
                return default(MatrixF);
            }
        }
        /// <summary>
        /// Each argument becomes a column, so xAxis fills component X of every row and origin fills
        /// W. Example: MultiplyV((1,0,0)) then returns xAxis and MultiplyP((0,0,0)) returns origin.
        /// </summary>
        public MatrixF(Float_3 xAxis, Float_3 yAxis, Float_3 zAxis, Float_3 origin)
        {
            Float_4 row2;
            Float_4 row1;
            Float_4 row0 = (new Float_4(xAxis.X, yAxis.X, zAxis.X, origin.X));
            m0 = (row0);
            row1 = (new Float_4(xAxis.Y, yAxis.Y, zAxis.Y, origin.Y));
            m1 = (row1);
            row2 = (new Float_4(xAxis.Z, yAxis.Z, zAxis.Z, origin.Z));
            m2 = (row2);
        }

        public MatrixF(Float_4 m0, Float_4 m1, Float_4 m2)
        {
            this.m0 = m0;
            this.m1 = m1;
            this.m2 = m2;
        }

        /// <summary>
        /// Reads twelve consecutive floats from data starting at offset, four per row in row order,
        /// so data[offset+3] is the x translation.
        /// </summary>
        public MatrixF(float[] data, int offset)
        {
            Float_4 row2;
            Float_4 row1;
            Float_4 row0 = (new Float_4(data, offset));
            m0 = (row0);
            row1 = (new Float_4(data, offset + 4));
            m1 = (row1);
            row2 = (new Float_4(data, offset + 8));
            m2 = (row2);
        }

        /// <summary>
        /// Same row-by-row layout as the offset overload, starting at index 0.
        /// </summary>
        public MatrixF(float[] data)
        {
            Float_4 row2;
            Float_4 row1;
            Float_4 row0 = (new Float_4(data));
            m0 = (row0);
            row1 = (new Float_4(data, 4));
            m1 = (row1);
            row2 = (new Float_4(data, 8));
            m2 = (row2);
        }
        /// <summary>
        /// Identity axes with the translation in W. Example: MultiplyP((0,0,0)) returns the
        /// translation itself.
        /// </summary>
        public static MatrixF MakeTranslation(Float_3 translation)
        {
            Float_4 row2;
            Float_4 row1;
            Float_4 row0;
            MatrixF result = default(MatrixF);
            row0 = (new Float_4(1.0f, 0.0f, 0.0f, translation.X));
            result.m0 = (row0);
            row1 = (new Float_4(0.0f, 1.0f, 0.0f, translation.Y));
            result.m1 = (row1);
            row2 = (new Float_4(0.0f, 0.0f, 1.0f, translation.Z));
            result.m2 = (row2);
            return result;
        }
        public static MatrixF MakeTranslation(float x, float y, float z)
        {
            Float_4 row2;
            Float_4 row1;
            Float_4 row0;
            MatrixF result = default(MatrixF);
            row0 = (new Float_4(1.0f, 0.0f, 0.0f, x));
            result.m0 = (row0);
            row1 = (new Float_4(0.0f, 1.0f, 0.0f, y));
            result.m1 = (row1);
            row2 = (new Float_4(0.0f, 0.0f, 1.0f, z));
            result.m2 = (row2);
            return result;
        }
        /// <summary>
        /// Puts the scale on the diagonal with zero translation. A zero component flattens that
        /// axis, which makes the determinant zero, so Inverse returns its fallback.
        /// </summary>
        public static MatrixF MakeScale(Float_3 scale)
        {
            Float_4 row2;
            Float_4 row1;
            Float_4 row0;
            MatrixF result = default(MatrixF);
            row0 = (new Float_4(scale.X, 0.0f, 0.0f, 0.0f));
            result.m0 = (row0);
            row1 = (new Float_4(0.0f, scale.Y, 0.0f, 0.0f));
            result.m1 = (row1);
            row2 = (new Float_4(0.0f, 0.0f, scale.Z, 0.0f));
            result.m2 = (row2);
            return result;
        }
        public static MatrixF MakeScale(float x, float y, float z)
        {
            Float_4 row2;
            Float_4 row1;
            Float_4 row0;
            MatrixF result = default(MatrixF);
            row0 = (new Float_4(x, 0.0f, 0.0f, 0.0f));
            result.m0 = (row0);
            row1 = (new Float_4(0.0f, y, 0.0f, 0.0f));
            result.m1 = (row1);
            row2 = (new Float_4(0.0f, 0.0f, z, 0.0f));
            result.m2 = (row2);
            return result;
        }
        /// <summary>
        /// Rotates about x by an angle in radians, as handed to sinf and cosf, leaving row 0
        /// untouched. A positive angle turns y toward z. Example: at an angle of π/2,
        /// MultiplyV((0,1,0)) gives (0,0,1).
        /// </summary>
        public static MatrixF MakeRotX(float angle)
        {
            float sin = Module1.sinf(angle);
            float cos = Module1.cosf(angle);
            Float_4 row2;
            Float_4 row1;
            Float_4 row0;
            MatrixF result = default(MatrixF);
            row0 = (new Float_4(1.0f, 0.0f, 0.0f, 0.0f));
            result.m0 = (row0);
            row1 = (new Float_4(0.0f, cos, -sin, 0.0f));
            result.m1 = (row1);
            row2 = (new Float_4(0.0f, sin, cos, 0.0f));
            result.m2 = (row2);
            return result;
        }
        /// <summary>
        /// A positive angle turns z toward x. Example: at π/2, MultiplyV((0,0,1)) gives (1,0,0).
        /// </summary>
        public static MatrixF MakeRotY(float angle)
        {
            float sin = Module1.sinf(angle);
            float cos = Module1.cosf(angle);
            Float_4 row2;
            Float_4 row1;
            Float_4 row0;
            MatrixF result = default(MatrixF);
            row0 = (new Float_4(cos, 0.0f, sin, 0.0f));
            result.m0 = (row0);
            row1 = (new Float_4(0.0f, 1.0f, 0.0f, 0.0f));
            result.m1 = (row1);
            row2 = (new Float_4(-sin, 0.0f, cos, 0.0f));
            result.m2 = (row2);
            return result;
        }
        /// <summary>
        /// A positive angle turns x toward y. Example: at π/2, MultiplyV((1,0,0)) gives (0,1,0).
        /// </summary>
        public static MatrixF MakeRotZ(float angle)
        {
            float sin = Module1.sinf(angle);
            float cos = Module1.cosf(angle);
            Float_4 row2;
            Float_4 row1;
            Float_4 row0;
            MatrixF result = default(MatrixF);
            row0 = (new Float_4(cos, -sin, 0.0f, 0.0f));
            result.m0 = (row0);
            row1 = (new Float_4(sin, cos, 0.0f, 0.0f));
            result.m1 = (row1);
            row2 = (new Float_4(0.0f, 0.0f, 1.0f, 0.0f));
            result.m2 = (row2);
            return result;
        }
        /// <summary>
        /// Each case writes out the product of the single-axis matrices in the order its letters
        /// give. For example, XYZ equals MakeRotX(angleX) * MakeRotY(angleY) * MakeRotZ(angleZ), so
        /// on a column vector the last letter acts first. The six sines and cosines are computed
        /// once up front, and products of two of them are carried in double before the cast to
        /// float.
        /// </summary>
        public static MatrixF MakeRotation(RotationOrder order, float angleX, float angleY, float angleZ)
        {
            float sinX = Module1.sinf(angleX);
            float cosX = Module1.cosf(angleX);
            float sinY = Module1.sinf(angleY);
            float cosY = Module1.cosf(angleY);
            float sinZ = Module1.sinf(angleZ);
            float cosZ = Module1.cosf(angleZ);
            switch (order)
            {
                case (RotationOrder.XYZ):
                    {
                        double sinYSinX;
                        double sinYCosX;
                        Float_4 row2;
                        Float_4 row1;
                        Float_4 row0;
                        MatrixF result = default(MatrixF);
                        // Row 0 equals the first row of MakeRotY * MakeRotZ, because the x
                        // rotation on the left leaves row 0 unchanged.
                        row0 = (new Float_4(cosZ * cosY, -cosY * sinZ, sinY, 0.0f));
                        result.m0 = (row0);
                        sinYSinX = (double)sinY * sinX;
                        row1 = (new Float_4((float)((double)sinZ * cosX + cosZ * sinYSinX), (float)((double)cosZ * cosX - sinZ * sinYSinX), -sinX * cosY, 0.0f));
                        result.m1 = (row1);
                        sinYCosX = (double)sinY * cosX;
                        row2 = (new Float_4((float)((double)sinZ * sinX - cosZ * sinYCosX), (float)((double)cosZ * sinX + sinZ * sinYCosX), cosY * cosX, 0.0f));
                        result.m2 = (row2);
                        return result;
                    }
                case (RotationOrder.XZY):
                    {
                        double sinYCosX;
                        double cosYSinX;
                        double cosYCosX;
                        double sinYSinX;
                        Float_4 row2;
                        Float_4 row1;
                        Float_4 row0;
                        MatrixF result = default(MatrixF);
                        row0 = (new Float_4(cosZ * cosY, -sinZ, cosZ * sinY, 0.0f));
                        result.m0 = (row0);
                        sinYCosX = (double)sinY * cosX;
                        cosYSinX = (double)cosY * sinX;
                        cosYCosX = (double)cosY * cosX;
                        sinYSinX = (double)sinY * sinX;
                        row1 = (new Float_4((float)(sinZ * cosYCosX + sinYSinX), cosZ * cosX, (float)(sinZ * sinYCosX - cosYSinX), 0.0f));
                        result.m1 = (row1);
                        row2 = (new Float_4((float)(sinZ * cosYSinX - sinYCosX), cosZ * sinX, (float)(sinZ * sinYSinX + cosYCosX), 0.0f));
                        result.m2 = (row2);
                        return result;
                    }
                case (RotationOrder.YXZ):
                    {
                        double sinYSinX;
                        double cosYSinX;
                        Float_4 row2;
                        Float_4 row1;
                        Float_4 row0;
                        MatrixF result = default(MatrixF);
                        sinYSinX = (double)sinY * sinX;
                        row0 = (new Float_4((float)((double)cosZ * cosY + sinZ * sinYSinX), (float)(cosZ * sinYSinX - (double)sinZ * cosY), sinY * cosX, 0.0f));
                        result.m0 = (row0);
                        row1 = (new Float_4(sinZ * cosX, cosZ * cosX, -sinX, 0.0f));
                        result.m1 = (row1);
                        cosYSinX = (double)cosY * sinX;
                        row2 = (new Float_4((float)(sinZ * cosYSinX - (double)cosZ * sinY), (float)((double)sinZ * sinY + cosZ * cosYSinX), cosY * cosX, 0.0f));
                        result.m2 = (row2);
                        return result;
                    }
                case (RotationOrder.YZX):
                    {
                        double cosYSinX;
                        double sinYCosX;
                        double sinYSinX;
                        double cosYCosX;
                        Float_4 row2;
                        Float_4 row1;
                        Float_4 row0;
                        MatrixF result = default(MatrixF);
                        cosYSinX = (double)cosY * sinX;
                        sinYCosX = (double)sinY * cosX;
                        sinYSinX = (double)sinY * sinX;
                        cosYCosX = (double)cosY * cosX;
                        row0 = (new Float_4(cosZ * cosY, (float)(sinYSinX - sinZ * cosYCosX), (float)(sinZ * cosYSinX + sinYCosX), 0.0f));
                        result.m0 = (row0);
                        row1 = (new Float_4(sinZ, cosZ * cosX, -sinX * cosZ, 0.0f));
                        result.m1 = (row1);
                        row2 = (new Float_4(-sinY * cosZ, (float)(sinZ * sinYCosX + cosYSinX), (float)(cosYCosX - sinZ * sinYSinX), 0.0f));
                        result.m2 = (row2);
                        return result;
                    }
                case (RotationOrder.ZXY):
                    {
                        float negCosX;
                        double cosYSinX;
                        double sinYSinX;
                        Float_4 row2;
                        Float_4 row1;
                        Float_4 row0;
                        MatrixF result = default(MatrixF);
                        cosYSinX = (double)cosY * sinX;
                        negCosX = -cosX;
                        sinYSinX = (double)sinY * sinX;
                        row0 = (new Float_4((float)((double)cosZ * cosY - sinZ * sinYSinX), negCosX * sinZ, (float)((double)cosZ * sinY + sinZ * cosYSinX), 0.0f));
                        result.m0 = (row0);
                        row1 = (new Float_4((float)((double)sinZ * cosY + cosZ * sinYSinX), cosZ * cosX, (float)((double)sinZ * sinY - cosZ * cosYSinX), 0.0f));
                        result.m1 = (row1);
                        row2 = (new Float_4(negCosX * sinY, sinX, cosY * cosX, 0.0f));
                        result.m2 = (row2);
                        return result;
                    }
                case (RotationOrder.ZYX):
                    {
                        double sinYCosX;
                        double sinYSinX;
                        Float_4 row2;
                        Float_4 row1;
                        Float_4 row0;
                        MatrixF result = default(MatrixF);
                        sinYCosX = (double)sinY * cosX;
                        sinYSinX = (double)sinY * sinX;
                        row0 = (new Float_4(cosZ * cosY, (float)(cosZ * sinYSinX - (double)sinZ * cosX), (float)((double)sinZ * sinX + cosZ * sinYCosX), 0.0f));
                        result.m0 = (row0);
                        row1 = (new Float_4(sinZ * cosY, (float)((double)cosZ * cosX + sinZ * sinYSinX), (float)(sinZ * sinYCosX - (double)cosZ * sinX), 0.0f));
                        result.m1 = (row1);
                        // Row 2 is the unchanged third row of MakeRotY * MakeRotX, because the z
                        // rotation on the left does not touch the z row.
                        row2 = (new Float_4(-sinY, cosY * sinX, cosY * cosX, 0.0f));
                        result.m2 = (row2);
                        return result;
                    }
            }
            // Any order value outside the six cases gives Identity, so no rotation is applied.
            return Identity;
        }
        public static MatrixF MakeRotation(RotationOrder order, Float_3 angles)
        {
            return MakeRotation(order, angles.X, angles.Y, angles.Z);
        }
        /// <summary>
        /// The z scale is fixed at 1, so z passes through unchanged. The product applies scale
        /// first, then the z rotation, and Translate then adds the translation to W. Example:
        /// rotationZ π/2, scale (2,1) and translation (5,0) send the point (1,0) to (2,0), then
        /// (0,2), then (5,2).
        /// </summary>
        public static MatrixF MakeTransformation(float rotationZ, Float_2 scale, Float_2 translation)
        {
            MatrixF scaleMatrix;
            Float_3 scale3;
            Float_3 translation3 = (new Float_3(translation.X, translation.Y, 0.0f));
            scale3 = (new Float_3(scale.X, scale.Y, 1.0f));
            scaleMatrix = MakeScale(scale3);
            return (MakeRotZ(rotationZ) * scaleMatrix).Translate(translation3);
        }
        /// <summary>
        /// Same order as the 2D form: scale, then rotation in the given order, then translation.
        /// </summary>
        public static MatrixF MakeTransformation(RotationOrder rotationOrder, Float_3 rotation, Float_3 scale, Float_3 translation)
        {
            MatrixF scaleMatrix = MakeScale(scale);
            MatrixF rotationScale;
            Float_3 angles = rotation;
            rotationScale = (MakeRotation(rotationOrder, angles.X, angles.Y, angles.Z) * scaleMatrix);
            return rotationScale.Translate(translation);
        }
        /// <summary>
        /// Out-of-range indices read back as an all-zero Float_4, and writes to them are ignored.
        /// </summary>
        public Float_4 this[int index]
        {
            get
            {
                switch (index)
                {
                    case (0):
                        return m0;
                    case (1):
                        return m1;
                    case (2):
                        return m2;
                }
                return default(Float_4);
            }
            set
            {
                switch (index)
                {
                    case (0):
                        m0 = value;
                        break;
                    case (1):
                        m1 = value;
                        break;
                    case (2):
                        m2 = value;
                        break;
                }
            }
        }
        /// <summary>
        /// Takes component colIx from each row. Columns 0 to 2 are the transformed axes.
        /// </summary>
        public Float_3 Col(uint colIx)
        {
            return new Float_3(m0[(int)(colIx)], m1[(int)(colIx)], m2[(int)(colIx)]);
        }
        /// <summary>
        /// Writes component colIx of each row in place, changing this matrix.
        /// </summary>
        public void SetCol(uint colIx, Float_3 value)
        {
            m0[(int)(colIx)] = value.X;
            m1[(int)(colIx)] = value.Y;
            m2[(int)(colIx)] = value.Z;
        }
        /// <summary>
        /// Both operators compare the three rows with Float_4 equality. == needs all three to
        /// match, while != is true if any one differs.
        /// </summary>
        public static bool operator ==(MatrixF left, MatrixF right)
        {
            return (left.m0.op_Equality(right.m0) && left.m1.op_Equality(right.m1)) && left.m2.op_Equality(right.m2);
        }
        public static bool operator !=(MatrixF left, MatrixF right)
        {
            return ((left.m0.op_Inequality(right.m0))
                        || (left.m1.op_Inequality(right.m1)))
                        || (left.m2.op_Inequality(right.m2));
        }
        /// <summary>
        /// Adds to the existing W entries rather than replacing them, rounding from double, so the
        /// shift happens after the linear part. It changes this matrix and returns the result.
        /// Example: MakeScale(2,2,2).Translate((1,0,0)) maps (1,0,0) to (3,0,0).
        /// </summary>
        public MatrixF Translate(Float_3 translation)
        {
            double oldW0 = m0.W;
            m0.W = (float)(translation.X + oldW0);
            double oldW1 = m1.W;
            m1.W = (float)(translation.Y + oldW1);
            double oldW2 = m2.W;
            m2.W = (float)(translation.Z + oldW2);
            return this;
        }
        /// <summary>
        /// Multiplies whole rows, W included, which equals MakeScale(scale) * this, so the scaling
        /// follows the existing transform and scales its translation too. Example:
        /// MakeTranslation(1,0,0).Scale((2,1,1)) moves the origin to (2,0,0).
        /// </summary>
        public MatrixF Scale(Float_3 scale)
        {
            m0 = Float_4.op_MultiplicationAssignment(m0, scale.X);
            m1 = Float_4.op_MultiplicationAssignment(m1, scale.Y);
            m2 = Float_4.op_MultiplicationAssignment(m2, scale.Z);
            return this;
        }
        /// <summary>
        /// Swaps the three off-diagonal pairs of the 3x3 part and clears the translation, in place.
        /// For a pure rotation the result is its inverse rotation.
        /// </summary>
        public MatrixF Transpose()
        {
            float a = m0.Y;
            m0.Y = m1.X;
            m1.X = a;
            a = m0.Z;
            m0.Z = m2.X;
            m2.X = a;
            a = m1.Z;
            m1.Z = m2.Y;
            m2.Y = a;
            m0.W = 0.0f;
            m1.W = 0.0f;
            m2.W = 0.0f;
            return this;
        }
        /// <summary>
        /// Builds a new transposed matrix with zero translation and leaves this one unchanged.
        /// </summary>
        public MatrixF Transposed
        {
            get
            {
                Float_4 row2;
                Float_4 row1;
                Float_4 row0;
                MatrixF result = default(MatrixF);
                row0 = (new Float_4(m0.X, m1.X, m2.X, 0.0f));
                result.m0 = (row0);
                row1 = (new Float_4(m0.Y, m1.Y, m2.Y, 0.0f));
                result.m1 = (row1);
                row2 = (new Float_4(m0.Z, m1.Z, m2.Z, 0.0f));
                result.m2 = (row2);
                return result;
            }
        }
        /// <summary>
        /// Takes the determinant as the triple product col0 · (col1 × col2) and compares it with
        /// the cube of the mean column length times 6.103515625e-05, so the test scales with the
        /// matrix. Example: Identity gives a determinant of 1 against about 6.1e-05, so it is not
        /// singular. A uniform scale of 0.01 gives 1e-06 against about 6.1e-11, also not singular.
        /// </summary>
        public bool IsSingular
        {
            get
            {
                Float_3 crossed;
                Float_3 lastColumn = Col(2);
                crossed = Float_3.Cross(Col(1), lastColumn);
                float determinant = Float_3.Dot(Col(0), crossed);
                Float_3 column0 = Col(0);
                Float_3 column1 = Col(1);
                Float_3 column2 = Col(2);
                float length0 = Module1.sqrtf(column0.LengthSquared);
                float length1 = Module1.sqrtf(column1.LengthSquared);
                float length2 = Module1.sqrtf(column2.LengthSquared);
                float mag = (float)((length2 + ((double)length1 + length0)) * 0.3333333432674408);
                double magSquaredBase = mag;
                float absDeterminant = Math.Abs(determinant);
                float threshold = (float)(magSquaredBase * magSquaredBase * mag * 6.103515625e-05);
                return absDeterminant <= threshold;
            }
        }
        /// <summary>
        /// Replaces this matrix with its inverse, or with fallbackValue when the determinant is
        /// exactly zero.
        /// </summary>
        public void Invert(MatrixF fallbackValue)
        {
            this = Inverse(fallbackValue);
        }
        /// <summary>
        /// When the determinant is zero, this matrix becomes all zeros.
        /// </summary>
        public void Invert()
        {
            this = Inverse(default(MatrixF));
        }
        /// <summary>
        /// The cofactors belong to the column 0 entries, and the determinant is the expansion along
        /// that column. Only an exact zero returns fallbackValue, so a nearly singular matrix
        /// yields very large entries. IsSingular is the tolerance-based test.
        /// </summary>
        public MatrixF Inverse(MatrixF fallbackValue)
        {
            Float_3 cofactors = new Float_3(
                (float)((double)m1[1] * m2[2] - (double)m2[1] * m1[2]),
                (float)((double)m0[2] * m2[1] - (double)m0[1] * m2[2]),
                (float)((double)m0[1] * m1[2] - (double)m1[1] * m0[2]));
            float determinant = (float)((double)cofactors[2] * m2[0] + ((double)cofactors[0] * m0[0] + (double)cofactors[1] * m1[0]));
            if (determinant == 0.0f)
            {
                return fallbackValue;
            }
            float invDeterminant = (float)(1.0 / determinant);
            MatrixF result = default(MatrixF);
            // The 3x3 part is the adjugate divided by the determinant. Each W entry is minus that
            // row dotted with the old translation, which undoes the translation. Example:
            // MakeTranslation(1,2,3) inverts to a translation of (-1,-2,-3).
            result.m0[0] = (float)((double)cofactors[0] * invDeterminant);
            result.m0[1] = (float)((double)cofactors[1] * invDeterminant);
            result.m0[2] = (float)((double)cofactors[2] * invDeterminant);
            result.m0[3] = (float)(-((double)result.m0[2] * m2[3] + ((double)result.m0[0] * m0[3] + (double)result.m0[1] * m1[3])));
            result.m1[0] = (float)(((double)m2[0] * m1[2] - (double)m1[0] * m2[2]) * invDeterminant);
            result.m1[1] = (float)(((double)m0[0] * m2[2] - (double)m0[2] * m2[0]) * invDeterminant);
            result.m1[2] = (float)(((double)m1[0] * m0[2] - (double)m0[0] * m1[2]) * invDeterminant);
            result.m1[3] = (float)(-((double)result.m1[2] * m2[3] + ((double)result.m1[0] * m0[3] + (double)result.m1[1] * m1[3])));
            result.m2[0] = (float)(((double)m1[0] * m2[1] - (double)m2[0] * m1[1]) * invDeterminant);
            result.m2[1] = (float)(((double)m0[1] * m2[0] - (double)m0[0] * m2[1]) * invDeterminant);
            result.m2[2] = (float)(((double)m0[0] * m1[1] - (double)m1[0] * m0[1]) * invDeterminant);
            result.m2[3] = (float)(-((double)result.m2[2] * m2[3] + ((double)result.m2[0] * m0[3] + (double)result.m2[1] * m1[3])));
            return result;
        }
        public MatrixF Inverse()
        {
            return Inverse(default(MatrixF));
        }
        /// <summary>
        /// Addition and subtraction work row by row, translation entries included.
        /// </summary>
        public static MatrixF operator +(MatrixF a, MatrixF b)
        {
            Float_4 row0;
            Float_4 row1;
            Float_4 row2;
            row2 = (a.m2) + (b.m2);
            row1 = (a.m1) + (b.m1);
            row0 = (a.m0) + (b.m0);
            return new MatrixF(row0, row1, row2);
        }
        [SpecialName]
        public MatrixF op_UnaryPlus()
        {
            return this;
        }
        public static MatrixF operator -(MatrixF a, MatrixF b)
        {
            Float_4 row0;
            Float_4 row1;
            Float_4 row2;
            row2 = (a.m2) - (b.m2);
            row1 = (a.m1) - (b.m1);
            row0 = (a.m0) - (b.m0);
            return new MatrixF(row0, row1, row2);
        }
        /// <summary>
        /// Negates every entry, translation included.
        /// </summary>
        [SpecialName]
        public MatrixF op_UnaryNegation()
        {
            Float_4 row2 = m2.op_UnaryNegation();
            Float_4 row1 = m1.op_UnaryNegation();
            Float_4 row0 = m0.op_UnaryNegation();
            return new MatrixF(row0, row1, row2);
        }
        /// <summary>
        /// Dots each row with b and passes b's W through unchanged, which matches the implied
        /// bottom row. With W of 1 this acts like MultiplyP, and with W of 0 like MultiplyV.
        /// </summary>
        public static Float_4 operator *(MatrixF a, Float_4 b)
        {
            float z = Float_4.Dot(a.m2, b);
            float y = Float_4.Dot(a.m1, b);
            float x = Float_4.Dot(a.m0, b);
            return new Float_4(x, y, z, b[3]);
        }
        /// <summary>
        /// Treats a as a row vector: the result is the rows weighted by a's X, Y and Z, plus
        /// (0,0,0,a.W) from the implied bottom row.
        /// </summary>
        public static Float_4 operator *(Float_4 a, MatrixF b)
        {
            Float_4 translationPart = (new Float_4(0.0f, 0.0f, 0.0f, a[3]));
            Float_4 part2 = a[2] * b.m2;
            Float_4 part1 = a[1] * b.m1;
            Float_4 part0 = a[0] * b.m0;
            return part0 + part1 + part2 + translationPart;
        }
        /// <summary>
        /// Each row of a goes through the row-vector product with b, giving the full affine product
        /// in which b acts first on a column vector. Example: translations by 1 and 2 in x combine
        /// to a row 0 of (1,0,0,3).
        /// </summary>
        public static MatrixF operator *(MatrixF a, MatrixF b)
        {
            Float_4 row0;
            Float_4 row1;
            Float_4 row2;
            row2 = (a.m2) * b;
            row1 = (a.m1) * b;
            row0 = (a.m0) * b;
            return new MatrixF(row0, row1, row2);
        }
        /// <summary>
        /// Scaling by a number affects all twelve entries, translation included.
        /// </summary>
        public static MatrixF operator *(MatrixF a, float b)
        {
            return b * a;
        }
        public static MatrixF operator *(float a, MatrixF b)
        {
            Float_4 row0;
            Float_4 row1;
            Float_4 row2;
            row2 = a * (b.m2);
            row1 = a * (b.m1);
            row0 = a * (b.m0);
            return new MatrixF(row0, row1, row2);
        }
        public static MatrixF operator /(MatrixF a, float b)
        {
            // Multiplies by the reciprocal computed in double. A divisor of zero makes that
            // reciprocal infinite.
            return (float)(1.0 / b) * a;
        }
        /// <summary>
        /// Applies the matrix to a point: the linear part plus the W translation, with the sums
        /// formed in double.
        /// </summary>
        public Float_3 MultiplyP(Float_3 b)
        {
            double sum2 = ((double)b.X * m2.X + (double)b.Y * m2.Y) + (double)b.Z * m2.Z;
            double sum1 = ((double)b.X * m1.X + (double)b.Y * m1.Y) + (double)b.Z * m1.Z;
            double sum0 = ((double)b.X * m0.X + (double)b.Y * m0.Y) + (double)b.Z * m0.Z;
            return new Float_3((float)(m0.W + sum0), (float)(m1.W + sum1), (float)(m2.W + sum2));
        }
        /// <summary>
        /// Uses only the first two components of rows 0 and 1 plus their W entries. Row 2 and the z
        /// column play no part.
        /// </summary>
        public Float_2 MultiplyP(Float_2 b)
        {
            double sum1 = (double)b.X * m1.X + (double)b.Y * m1.Y;
            double sum0 = (double)b.X * m0.X + (double)b.Y * m0.Y;
            return new Float_2((float)(m0.W + sum0), (float)(m1.W + sum1));
        }
        /// <summary>
        /// Applies the matrix to a direction: the linear part only, with no translation added.
        /// </summary>
        public Float_3 MultiplyV(Float_3 b)
        {
            double sum2 = ((double)b.X * m2.X + (double)b.Y * m2.Y) + (double)b.Z * m2.Z;
            double sum1 = ((double)b.X * m1.X + (double)b.Y * m1.Y) + (double)b.Z * m1.Z;
            double sum0 = ((double)b.X * m0.X + (double)b.Y * m0.Y) + (double)b.Z * m0.Z;
            return new Float_3((float)sum0, (float)sum1, (float)sum2);
        }
        /// <summary>
        /// These compound-assignment methods change their own copy of a and return it, so the
        /// caller's matrix changes only if it stores the result.
        /// </summary>
        [SpecialName]
        public static MatrixF op_AdditionAssignment(MatrixF a, MatrixF b)
        {
            a.m0 = Float_4.op_AdditionAssignment(a.m0, b.m0);
            a.m1 = Float_4.op_AdditionAssignment(a.m1, b.m1);
            a.m2 = Float_4.op_AdditionAssignment(a.m2, b.m2);
            return a;
        }
        [SpecialName]
        public static MatrixF op_SubtractionAssignment(MatrixF a, MatrixF b)
        {
            a.m0 = Float_4.op_SubtractionAssignment(a.m0, b.m0);
            a.m1 = Float_4.op_SubtractionAssignment(a.m1, b.m1);
            a.m2 = Float_4.op_SubtractionAssignment(a.m2, b.m2);
            return a;
        }
        [SpecialName]
        public static MatrixF op_MultiplicationAssignment(MatrixF a, float b)
        {
            a.m0 = Float_4.op_MultiplicationAssignment(a.m0, b);
            a.m1 = Float_4.op_MultiplicationAssignment(a.m1, b);
            a.m2 = Float_4.op_MultiplicationAssignment(a.m2, b);
            return a;
        }
        [SpecialName]
        public static MatrixF op_DivisionAssignment(MatrixF a, float b)
        {
            // Division goes through multiplication by the reciprocal, as the / operator does.
            return op_MultiplicationAssignment(a, (float)(1.0 / b));
        }
        /// <summary>
        /// Interpolates each entry as a + (b - a) * t, so t of 0 gives a and t of 1 gives b.
        /// Entries move independently, so a blend of two rotations need not be a rotation. Example:
        /// halfway between Identity and MakeRotZ(π), the upper-left 2x2 block is near zero.
        /// </summary>
        public static MatrixF Lerp(MatrixF a, MatrixF b, float t)
        {
            Float_4 interpolatedM2 = (a.m2 + ((b.m2) - (a.m2)) * t);
            Float_4 interpolatedM1 = (a.m1 + ((b.m1) - (a.m1)) * t);
            Float_4 interpolatedM0 = (a.m0 + ((b.m0) - (a.m0)) * t);
            return new MatrixF(interpolatedM0, interpolatedM1, interpolatedM2);
        }
        /// <summary>
        /// Normalizes z, builds y from z and x, and then builds x from y and z. The order of each
        /// cross product follows isRightHanded. The return value is true when the rebuilt y points
        /// against the y that was passed in, tested by a negative dot product.
        /// </summary>
        private static bool OrthoNormalize(Float_3 x, Float_3 y, Float_3 z, bool isRightHanded)
        {
            Float_3 yOld = y;
            Float_3 zNew = z.Normalized();
            z = zNew;
            if (isRightHanded)
            {
                Float_3 yCross = Float_3.Cross(zNew, x);
                Float_3 yNew = yCross.Normalized();
                y = yNew;
                Float_3 xCross = Float_3.Cross(yNew, z);
                x = xCross.Normalized();
            }
            else
            {
                Float_3 yCross = Float_3.Cross(x, zNew);
                Float_3 yNew = yCross.Normalized();
                y = yNew;
                Float_3 xCross = Float_3.Cross(z, yNew);
                x = xCross.Normalized();
            }
            return Float_3.Dot(y, yOld) < 0.0f;
        }
        /// <summary>
        /// B is asin(sinB), which lies in [-π/2, π/2]. A and C come from atan2 and are then moved
        /// into the range [0, 2π).
        /// </summary>
        private unsafe static void CalcRotation(float sinB, float sinA, float cosA, float sinC, float cosC, float sinAC, float cosAC, float* angleA, float* angleB, float* angleC)
        {
            *angleB = Module1.asinf(sinB);
            // When |sinB| is above 0.999, A and C can no longer be told apart. A then takes the
            // combined angle from sinAC and cosAC, and C is set to 0.
            if ((float)Math.Abs(sinB) > 0.999f)
            {
                *angleA = Module1.atan2f(sinAC, cosAC);
                *angleC = 0.0f;
            }
            else
            {
                *angleA = Module1.atan2f(sinA, cosA);
                *angleC = Module1.atan2f(sinC, cosC);
            }
            float valueA = *angleA;
            // Adding 2π to a negative result keeps A and C non-negative. Example: an atan2 result
            // of -π/2 becomes 3π/2.
            if (valueA < 0.0f)
            {
                *angleA = valueA + 6.2831855f;
            }
            float valueC = *angleC;
            if (valueC < 0.0f)
            {
                *angleC = valueC + 6.2831855f;
            }
        }
    }

    /// <summary>
    /// A time interval held as a begin and end pair of floats. Nothing here forces begin to be less
    /// than or equal to end.
    /// </summary>
    public struct ApiTimeSpan
    {
        private float _begin;
        private float _end;

        public ApiTimeSpan(float begin, float end)
        {
            _begin = begin;
            _end = end;
        }

        internal ApiTimeSpan(Octane.TimeSpanT timeSpan) : this()
        {
        }

        public float Begin
        {
            get
            {
                return _begin;
            }
            set
            {
                _begin = value;
            }
        }

        public float End
        {
            get
            {
                return _end;
            }
            set
            {
                _end = value;
            }
        }

        [SpecialName]
        public bool op_Equality(ApiTimeSpan other)
        {
            int result;
            if ((_begin == other._begin) && (_end == other._end))
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return (result != 0);
        }

        [SpecialName]
        public bool op_Inequality(ApiTimeSpan other)
        {
            int result;
            if ((_begin == other._begin) && (_end == other._end))
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            return (result != 0);
        }

        /// <summary>
        /// Computed in double before rounding. The result is negative when end comes before begin.
        /// </summary>
        public float Length()
        {
            return (float)((double)_end - _begin);
        }

        /// <summary>
        /// A span counts as empty when end is less than or equal to begin, so a zero-length span is
        /// empty.
        /// </summary>
        public bool Empty()
        {
            int result;
            if (_end <= _begin)
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return (result != 0);
        }

        /// <summary>
        /// Moves both ends by the same offset, which leaves the length unchanged apart from float
        /// rounding.
        /// </summary>
        public void Shift(float offset)
        {
            _begin = (float)((double)_begin + offset);
            _end = (float)((double)_end + offset);
        }

        /// <summary>
        /// An empty span is ignored and the other is returned as is. Otherwise the result runs from
        /// the smaller begin to the larger end, covering any gap. Example: (0,1) and (3,4) give
        /// (0,4).
        /// </summary>
        public static ApiTimeSpan GetUnion(ApiTimeSpan a, ApiTimeSpan b)
        {
            if (a.Empty())
            {
                return b;
            }
            if (b.Empty())
            {
                return a;
            }
            ApiTimeSpan union;
            float end = Math.Max(a._end, b._end);
            float begin = Math.Min(a._begin, b._begin);
            union._begin = begin;
            union._end = end;
            return union;
        }

        /// <summary>
        /// Needs a strict gap, so a span whose end equals the other's begin does not count as
        /// before it.
        /// </summary>
        public static bool Before(ApiTimeSpan a, ApiTimeSpan b)
        {
            int result;
            if (a._end < b._begin)
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return (result != 0);
        }

        /// <summary>
        /// Works only on its two arguments and returns false only when one ends strictly before the
        /// other begins. Touching spans overlap, and empty spans are not excluded.
        /// </summary>
        public bool Overlaps(ApiTimeSpan a, ApiTimeSpan b)
        {
            if (a._end < b._begin)
            {
                return false;
            }
            if (b._end < a._begin)
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// A plain settable pair of a render pass id and an export name. The name is null until it is
    /// set.
    /// </summary>
    public class RenderPassExport
    {
        private RenderPassId _renderPassId;
        private string _exportName;

        public RenderPassExport()
        {
        }

        public RenderPassId RenderPassId
        {
            get
            {
                return _renderPassId;
            }
            set
            {
                this._renderPassId = value;
            }
        }

        public string ExportName
        {
            get
            {
                return _exportName;
            }
            set
            {
                this._exportName = value;
            }
        }
    }
}
