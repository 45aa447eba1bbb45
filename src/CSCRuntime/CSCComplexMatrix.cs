/*
 * Holds a dense matrix of CSCComplex values in a two-dimensional array indexed [row, column],
 * where Width counts columns and Height counts rows. Every constructor sets _w and _h first and
 * then calls Create, which allocates the array and zero-fills it. Constructors that take a string
 * parse it row by row, and on any failure they fall back to a 3x3 zero matrix and report the
 * error. The arithmetic operators, transforms and projections never change their operands: each
 * builds and returns a new matrix. The binary operators return null when the shapes do not fit.
 */
using CSCRuntime;
using System;

namespace CSCRuntime
{
    public class CSCComplexMatrix
    {
        /// <summary>
        /// Row-major storage: the first index is the row (0..Height-1) and the second is the column
        /// (0..Width-1).
        /// </summary>
        private CSCComplex[,] _m;
        private int _w = 3;
        private int _h = 3;

        public CSCComplexMatrix() { _w = 3; _h = 3; Create(); }
        public CSCComplexMatrix(int size) { _w = size; _h = size; Create(); }
        public CSCComplexMatrix(int width, int height) { _w = width; _h = height; Create(); }
        /// <summary>
        /// Copies R element by element into a matrix of the same shape, wrapping each real value in
        /// a CSCComplex.
        /// </summary>
        public CSCComplexMatrix(CSCRealMatrix R)
        {
            _w = R.Width;
            _h = R.Height;
            Create();
            for (int i = 0; i < Height; i++)
            {
                for (int j = 0; j < Width; j++)
                    _m[i, j] = new CSCComplex(R[i, j]);
            }
        }
        public CSCComplexMatrix(string serialization)
        {
            // The width comes from the entry count of the first line. Each later row is read only
            // up to that width, so extra entries are dropped. A row that is too short throws here
            // and falls through to the 3x3 fallback. For example, "1, 2; 3" fails because row 1
            // has no column 1.
            try
            {
                string[] lines = CSCTypeMethods.ToStringArray(serialization);
                CSCComplex[] entries = CSCTypeMethods.ToComplexArray(lines[0]);
                _w = entries.Length;
                _h = lines.Length;
                Create();
                for (int i = 0; i < Height; i++)
                {
                    entries = CSCTypeMethods.ToComplexArray(lines[i]);
                    for (int j = 0; j < Width; j++)
                        _m[i, j] = entries[j];
                }
            }
            catch (Exception) { _w = 3; _h = 3; Create(); CSCConsole.Error("CSCComplexMatrix::CSCComplexMatrix(string serialization)", "Parse error in serialization, please check the syntax"); }
        }
        /// <summary>
        /// Same parsing as the one-argument string constructor. The only difference is that the
        /// error message names the object being parsed.
        /// </summary>
        public CSCComplexMatrix(string serialization, string name)
        {
            try
            {
                string[] lines = CSCTypeMethods.ToStringArray(serialization);
                CSCComplex[] entries = CSCTypeMethods.ToComplexArray(lines[0]);
                _w = entries.Length;
                _h = lines.Length;
                Create();
                for (int i = 0; i < Height; i++)
                {
                    entries = CSCTypeMethods.ToComplexArray(lines[i]);
                    for (int j = 0; j < Width; j++)
                        _m[i, j] = entries[j];
                }
            }
            catch (Exception)
            {
                _w = 3; _h = 3; Create(); CSCConsole.Error("CSCComplexMatrix::CSCComplexMatrix(string serialization)", "Parse error in serialization of object: " + name + ", please check the syntax");
            }
        }

        /// <summary>
        /// Writes the entries of a row separated by ", " and ends each row with "; ", then trims
        /// the trailing separator. A 2x2 matrix gives "a, b; c, d", which matches the layout the
        /// string constructors read back.
        /// </summary>
        public string Serialize()
        {
            System.Text.StringBuilder b = new System.Text.StringBuilder();
            for (int i = 0; i < Height; i++)
            {
                for (int j = 0; j < Width; j++)
                {
                    b.Append(_m[i, j].Serialize());
                    if (j < Width - 1) b.Append(", ");
                }
                b.Append("; ");
            }
            // Trim strips ';' and ' ' from both ends, so the last row's "; " does not survive.
            return b.ToString().Trim(new char[] { ';', ' ' });
        }

        /// <summary>
        /// Each entry is followed by a space and each row ends with "\r\n", so the result keeps a
        /// trailing line break.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder b = new System.Text.StringBuilder();
            for (int i = 0; i < Height; i++)
            {
                for (int j = 0; j < Width; j++)
                    b.Append(_m[i, j].ToString() + " ");
                b.Append("\r\n");
            }
            return b.ToString();
        }
        public string ToFormatString(string format)
        {
            System.Text.StringBuilder b = new System.Text.StringBuilder();
            for (int i = 0; i < Height; i++)
            {
                for (int j = 0; j < Width; j++)
                {
                    b.Append(_m[i, j].ToFormatString(format));
                    if (j < Width - 1) b.Append(", ");
                }
                b.Append("\r\n");
            }
            // Calling TrimEnd with an empty character array trims whitespace. This removes the
            // final "\r\n" that the loop appended after the last row.
            return b.ToString().TrimEnd(new char[] { });
        }

        /// <summary>
        /// No bounds check of its own: indices outside [0, Height) or [0, Width) fail in the
        /// underlying array.
        /// </summary>
        public CSCComplex this[int i, int j] { get { return _m[i, j]; } set { _m[i, j] = value; } }

        /// <summary>
        /// Builds a real matrix with the same width and height, holding each element's X. Im, R, R2
        /// and Phi below follow the same pattern with a different CSCComplex property.
        /// </summary>
        public CSCRealMatrix Re()
        {
            CSCRealMatrix R = new CSCRealMatrix(Width, Height);
            for (int i = 0; i < Height; i++)
            {
                for (int j = 0; j < Width; j++)
                    R[i, j] = _m[i, j].X;
            }
            return R;
        }
        public CSCRealMatrix Im()
        {
            CSCRealMatrix R = new CSCRealMatrix(Width, Height);
            for (int i = 0; i < Height; i++)
            {
                for (int j = 0; j < Width; j++)
                    R[i, j] = _m[i, j].Y;
            }
            return R;
        }
        public CSCRealMatrix R()
        {
            CSCRealMatrix R = new CSCRealMatrix(Width, Height);
            for (int i = 0; i < Height; i++)
            {
                for (int j = 0; j < Width; j++)
                    R[i, j] = _m[i, j].R;
            }
            return R;
        }
        public CSCRealMatrix R2()
        {
            CSCRealMatrix R = new CSCRealMatrix(Width, Height);
            for (int i = 0; i < Height; i++)
            {
                for (int j = 0; j < Width; j++)
                    R[i, j] = _m[i, j].R2;
            }
            return R;
        }
        public CSCRealMatrix Phi()
        {
            CSCRealMatrix R = new CSCRealMatrix(Width, Height);
            for (int i = 0; i < Height; i++)
            {
                for (int j = 0; j < Width; j++)
                    R[i, j] = _m[i, j].Phi;
            }
            return R;
        }

        /// <summary>
        /// The result's width is this matrix's height, so a 2x3 matrix (2 rows) yields a 3x2 matrix
        /// (3 rows). Element [i, j] moves to [j, i].
        /// </summary>
        public CSCComplexMatrix Transpose()
        {
            CSCComplexMatrix M = new CSCComplexMatrix(Height, Width);
            for (int i = 0; i < Height; i++)
            {
                for (int j = 0; j < Width; j++)
                    M[j, i] = _m[i, j];
            }
            return M;
        }
        /// <summary>
        /// Same reshaping as Transpose, but it stores each element's CC instead of the element
        /// itself.
        /// </summary>
        public CSCComplexMatrix Adjoint()
        {
            CSCComplexMatrix M = new CSCComplexMatrix(Height, Width);
            for (int i = 0; i < Height; i++)
            {
                for (int j = 0; j < Width; j++)
                    M[j, i] = _m[i, j].CC;
            }
            return M;
        }

        public static CSCComplexMatrix operator -(CSCComplexMatrix M)
        {
            CSCComplexMatrix M2 = new CSCComplexMatrix(M.Width, M.Height);
            for (int i = 0; i < M.Height; i++)
            {
                for (int j = 0; j < M.Width; j++)
                    M2[i, j] = -M[i, j];
            }
            return M2;
        }
        /// <summary>
        /// Element-wise sum. Mismatched width or height returns null rather than throwing, so
        /// callers must check the result.
        /// </summary>
        public static CSCComplexMatrix operator +(CSCComplexMatrix M1, CSCComplexMatrix M2)
        {
            if (M1.Width != M2.Width || M1.Height != M2.Height) return null;
            CSCComplexMatrix M = new CSCComplexMatrix(M1.Width, M1.Height);
            for (int i = 0; i < M1.Height; i++)
            {
                for (int j = 0; j < M1.Width; j++)
                    M[i, j] = M1[i, j] + M2[i, j];
            }
            return M;
        }
        public static CSCComplexMatrix operator -(CSCComplexMatrix M1, CSCComplexMatrix M2)
        {
            if (M1.Width != M2.Width || M1.Height != M2.Height) return null;
            CSCComplexMatrix M = new CSCComplexMatrix(M1.Width, M1.Height);
            for (int i = 0; i < M1.Height; i++)
            {
                for (int j = 0; j < M1.Width; j++)
                    M[i, j] = M1[i, j] - M2[i, j];
            }
            return M;
        }

        /// <summary>
        /// The four scalar overloads all compute a * M[i, j] with the scalar on the left, whichever
        /// side it was written on.
        /// </summary>
        public static CSCComplexMatrix operator *(double a, CSCComplexMatrix M)
        {
            CSCComplexMatrix M2 = new CSCComplexMatrix(M.Width, M.Height);
            for (int i = 0; i < M.Height; i++)
            {
                for (int j = 0; j < M.Width; j++)
                    M2[i, j] = a * M[i, j];
            }
            return M2;
        }
        public static CSCComplexMatrix operator *(CSCComplex a, CSCComplexMatrix M)
        {
            CSCComplexMatrix M2 = new CSCComplexMatrix(M.Width, M.Height);
            for (int i = 0; i < M.Height; i++)
            {
                for (int j = 0; j < M.Width; j++)
                    M2[i, j] = a * M[i, j];
            }
            return M2;
        }
        public static CSCComplexMatrix operator *(CSCComplexMatrix M, double a)
        {
            CSCComplexMatrix M2 = new CSCComplexMatrix(M.Width, M.Height);
            for (int i = 0; i < M.Height; i++)
            {
                for (int j = 0; j < M.Width; j++)
                    M2[i, j] = a * M[i, j];
            }
            return M2;
        }
        public static CSCComplexMatrix operator *(CSCComplexMatrix M, CSCComplex a)
        {
            CSCComplexMatrix M2 = new CSCComplexMatrix(M.Width, M.Height);
            for (int i = 0; i < M.Height; i++)
            {
                for (int j = 0; j < M.Width; j++)
                    M2[i, j] = a * M[i, j];
            }
            return M2;
        }

        /// <summary>
        /// Standard matrix product. It needs M1's column count to equal M2's row count, and returns
        /// null otherwise. A 2-row, 3-column M1 times a 3-row, 4-column M2 gives 2 rows and 4
        /// columns. Each entry sums the 3 products M1[i, n] * M2[n, j].
        /// </summary>
        public static CSCComplexMatrix operator *(CSCComplexMatrix M1, CSCComplexMatrix M2)
        {
            if (M1.Width != M2.Height) return null;
            int w2 = M2.Width;
            int h1 = M1.Height;
            int m = M1.Width;
            CSCComplexMatrix M = new CSCComplexMatrix(w2, h1);
            for (int i = 0; i < h1; i++)
            {
                for (int j = 0; j < w2; j++)
                {
                    // The accumulator starts at CSCComplex._0, so a zero inner dimension yields an
                    // all-zero result.
                    CSCComplex r = CSCComplex._0;
                    for (int n = 0; n < m; n++)
                        r = r + M1[i, n] * M2[n, j];

                    M[i, j] = r;
                }
            }
            return M;
        }

        /// <summary>
        /// Divides every element by a, on the CSCComplex side; a zero divisor is passed straight to
        /// that division.
        /// </summary>
        public static CSCComplexMatrix operator /(CSCComplexMatrix M, double a)
        {
            CSCComplexMatrix M2 = new CSCComplexMatrix(M.Width, M.Height);
            for (int i = 0; i < M.Height; i++)
            {
                for (int j = 0; j < M.Width; j++)
                    M2[i, j] = M[i, j] / a;
            }
            return M2;
        }
        public static CSCComplexMatrix operator /(CSCComplexMatrix M, CSCComplex a)
        {
            CSCComplexMatrix M2 = new CSCComplexMatrix(M.Width, M.Height);
            for (int i = 0; i < M.Height; i++)
            {
                for (int j = 0; j < M.Width; j++)
                    M2[i, j] = M[i, j] / a;
            }
            return M2;
        }

        /// <summary>
        /// Starts from a zero square matrix and sets only the diagonal to CSCComplex._1.
        /// </summary>
        public static CSCComplexMatrix _1(int size)
        {
            CSCComplexMatrix M = new CSCComplexMatrix(size);
            for (int i = 0; i < size; i++)
            {
                M[i, i] = CSCComplex._1;
            }
            return M;
        }

        /// <summary>
        /// Approximates the exponential as (I + M/n)^n by n successive multiplications, each
        /// costing Width^3 element products. For example, iterations = 100 on a 3x3 matrix does 100
        /// products. Non-square input returns null.
        /// </summary>
        public static CSCComplexMatrix Exp(CSCComplexMatrix M, int iterations)
        {
            if (M.Width != M.Height) return null;
            //e^M = Lim{n->infinty} (I+M/n)^n, iterations = n
            double It = iterations;
            // When iterations is 0, 1.0 / It is infinite. MM is then never used, because the loop
            // below does not run and the identity is returned. The same holds for negative counts.
            CSCComplexMatrix MM = CSCComplexMatrix._1(M.Width) + (1.0 / It) * M;
            CSCComplexMatrix Mx = CSCComplexMatrix._1(M.Width);
            for (int i = 0; i < iterations; i++)
                Mx = Mx * MM;
            return Mx;
        }

        public int Width { get { return _w; } }
        public int Height { get { return _h; } }

        /// <summary>
        /// Reads Height and Width, so _w and _h must already be set. A negative dimension makes the
        /// array allocation throw.
        /// </summary>
        private void Create()
        {
            _m = new CSCComplex[Height, Width];
            for (int i = 0; i < Height; i++)
            {
                for (int j = 0; j < Width; j++)
                    _m[i, j] = CSCComplex._0;
            }
        }
    }
}
