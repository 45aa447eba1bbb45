using System;
using System.Globalization;
using System.Text;
using System.Collections.Generic;
using System.Linq;

namespace CSCRuntime
{
    /// <summary>
    /// Static manager class for CSC Parameters.
    /// 
    /// Initialization should be done through Initialize() only
    /// </summary>
    public static class CSCParameterDB
    {
        public static void Initialize(string data)
        {
            _groups = new List<CSCParameterGroup>();
            _GROUPCARET = null;
            _RECORDCARET = null;
            SelectGroup("GLOBAL");
            string[] lines = data.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            foreach(string line in lines)
            {
                if (!line.Trim().StartsWith("#"))
                    Process(line);
            }
        }
        public static string Listing()
        {
            StringBuilder sb = new StringBuilder();
            foreach (CSCParameterGroup group in _groups)
            {
                sb.Append(group.ToString() + "\r\n");
            }
            return sb.ToString();
        }
        public static CSCParameter Value(string group, string record, string key)
        {
            CSCParameterGroup p = FindGroup(group, false);
            if (p == null)
            {
                return new CSCParameter();
            }
            CSCParameterRecord r = p.FindRecord(record, false);
            if (r == null)
            {
                return new CSCParameter();
            }
            CSCParameter result = r.FindParameter(key, false);
            if (result == null)
            {
                return new CSCParameter();
            }
            return result;
        }
        public static List<CSCParameterRecord> GetAllRecords(string group, bool includeglobal)
        {
            CSCParameterGroup p = FindGroup(group, false);
            if (p == null)
            {
                return new List<CSCParameterRecord>();
            }
            return p.Records(includeglobal);
        }
        private static CSCParameterGroup FindGroup(string name, bool create)
        {
            foreach(CSCParameterGroup g in _groups)
            {
                if (g.Matches(name))
                    return g;
            }
            if (!create)
            {
                return null;
            }
            CSCParameterGroup result = new CSCParameterGroup(name);
            _groups.Add(result);
            return result;
        }
        private static void SelectGroup(string name)
        {
            _GROUPCARET = FindGroup(name, true);
            _RECORDCARET = _GROUPCARET.FindRecord("GLOBAL", true);
        }
        private static void SelectRecord(string name)
        {

            _RECORDCARET = _GROUPCARET.FindRecord(name, true);
        }
        private static void SetParameter(string name, string value)
        {
            CSCParameter p = _RECORDCARET.FindParameter(name, true);
            p.Value = value;
        }
        private static bool Process(string line)
        {
            string[] tokens = line.Split(new char[] { '=', ':' }, StringSplitOptions.RemoveEmptyEntries);
            if (tokens.Length != 2)
                return false;
            if (tokens[0].Trim().ToUpper() == "GROUP")
            {
                SelectGroup(tokens[1].ToUpper());
            }
            else if (tokens[0].Trim().ToUpper() == "RECORD")
            {
                SelectRecord(tokens[1].ToUpper());
            }
            else
            {
                SetParameter(tokens[0].ToUpper(), tokens[1]);
            }
            return true;
        }
        private static CSCParameterGroup _GROUPCARET = null;        //pointer to current global group
        private static CSCParameterRecord _RECORDCARET = null;      //pointer to current global record
        private static List<CSCParameterGroup> _groups = new List<CSCParameterGroup>();     //Group storage
    }

    /// <summary>
    /// A fairly generic n-dimensional vector class that serializes well and provides
    /// for several useful operations on vectors. Right now this class works best in 3-space.
    /// 
    /// Serialization format is a list of doubles separated by commas
    /// </summary>
    public class CSCRealVector
    {
        #region Constructors
        /// <summary>
        /// default constructor, essentially null
        /// </summary>
        public CSCRealVector()
        {
        }
        /// <summary>
        /// Create a null vector of a specific dimensionality
        /// </summary>
        /// <param name="dimensions">the number of components in the vector</param>
        public CSCRealVector(int dimensions)
        {
            _values = new double[dimensions];
        }
        /// <summary>
        /// Create a vector based on an array of values
        /// </summary>
        /// <param name="vals">any array of doubles whose length is the dimensionality of the vector</param>
        public CSCRealVector(double[] vals)
        {
            _values = vals;
        }
        /// <summary>
        /// Create a vector from serialization
        /// </summary>
        /// <param name="serialization">A list of comma delimited double values</param>
        public CSCRealVector(string serialization)
        {
            try
            {
                _values = CSCTypeMethods.ToDoubleArray(serialization);
                if (_values == null)
                {
                    _values = new double[3];
                    CSCConsole.Error("CSCRealVector::CSCRealVector(string serialization)", "Parse error in serialization, please check the syntax");
                }
            }
            catch (Exception)
            {
                _values = new double[3];
            }
        }
        public CSCRealVector(string serialization, string name)
        {
            try
            {
                _values = CSCTypeMethods.ToDoubleArray(serialization);
                if (_values == null)
                {
                    _values = new double[3];
                    CSCConsole.Error("CSCRealVector::CSCRealVector(string serialization)", "Parse error in serialization of object: " + name + ", please check the syntax");
                }
            }
            catch (Exception)
            {
                _values = new double[3];
            }
        }
        #endregion

        #region Public members
        /// <summary>
        /// serialize a vector as a string delimted by commas
        /// cab deserialize using parameterized constructor
        /// </summary>
        /// <returns>string vector</returns>
        public string Serialize()
        {
            StringBuilder sb = new StringBuilder();
            foreach (double v in _values)
            {
                sb.Append(v.ToString(CultureInfo.InvariantCulture) + ", ");
            }
            return sb.ToString().Trim(new char[] { ',', ' ' });
        }
        /// <summary>
        /// render a vector as a printable string
        /// </summary>
        /// <returns>the vector as a comma delimited list of components</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach(double v in _values)
            {
                sb.Append(v.ToString() + ", ");
            }
            return sb.ToString().Trim(new char[] { ',', ' ' });
        }
        /// <summary>
        /// Format this vector as a string with a specific format
        /// </summary>
        /// <param name="format">a CSC format specifier</param>
        /// <returns>a comma delimited list of formatted components</returns>
        public string ToFormatString(string format)
        {
            StringBuilder sb = new StringBuilder();
            foreach (double v in _values)
            {
                sb.Append(CSCTypeMethods.ToFormatString(v, format, false) + ", ");
            }
            return sb.ToString().TrimEnd(new char[] { ',', ' ' });
        }
        #endregion

        #region Properties
        /// <summary>
        /// The dimensionality of this vector
        /// </summary>
        public int Dimensions { get { return _values.Length; } }
        /// <summary>
        /// The length of this vector, as defined in Euclidean geometry
        /// </summary>
        public double Length
        {
            get 
            {
                double sum = 0;
                for (int i = 0; i < Dimensions; i++)
                {
                    sum += this._values[i] * this._values[i];
                }
                return Math.Sqrt(sum);
            }
        }
        /// <summary>
        /// Index operator to access individual elements of this vector
        /// </summary>
        /// <param name="index">the index to access</param>
        /// <returns></returns>
        public double this[int index]
        {
            get { return this._values[index]; }
            set { this._values[index] = value; }
        }
        #endregion
        
        #region Overloaded Operators
        public static CSCRealVector operator -(CSCRealVector v)
        {
            CSCRealVector result = new CSCRealVector(v.Dimensions);
            for (int i = 0; i < v.Dimensions; i++)
            {
                result[i] = -v[i];
            }
            return result;
        }
        public static CSCRealVector operator +(CSCRealVector v1, CSCRealVector v2)
        {
            if (v1.Dimensions != v2.Dimensions)
                return null;
            CSCRealVector result = new CSCRealVector(v1.Dimensions);
            for (int i = 0; i < v1.Dimensions; i++)
            {
                result[i] = v1[i] + v2[i];
            }
            return result;
        }
        public static CSCRealVector operator -(CSCRealVector v1, CSCRealVector v2)
        {
            if (v1.Dimensions != v2.Dimensions)
                return null;
            CSCRealVector result = new CSCRealVector(v1.Dimensions);
            for (int i = 0; i < v1.Dimensions; i++)
            {
                result[i] = v1[i] - v2[i];
            }
            return result;
        }
        public static double operator *(CSCRealVector v1, CSCRealVector v2)
        {
            if (v1.Dimensions != v2.Dimensions)
                return 0;
            double result = 0;
            for (int i = 0; i < v1.Dimensions; i++)
            {
                result += v1[i] * v2[i];
            }
            return result;
        }
        public static CSCRealVector operator *(double r, CSCRealVector v)
        {
            CSCRealVector result = new CSCRealVector(v.Dimensions);
            for (int i = 0; i < v.Dimensions; i++)
            {
                result[i] = r * v[i];
            }
            return result;
        }
        public static CSCRealVector operator *(CSCRealVector v, double r)
        {
            CSCRealVector result = new CSCRealVector(v.Dimensions);
            for (int i = 0; i < v.Dimensions; i++)
            {
                result[i] = r * v[i];
            }
            return result;
        }
        public static CSCRealVector operator /(CSCRealVector v, double r)
        {
            if (r == 0) return null;
            CSCRealVector result = new CSCRealVector(v.Dimensions);
            for (int i = 0; i < v.Dimensions; i++)
            {
                result[i] = v[i] / r;
            }
            return result;
        }
        /// <summary>
        /// Perform matrix multiplication that yields a vector
        /// </summary>
        /// <param name="M">The operand matrix</param>
        /// <param name="v">the operand vector</param>
        /// <returns>A vector whose dimension is M rows x vector columns</returns>
        public static CSCRealVector operator *(CSCRealMatrix M, CSCRealVector v)
        {
            if (M.Width != v.Dimensions)
                return null;
            CSCRealVector result = new CSCRealVector(M.Height);
            for (int i = 0; i < M.Height; i++)
            {
                double sum = 0;
                for (int j = 0; j < M.Width; j++)
                {
                    sum += M[i, j] * v[j];
                }
                result[i] = sum;
            }
            return result;
        }
        /// <summary>
        /// Perform matrix multiplication that yields a vector
        /// </summary>
        /// <param name="M">The operand matrix</param>
        /// <param name="v">the operand vector</param>
        /// <returns>A vector whose dimension is M rows x vector columns</returns>
        public static CSCComplexVector operator *(CSCComplexMatrix M, CSCRealVector v)
        {
            if (M.Width != v.Dimensions)
                return null;
            CSCComplexVector result = new CSCComplexVector(M.Height);
            for (int i = 0; i < M.Height; i++)
            {
                CSCComplex sum = CSCComplex._0;
                for (int j = 0; j < M.Width; j++)
                {
                    sum += M[i, j] * v[j];
                }
                result[i] = sum;
            }
            return result;
        }
        #endregion
        //private data
        //vector held as array of double values
        double[] _values = new double[2];
    }

    public class CSCComplexFunction
    {

        #region Constructors
        public CSCComplexFunction()
        {
            XMin = 0;
            XMax = 1;
            _samples = new List<CSCComplex>();
        }
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="xmin">The low end of the domain</param>
        /// <param name="xmax">The high end of the domain</param>
        /// <param name="values">The array of function values</param>
        public CSCComplexFunction(double xmin, double xmax, CSCComplex[] values)
        {
            XMin = xmin;
            XMax = xmax;
            _samples = new List<CSCComplex>(values);
        }
        /// <summary>
        /// constructor where function is defined only by domain
        /// </summary>
        /// <param name="xmin">the low end of the domain</param>
        /// <param name="xmax">the high end of the domain</param>
        public CSCComplexFunction(double xmin, double xmax)
        {
            XMin = xmin;
            XMax = xmax;
            _samples = new List<CSCComplex>();
        }
        /// <summary>
        /// Constructor that makes a complex function from a real function
        /// </summary>
        /// <param name="f">the real function to convert</param>
        public CSCComplexFunction(CSCRealFunction f)
        {
            XMin = f.XMin;
            XMax = f.XMax;
            for (int i = 0; i < f.Samples.Count; i++)
            {
                this._samples.Add(new CSCComplex(f.Samples[i]));
            }
        }
        /// <summary>
        /// Constructor where function is defined by serialization
        /// </summary>
        /// <param name="serialization">An instance of what was formerly generated by a Serialize() method of another
        /// complex function
        /// </param>
        public CSCComplexFunction(string serialization)
        {
            try
            {
                string s = serialization.Trim(new char[] { ';' });
                string[] tokens = s.Split(new char[] {';'});
                XMin = Convert.ToDouble(tokens[0]);     //domain
                XMax = Convert.ToDouble(tokens[1]);
                this._samples = new List<CSCComplex>();
                for (int i = 2; i < tokens.Length; i++) //samples
                {
                    _samples.Add(new CSCComplex(tokens[i]));
                }
            }
            catch (Exception)
            {
                XMin = 0; XMax = 1;
                _samples = new List<CSCComplex>();
                CSCConsole.Error("CSCComplexFunction::CSCComplexFunction(string serialization)", "Parse error in serialization, please check the syntax");
            }
        }

        /// <summary>
        /// Constructor where function is defined by serialization with an error report if the formst falls
        /// </summary>
        /// <param name="serialization">An instance of what was formerly generated by a Serialize() method of another
        /// complex function
        /// </param>
        /// <param name="name">A symbol to report as a failed entity</param>
        public CSCComplexFunction(string serialization, string name)
        {
            try
            {
                string s = serialization.Trim(new char[] { ';' });
                string[] tokens = s.Split(new char[] { ';' });
                XMin = Convert.ToDouble(tokens[0]);     //domain
                XMax = Convert.ToDouble(tokens[1]);
                this._samples = new List<CSCComplex>();
                for (int i = 2; i < tokens.Length; i++) //samples
                {
                    _samples.Add(new CSCComplex(tokens[i]));
                }
            }
            catch (Exception)
            {
                XMin = 0; XMax = 1;
                _samples = new List<CSCComplex>();
                CSCConsole.Error("CSCComplexFunction::CSCComplexFunction(string serialization)", "Parse error in serialization of object: " + name + ", please check the syntax");
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Resample this function over its domain using more or fewer samples (used to change resolution)
        /// </summary>
        /// <param name="numsamples">The number of samples after resampling</param>
        public void Resample(int numsamples)
        {
            if (numsamples <= 0)
            {
                return;
            }
            Samples.Clear();
            double stepsize = (XMax - XMin) / numsamples;
            for (int i = 0; i <= numsamples; i++)
            {
                _samples.Add(Value(XMin + i * stepsize));
            }
        }

        /// <summary>
        /// Returns the complex value of the function (probably without inter/extrapolation) at the specified domain coordinate. This is for optional overloading in future subclasses
        /// If it is not overloaded it just returns 0
        /// </summary>
        public virtual CSCComplex Value(double arg) { return new CSCComplex(); }

        public void SetInterpolationMode(bool value) { _interpolate = value; }
        /// <summary>
        /// Evaluates the function at some arbitrary point in its domain
        /// </summary>
        public CSCComplex this[double arg]
        {
            get
            {
                if (_interpolate)
                {
                    return Eval(arg);
                }
                else
                {
                    return Value(arg);
                }
            }
        }

        /// <summary>
        /// appends the specified sample value to this function (treats function as a list)
        /// </summary>
        /// <param name="samplevalue"></param>
        public void Append(CSCComplex samplevalue)
        {
            _samples.Add(samplevalue);
        }
        /// <summary>
        /// Output the sample values of this function as a comma-delimited list
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (CSCComplex s in this._samples)
            {
                sb.Append(s.ToString() + ", ");
            }
            return sb.ToString().Trim(new char[] { ',', ' ' });
        }
        /// <summary>
        /// Serialize a function to a string and include the domain
        /// </summary>
        /// <returns>the serialized function</returns>
        public string Serialize()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(XMin.ToString() + ";");
            sb.Append(XMax.ToString() + ";");
            foreach (CSCComplex s in this._samples)
            {
                sb.Append(s.Serialize() + "; ");
            }
            return sb.ToString().Trim(new char[] { ';', ' ' });
        }
        /// <summary>
        /// Output a function as a string associated with a CSC format specifier
        /// </summary>
        /// <param name="format">the CSC format string, translated as a .NET Numeric specifier</param>
        /// <returns>the formatted synopsis of this function's values as opposed to reveiling the internals as in Serialize</returns>
        public string ToFormatString(string format)
        {
            StringBuilder sb = new StringBuilder();
            foreach (CSCComplex s in this._samples)
            {
                sb.Append(s.ToFormatString(format) + ", ");
            }
            return sb.ToString().TrimEnd(new char[] { ',', ' ' });
        }

        /// <summary>
        /// Extracts the real part of this function to a new real function object
        /// </summary>
        /// <returns></returns>
        public CSCRealFunction Re()
        {
            double[] temp = new double[_samples.Count];
            for (int i = 0; i < _samples.Count; i++)
            {
                temp[i] = _samples[i].X;
            }
            CSCRealFunction result = new CSCRealFunction(XMin, XMax, temp);
            return result;
        }

        /// <summary>
        /// Extracts the imaginary part of this function to a new real function object
        /// </summary>
        /// <returns></returns>
        public CSCRealFunction Im()
        {
            double[] temp = new double[_samples.Count];
            for (int i = 0; i < _samples.Count; i++)
            {
                temp[i] = _samples[i].Y;
            }
            CSCRealFunction result = new CSCRealFunction(XMin, XMax, temp);
            return result;
        }

        /// <summary>
        /// Extracts the modulus part of this function to a new real function object
        /// </summary>
        /// <returns></returns>
        public CSCRealFunction R()
        {
            double[] temp = new double[_samples.Count];
            for (int i = 0; i < _samples.Count; i++)
            {
                temp[i] = _samples[i].R;
            }
            CSCRealFunction result = new CSCRealFunction(XMin, XMax, temp);
            return result;
        }
        /// <summary>
        /// Extracts the modulus squared part of this function to a new real function object
        /// </summary>
        /// <returns></returns>
        public CSCRealFunction R2()
        {
            double[] temp = new double[_samples.Count];
            for (int i = 0; i < _samples.Count; i++)
            {
                temp[i] = _samples[i].R2;
            }
            CSCRealFunction result = new CSCRealFunction(XMin, XMax, temp);
            return result;
        }

        /// <summary>
        /// Extracts the phase part of this function to a new real function object
        /// </summary>
        /// <returns></returns>
        public CSCRealFunction Phi()
        {
            double[] temp = new double[_samples.Count];
            for (int i = 0; i < _samples.Count; i++)
            {
                temp[i] = _samples[i].Phi;
            }
            CSCRealFunction result = new CSCRealFunction(XMin, XMax, temp);
            return result;
        }
        #endregion

        #region Public Properties
        public List<CSCComplex> Samples { get { return _samples; } }
        public double XMin { get { return _xmin; } set { _xmin = value; } }
        public double XMax { get { return _xmax; } set { _xmax = value; } }
        public int MaxIndex
        {
            get
            {
                if (_samples == null || _samples.Count < 2)
                {
                    return 0;
                }
                return _samples.Count - 1;
            }
        }
        /// <summary>
        /// Report the xaxis step size for this function.
        /// This is defined by the number of samples that were originally provided in XMax-Xmin
        /// </summary>
        public double StepSize
        {
            get
            {
                if (MaxIndex < 1) return 0;
                return (XMax - XMin) / MaxIndex;
            }
        }
        /// <summary>
        /// Report the x-axis value corresponding to a list index when used as this
        /// function's domain. Forces input to a valid index range.
        /// </summary>
        /// <param name="index">The list position to convert to x-axis</param>
        /// <returns></returns>
        public double XFromIndex(int index)
        {
            if (index <= 0) { return XMin; }
            if (index >= MaxIndex) { index = MaxIndex; }
            return XMin + index * StepSize;
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// This is the function evaluator. It assumes the samples represent a parameter space that all fits in the domain XMin &lt; arg &lt; XMax. It causes interpolation if interpolate is true.
        /// if extrapolation is needed, it just returns the nearest endpoint rather than inventing values.
        /// </summary>
        /// <param name="arg">The domain location at which to evaluate the function</param>
        /// <returns>The complex value</returns>
        protected virtual CSCComplex Eval(double arg)
        {
            //See if the evaluation is feasible
            if (_samples == null || MaxIndex < 1)
            {
                return CSCComplex._0;
            }
            //cut off outside input limits to avoid extrapolation
            if (arg <= XMin) { return _samples[0]; }
            if (arg >= XMax) { return _samples[MaxIndex]; }

            double intermediateindex = MaxIndex * ((arg - XMin) / (XMax - XMin));

            int lowindex = (int)Math.Floor(intermediateindex);
            double remainder = intermediateindex - lowindex;
            CSCComplex result = (1 - remainder) * _samples[lowindex] + remainder * _samples[lowindex + 1];
            return result;
        }
        #endregion

        #region Private data members
        double _xmin = 0;
        double _xmax = 1;
        List<CSCComplex> _samples = new List<CSCComplex>();
        bool _interpolate = true;
        #endregion
    }
}
