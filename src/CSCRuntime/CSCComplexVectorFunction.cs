using System;
using System.Text;
using System.Collections.Generic;

namespace CSCRuntime
{
    /// <summary>
    /// Preliminary implementation of CSCComplexVectorFunction. Provides strict type checking by isolating the
    /// samples of the function in a new function class, much similar to how its done in MATLAB.
    /// </summary>
    public class CSCComplexVectorFunction
    {
        /// <summary>
        /// Create a new empty function which can be rendered with the default parameters
        /// </summary>
        public CSCComplexVectorFunction()
        {
            XMin = 0.0;
            XMax = 1.0;
            _samples = new List<CSCComplexVector>();
        }

        /// <summary>
        /// Create a new function using series of sampled.
        /// </summary>
        /// <param name="xmin">The start x value of the function</param>
        /// <param name="xmax">The end x value of the function</param>
        /// <param name="values">A series of samples from which linear interpolation will
        /// be used to approximate and render out the function</param>
        public CSCComplexVectorFunction(double xmin, double xmax, CSCComplexVector[] values)
        {
            XMin = xmin;
            XMax = xmax;
            _samples = new List<CSCComplexVector>(values);
        }

        /// <summary>
        /// Create a new function along the given interval. You must manually specify sample points
        /// </summary>
        /// <param name="xmin">Start x value of the interval</param>
        /// <param name="xmax">End x value of the interval</param>
        public CSCComplexVectorFunction(double xmin, double xmax)
        {
            XMin = xmin;
            XMax = xmax;
            _samples = new List<CSCComplexVector>();
        }

        private double _xmin;

        private double _xmax = 1.0;

        private List<CSCComplexVector> _samples = new List<CSCComplexVector>();

        private bool _interpolate = true;

        /// <summary>
        /// Create a new function from serialized string data
        /// </summary>
        /// <param name="serialization">A string serialization of the function. The string must have x values and data values separated by a semi colon,
        /// and each set of data (except the first two fields) should be separated by a semi colon.
        /// </param>
        public CSCComplexVectorFunction(string serialization)
        {
            try
            {
                string[] tokens = serialization.Split(new char[] { ';' });
                XMin = Convert.ToDouble(tokens[0]);
                XMax = Convert.ToDouble(tokens[1]);
                _samples = new List<CSCComplexVector>();
                for (int k = 2; k < tokens.Length; k++)
                {
                    _samples.Add(new CSCComplexVector(tokens[k]));
                }
            }
            catch (Exception)
            {
                XMin = 0.0;
                XMax = 1.0;
                _samples = new List<CSCComplexVector>();
                CSCConsole.Error("CSCComplexVectorFunction::CSCComplexVectorFunction(string serialization)", "Parse error in serialization, please check the syntax");
            }
        }

        public CSCComplexVectorFunction(string serialization, string name)
        {
            try
            {
                string[] tokens = serialization.Split(new char[] { ';' });
                XMin = Convert.ToDouble(tokens[0]);
                XMax = Convert.ToDouble(tokens[1]);
                _samples = new List<CSCComplexVector>();
                for (int k = 2; k < tokens.Length; k++)
                {
                    _samples.Add(new CSCComplexVector(tokens[k]));
                }
            }
            catch (Exception)
            {
                XMin = 0.0;
                XMax = 1.0;
                _samples = new List<CSCComplexVector>();
                CSCConsole.Error("CSCComplexVectorFunction::CSCComplexVectorFunction(string serialization)", "Parse error in serialization of object: " + name + ", please check the syntax");
            }
        }

        /// <summary>
        /// Returns the sample points used int this function
        /// </summary>
        public List<CSCComplexVector> Samples
        {
            get
            {
                return _samples;
            }
        }

        /// <summary>
        /// This function resamples the current well defined function parameterization with
        /// numsamples number of uniformly spaced samples.
        /// </summary>
        /// <param name="numsamples"></param>
        public void Resample(int numsamples)
        {
            if (numsamples <= 0)
            {
                return;
            }

            Samples.Clear();

            double h = (XMax - XMin) / numsamples;

            for (int k = 0; k <= numsamples; ++k)
            {
                _samples.Add(Value(XMin + k * h));
            }
        }

        /// <summary>
        /// This is the function that defines the well defined parameterization of the function.
        /// arg specifies the x value (i.e. parameter value or ordered pair independent value) used
        /// to compute the output of the function. 
        /// For example Value(0.0) will return the value of that function at x=0.0
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        public virtual CSCComplexVector Value(double arg)
        {
            return new CSCComplexVector();
        }

        public void SetInterpolationMode(bool value)
        {
            _interpolate = value;
        }

        public CSCComplexVector this[double arg]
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
        /// Append a sample to the end of the function
        /// </summary>
        /// <param name="samplevalue"></param>
        public void Append(CSCComplexVector samplevalue)
        {
            _samples.Add(samplevalue);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            foreach(CSCComplexVector item in _samples)
            {
                sb.Append(item.ToString() + "\r\n");
            }

            return sb.ToString().Trim();
        }

        public string Serialize()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(XMin.ToString() + ";");
            sb.Append(XMax.ToString() + ";");

            foreach(CSCComplexVector item in _samples)
            {
                sb.Append(item.Serialize() + "; ");
            }

            return (sb.ToString().Trim(new char[] { ';', ' ' }));
        }

        public string ToFormatString(string format)
        {
            StringBuilder sb = new StringBuilder();

            foreach (CSCComplexVector item in _samples)
            {
                sb.Append(item.ToFormatString(format) + ",\r\n");
            }

            return sb.ToString().TrimEnd(new char[] { ',', ' ', '\r', '\n' });
        }

        /// <summary>
        /// This returns a new function that is the specific component of the
        /// complex vector function
        /// </summary>
        /// <param name="component">The component index starting from 0 (i.e. the first
        /// component is at index position 0</param>
        /// <returns></returns>
        public CSCComplexFunction C(int component)
        {
            if (component < 0)
            {
                return null;
            }

            CSCComplexFunction ret = new CSCComplexFunction(XMin, XMax);

            foreach (CSCComplexVector item in _samples)
            {
                if (item.Dimensions > component)
                {
                    ret.Append(item[component]);
                }
                else
                {
                    ret.Append(CSCComplex._0);
                }
            }

            return ret;
        }

        /// <summary>
        /// Start value of the parameterization, X_0
        /// </summary>
        public double XMin
        {
            get
            {
                return _xmin;
            }
            set
            {
                _xmin = value;
            }
        }

        /// <summary>
        /// End value of the parameterization, X_MAX
        /// </summary>
        public double XMax
        {
            get
            {
                return _xmax;
            }
            set
            {
                _xmax = value;
            }
        }

        /// <summary>
        /// This returns the maximum sample index
        /// </summary>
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
        /// This is the step size from one sample to the next
        /// </summary>
        public double StepSize
        {
            get
            {
                if (MaxIndex < 1)
                {
                    return 0.0;
                }
                else
                {
                    return (XMax - XMin) / MaxIndex;
                }
            }
        }

        /// <summary>
        /// This is used to quickly go from an index to the corresponding real value
        /// for that index. Useful mostly for just writing out samples. For doing
        /// the actual function evaluation use Value(double arg).
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public double XFromIndex(int index)
        {
            if (index <= 0)
            {
                return XMin;
            }

            if (index >= MaxIndex)
            {
                index = MaxIndex;
            }

            return XMin + index * StepSize;
        }

        protected virtual CSCComplexVector Eval(double arg)
        {
            if (_samples == null || _samples.Count == 0)
            {
                return null;
            }

            if (arg <= XMin || MaxIndex < 1)
            {
                return _samples[0];
            }

            if (arg >= XMax)
            {
                return _samples[MaxIndex];
            }

            double istar = MaxIndex * ((arg - XMin) / (XMax - XMin));

            int i = (int)Math.Floor(istar);

            double ix = istar - i;

            CSCComplexVector f = (1.0 - ix) * _samples[i] + ix * _samples[i + 1];

            return f;
        }
    }
}
