/*
 * Represents a vector of complex numbers of any length, stored as an array of CSCComplex, with
 * text parsing, formatting and arithmetic. It can be built from a dimension filled with zeros, an
 * existing array, a real vector or a serialized string. When the string cannot be parsed, an error
 * goes to CSCConsole and a three-element zero vector is used instead. Binary operations with
 * mismatched sizes, and division by zero, return null (0.0 for the scalar product) rather than
 * throwing, so callers must check the result. Accessors split the vector into real vectors of one
 * component each.
 */
using System;
using System.Text;

namespace CSCRuntime
{
    public class CSCComplexVector
    {
        /// <summary>
        /// Starts as three elements; every constructor replaces or fills this array.
        /// </summary>
        private CSCComplex[] _values = new CSCComplex[3];
        public CSCComplexVector()
        {
            this.CreateDefault();
        }
        /// <summary>
        /// Every element starts as CSCComplex._0; a dimension of 0 gives an empty vector.
        /// </summary>
        public CSCComplexVector(int dimensions)
        {
            _values = new CSCComplex[dimensions];
            for (int cc = 0; cc < Dimensions; cc++)
            {
                _values[cc] = CSCComplex._0;
            }
        }
        /// <summary>
        /// Keeps the caller's array itself, so later writes to that array show in this vector and
        /// the other way round.
        /// </summary>
        public CSCComplexVector(CSCComplex[] vals)
        {
            _values = vals;
        }
        /// <summary>
        /// Each real component becomes a complex number through the CSCComplex(double) constructor.
        /// </summary>
        public CSCComplexVector(CSCRealVector v)
        {
            _values = new CSCComplex[v.Dimensions];
            for (int cc = 0; cc < Dimensions; cc++)
            {
                _values[cc] = new CSCComplex(v[cc]);
            }
        }
        /// <summary>
        /// ToComplexArray may return null or throw. Both cases log the same error and fall back to
        /// the three-zero default, so the vector always ends up with an array.
        /// </summary>
        public CSCComplexVector(string serialization)
        {
            try
            {
                _values = CSCTypeMethods.ToComplexArray(serialization);
                if (_values == null)
                {
                    CSCConsole.Error("CSCComplexVector::CSCComplexVector(string serialization)",
                        "Parse error in serialization, please check the syntax");
                    this.CreateDefault();
                }
            }
            catch (Exception)
            {
                CSCConsole.Error("CSCComplexVector::CSCComplexVector(string serialization)",
                    "Parse error in serialization, please check the syntax");
                this.CreateDefault();
            }
        }
        /// <summary>
        /// Works like the one-argument parser, but the error text names the object being parsed.
        /// </summary>
        public CSCComplexVector(string serialization, string name)
        {
            try
            {
                _values = CSCTypeMethods.ToComplexArray(serialization);
                if (_values == null)
                {
                    CSCConsole.Error("CSCComplexVector::CSCComplexVector(string serialization)",
                        "Parse error in serialization of object: " + name + ", please check the syntax");
                    this.CreateDefault();
                }
            }
            catch (Exception)
            {
                CSCConsole.Error("CSCComplexVector::CSCComplexVector(string serialization)",
                    "Parse error in serialization of object: " + name + ", please check the syntax");
                this.CreateDefault();
            }
        }
        /// <summary>
        /// Joins each element's Serialize output with ", " and trims commas and spaces from both
        /// ends, so two elements give "a, b".
        /// </summary>
        public string Serialize()
        {
            StringBuilder sb = new StringBuilder();
            foreach (CSCComplex z in _values)
            {
                sb.Append(z.Serialize() + ", ");
            }
            return (sb.ToString().Trim(new char[] { ',', ' ' }));
        }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (CSCComplex z in _values)
            {
                sb.Append(z.ToString() + ", ");
            }
            return (sb.ToString().Trim(new char[] { ',', ' ' }));
        }
        /// <summary>
        /// Uses TrimEnd, so only trailing commas and spaces are removed.
        /// </summary>
        public string ToFormatString(string format)
        {
            StringBuilder sb = new StringBuilder();
            foreach (CSCComplex z in _values)
            {
                sb.Append(z.ToFormatString(format) + ", ");
            }
            return (sb.ToString().TrimEnd(new char[] { ',', ' ' }));
        }
        public int Dimensions
        {
            get { return _values.Length; }
        }
        /// <summary>
        /// Square root of the sum of the R2 values of all Dimensions elements.
        /// </summary>
        public double Length
        {
            get
            {
                double res = 0.0;
                for (int cc = 0; cc < this.Dimensions; cc++) res += _values[cc].R2;
                return Math.Sqrt(res);
            }
        }
        public CSCComplex this[int index]
        {
            get { return _values[index]; }
            set { _values[index] = value; }
        }
        /// <summary>
        /// Re, Im, R, R2 and Phi each build a real vector of the same length from one property of
        /// each element: X, Y, R, R2 and Phi.
        /// </summary>
        public CSCRealVector Re()
        {
            CSCRealVector res = new CSCRealVector(_values.Length);
            for (int i = 0; i < _values.Length; i++) res[i] = _values[i].X;
            return res;
        }
        public CSCRealVector Im()
        {
            CSCRealVector res = new CSCRealVector(_values.Length);
            for (int i = 0; i < _values.Length; i++) res[i] = _values[i].Y;
            return res;
        }
        public CSCRealVector R()
        {
            CSCRealVector res = new CSCRealVector(_values.Length);
            for (int i = 0; i < _values.Length; i++) res[i] = _values[i].R;
            return res;
        }
        public CSCRealVector R2()
        {
            CSCRealVector res = new CSCRealVector(_values.Length);
            for (int i = 0; i < _values.Length; i++) res[i] = _values[i].R2;
            return res;
        }
        public CSCRealVector Phi()
        {
            CSCRealVector res = new CSCRealVector(_values.Length);
            for (int i = 0; i < _values.Length; i++) res[i] = _values[i].Phi;
            return res;
        }
        public static CSCComplexVector operator -(CSCComplexVector v)
        {
            CSCComplexVector res = new CSCComplexVector(v.Dimensions);
            for (int cc = 0; cc < v.Dimensions; cc++) res[cc] = -v[cc];
            return res;
        }
        /// <summary>
        /// Returns null instead of throwing when the dimensions differ; subtraction below does the
        /// same.
        /// </summary>
        public static CSCComplexVector operator +(CSCComplexVector v1, CSCComplexVector v2)
        {
            if (v1.Dimensions != v2.Dimensions) return null;
            CSCComplexVector res = new CSCComplexVector(v1.Dimensions);
            for (int cc = 0; cc < v1.Dimensions; cc++) res[cc] = v1[cc] + v2[cc];
            return res;
        }
        public static CSCComplexVector operator -(CSCComplexVector v1, CSCComplexVector v2)
        {
            if (v1.Dimensions != v2.Dimensions) return null;
            CSCComplexVector res = new CSCComplexVector(v1.Dimensions);
            for (int cc = 0; cc < v1.Dimensions; cc++) res[cc] = v1[cc] - v2[cc];
            return res;
        }
        /// <summary>
        /// Real scalar product: sums X1·X2 + Y1·Y2 over the elements, which is the real part of the
        /// product with the first vector conjugated. For (1+2i)·(3+4i) this gives 3 + 8 = 11.
        /// Mismatched dimensions give 0.0.
        /// </summary>
        public static double operator *(CSCComplexVector v1, CSCComplexVector v2)
        {
            if (v1.Dimensions != v2.Dimensions) return 0.0;
            double c = 0.0;
            for (int cc = 0; cc < v1.Dimensions; cc++) c += v1[cc].X * v2[cc].X + v1[cc].Y * v2[cc].Y;
            return c;
        }
        public static CSCComplexVector operator *(double r, CSCComplexVector v)
        {
            CSCComplexVector res = new CSCComplexVector(v.Dimensions);
            for (int cc = 0; cc < v.Dimensions; cc++) res[cc] = r * v[cc];
            return res;
        }
        public static CSCComplexVector operator *(CSCComplex z, CSCComplexVector v)
        {
            CSCComplexVector res = new CSCComplexVector(v.Dimensions);
            for (int cc = 0; cc < v.Dimensions; cc++) res[cc] = z * v[cc];
            return res;
        }
        /// <summary>
        /// A scalar on the right gives the same result as on the left.
        /// </summary>
        public static CSCComplexVector operator *(CSCComplexVector v, double r)
        {
            CSCComplexVector res = new CSCComplexVector(v.Dimensions);
            for (int cc = 0; cc < v.Dimensions; cc++) res[cc] = r * v[cc];
            return res;
        }
        public static CSCComplexVector operator *(CSCComplexVector v, CSCComplex z)
        {
            CSCComplexVector res = new CSCComplexVector(v.Dimensions);
            for (int cc = 0; cc < v.Dimensions; cc++) res[cc] = z * v[cc];
            return res;
        }
        /// <summary>
        /// Division by exactly 0.0 returns null; any other value divides every element.
        /// </summary>
        public static CSCComplexVector operator /(CSCComplexVector v, double r)
        {
            if (r == 0.0) return null;
            CSCComplexVector res = new CSCComplexVector(v.Dimensions);
            for (int cc = 0; cc < v.Dimensions; cc++) res[cc] = v[cc] / r;
            return res;
        }
        /// <summary>
        /// A divisor whose R2 is 0.0 returns null.
        /// </summary>
        public static CSCComplexVector operator /(CSCComplexVector v, CSCComplex z)
        {
            if (z.R2 == 0.0) return null;
            CSCComplexVector res = new CSCComplexVector(v.Dimensions);
            for (int cc = 0; cc < v.Dimensions; cc++) res[cc] = v[cc] / z;
            return res;
        }
        /// <summary>
        /// Matrix-vector product. M.Width must equal the vector length, or the result is null. Each
        /// of the M.Height result elements is the sum over one row of M[row, col]·v[col], with no
        /// conjugation, so a 2×3 matrix times a 3-vector gives a 2-vector.
        /// </summary>
        public static CSCComplexVector operator *(CSCComplexMatrix M, CSCComplexVector v)
        {
            if (M.Width != v.Dimensions) return null;
            CSCComplexVector res = new CSCComplexVector(M.Height);
            for (int cc = 0; cc < M.Height; cc++)
            {
                CSCComplex co = CSCComplex._0;
                for (int ccc = 0; ccc < M.Width; ccc++) co += M[cc, ccc] * v[ccc];
                res[cc] = co;
            }
            return res;
        }
        /// <summary>
        /// Fallback used by the parameterless and parsing constructors: three zeros.
        /// </summary>
        private void CreateDefault()
        {
            _values = new CSCComplex[3];
            _values[0] = CSCComplex._0;
            _values[1] = CSCComplex._0;
            _values[2] = CSCComplex._0;
        }
    }
}
