/*
 * Represents a complex number as two doubles, X for the real part and Y for the imaginary part,
 * with arithmetic operators, polar accessors and text conversion. Every operator and derived
 * property returns a new instance and leaves its operands unchanged, though X and Y themselves
 * stay settable. Serialize writes both parts separated by a space, the format the string
 * constructors split and parse back, while ToString gives a compact a+bi display form.
 */
using System;
using System.Text;

namespace CSCRuntime
{
    public class CSCComplex
    {
        /// <summary>
        /// Leaves both parts at the field default of 0.
        /// </summary>
        public CSCComplex()
        {
        }

        public CSCComplex(double x)
        {
            X = x;
            Y = 0;
        }

        public CSCComplex(double x, double y)
        {
            X = x;
            Y = y;
        }

        /// <summary>
        /// Reads the first space-separated token as X and, if there is one, the second as Y;
        /// further tokens are ignored. For example "3 -2" gives 3-2i and "5" gives 5 with Y at 0. A
        /// null or empty string leaves 0, while a whitespace-only string splits into no tokens, so
        /// indexing the first token throws and ends in the catch.
        /// </summary>
        public CSCComplex(string serialization)
        {
            if (String.IsNullOrEmpty(serialization)) return;

            try
            {
                string[] split = serialization.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                X = Convert.ToDouble(split[0].Trim());
                if (split.Length > 1)
                    Y = Convert.ToDouble(split[1].Trim());
            }
            catch (Exception)
            {
                // Both parts are reset because X may already hold a parsed value when the second
                // token fails.
                X = 0;
                Y = 0;
                CSCConsole.Error("CSCComplex::CSCComplex(string serialization)", "Parse error in serialization, please check the syntax");
            }
        }

        public CSCComplex(string serialization, string name)
        {
            if (String.IsNullOrEmpty(serialization)) return;

            try
            {
                string[] split = serialization.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                X = Convert.ToDouble(split[0].Trim());
                if (split.Length > 1)
                    Y = Convert.ToDouble(split[1].Trim());
            }
            catch (Exception)
            {
                X = 0;
                Y = 0;
                CSCConsole.Error("CSCComplex::CSCComplex(string serialization)", "Parse error in serialization of object: " + name + ", please check the syntax");
            }        
        }

        public string Serialize()
        {
            return X.ToString() + " " + Y.ToString();
        }

        ////////////////////////////////////////////////////////////////////////////////

        #region ARITHMETICS

        public override string ToString()
        {
            // Drops zero parts and a unit imaginary coefficient: (2,1) gives "2+i", (3,-1) gives
            // "3-1i", (0,-2) gives "-2i" and (0,1) gives "i". A plus is written only when a real
            // part comes before a positive Y.
            if (X == 0 && Y == 0)
                return "0";

            StringBuilder builder = new StringBuilder();

            if (X != 0)
            {
                builder.Append(X.ToString());
            }

            if (Y != 0)
            {
                if (Y > 0 && X != 0) builder.Append("+");
                if (Y < 0) builder.Append("-");
                if (Y != 1) builder.Append(Math.Abs(Y).ToString());
                builder.Append("i");
            }
 
            return builder.ToString();
        }

        public string ToFormatString(string format)
        {
            // The real part passes false and the imaginary part true as the last argument, and "i"
            // is always appended.
            return CSCTypeMethods.ToFormatString(X, format, false) + CSCTypeMethods.ToFormatString(Y, format, true) + "i";
        }

        ////////////////////////////////////////////////////////////////////////////////

        #region operators

        public static CSCComplex operator-(CSCComplex c)
        {
            return new CSCComplex(-c.X, -c.Y);
        }

        public static CSCComplex operator+(CSCComplex c1, CSCComplex c2)
        {
            return new CSCComplex(c1.X + c2.X, c1.Y + c2.Y);
        }

        public static CSCComplex operator+(double r, CSCComplex c2)
        {
            return new CSCComplex(r + c2.X, c2.Y) ;
        }

        public static CSCComplex operator+(CSCComplex c1, double r)
        {
            return new CSCComplex(c1.X + r, c1.Y);
        }

        public static CSCComplex operator-(CSCComplex c1, CSCComplex c2)
        {
            return new CSCComplex(c1.X - c2.X, c1.Y - c2.Y);
        }

        public static CSCComplex operator-(double r, CSCComplex c2)
        {
            return new CSCComplex(r - c2.X, -c2.Y);
        }

        public static CSCComplex operator-(CSCComplex c1, double r)
        {
            return new CSCComplex(c1.X - r, c1.Y);
        }

        public static CSCComplex operator*(CSCComplex c1, CSCComplex c2)
        {
            // (a+bi)(c+di) = (ac-bd) + (ad+bc)i, so (1+2i)(3+4i) gives -5+10i.
            return new CSCComplex(c1.X * c2.X - c1.Y * c2.Y, c1.X * c2.Y + c1.Y * c2.X);
        }

        public static CSCComplex operator*(double r, CSCComplex c2)
        {
            return new CSCComplex(r * c2.X, r * c2.Y);
        }

        public static CSCComplex operator*(CSCComplex c1, double r)
        {
            return new CSCComplex(c1.X * r, c1.Y * r);
        }

        public static CSCComplex operator/(CSCComplex c1, CSCComplex c2)
        {
            // Multiplies by the conjugate of c2 and divides by its squared modulus: (1+2i)/(3+4i)
            // has divisor 25 and numerators 11 and 2, giving 0.44+0.08i. A zero c2 makes the
            // divisor 0, so the result follows double rules (NaN or infinity) and nothing throws.
            double divisor = c2.X * c2.X + c2.Y * c2.Y;
            double ac = c1.X * c2.X + c1.Y * c2.Y;
            double bc = c1.Y * c2.X - c1.X * c2.Y;
            return new CSCComplex(ac / divisor, bc / divisor);
        }

        public static CSCComplex operator/(double r, CSCComplex c2) // r / c2
        {
            // Same as dividing r+0i by c2: 2/(0+1i) has divisor 1 and parts 0 and -2, giving -2i.
            double divisor = c2.X * c2.X + c2.Y * c2.Y;
            double ar = r * c2.X;
            double br = -r * c2.Y;
            return new CSCComplex(ar / divisor, br / divisor);
        }

        public static CSCComplex operator/(CSCComplex c1, double r)
        {
            double ac = c1.X / r;
            double bc = c1.Y / r;
            return new CSCComplex(ac, bc);
        }

        #endregion

        ////////////////////////////////////////////////////////////////////////////////

        #region properties

        public double X
        {
            get
            {
                return _x;
            }

            set
            {
                _x = value;
            }
        }

        public double Y
        {
            get
            {
                return _y;
            }

            set
            {
                _y = value;
            }
        }

        public double R
        {
            get
            {
                return Math.Sqrt(X * X + Y * Y);
            }
        }

        public double R2
        {
            get
            {
                return X * X + Y * Y;
            }
        }

        public double Phi
        {
            get
            {
                // Returns an angle from -π to π. Parts within 1e-11 of zero count as zero, so
                // values near an axis snap to the exact axis angle. Math.Atan only covers -π/2 to
                // π/2, so the left half-plane is shifted by π: (-1,-1) gives π/4 - π = -3π/4, and
                // (-1,0) gives π.
                double ax = X;
                double ay = Y;

                try
                {
                    if (Math.Abs(ax) < 1e-11) ax = 0.0;
                    if (Math.Abs(ay) < 1e-11) ay = 0.0;

                    if (ax == 0.0 && ay == 0.0) return 0.0;
                    if (ax == 0.0 && ay > 0.0) return Math.PI / 2.0;
                    if (ax == 0.0 && ay < 0.0) return -Math.PI / 2.0;

                    double phi = Math.Atan(ay / ax);
                    if (ax < 0.0 && ay < 0.0)
                        return phi - Math.PI;

                    if (ax < 0.0 && ay >= 0.0)
                        return phi + Math.PI;

                    return phi;
                }
                catch (Exception)
                {
                    return 0;
                }

            }
        }

        public CSCComplex CC
        {
            get { return new CSCComplex(X, -Y); }
        }

        
        public static CSCComplex FromPolar(double r, double phi)
        {
            // Inverse of R and Phi: FromPolar(2, π/2) gives approximately 0+2i.
            return new CSCComplex(r * Math.Cos(phi), r * Math.Sin(phi));
        }

        public static CSCComplex I
        {
            // I, _0 and _1 build a fresh instance on each access, so changing X or Y on a returned
            // value does not affect later reads.
            get { return new CSCComplex(0.0, 1.0); }
        }

        public static CSCComplex _0
        {
            get { return new CSCComplex(0.0, 0.0); }
        }

        public static CSCComplex _1
        {
            get { return new CSCComplex(1.0, 0.0); }
        }

        #endregion
        #region private
        double _x;
        double _y;
        #endregion

        #endregion

    }

}
