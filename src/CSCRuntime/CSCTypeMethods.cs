/*
 * Parses and formats the runtime's numeric values. The parsing helpers split comma and semicolon
 * separated text into arrays and return null on failure, and the matrix string constructors rely
 * on that. The string constructors of both types catch errors, fall back to a default object and
 * report through CSCConsole.Error. CSCRealFunction keeps equally spaced samples over [XMin, XMax],
 * read raw through Value or by linear interpolation through Eval, as the indexer chooses.
 * CSCRealMatrix is a grid of doubles whose operators return new matrices, or null when sizes
 * disagree.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace CSCRuntime
{
  public static class CSCTypeMethods
  {
    // takes an array of doubles as a comma separated string
    public static double[] ToDoubleArray(string serialization)
    {
      // Splits on commas and drops empty entries, so "1,,2.5" gives {1, 2.5}. Each entry is read
      // with the invariant culture, so the decimal mark is always '.'. An input with no entries, a
      // null input or any unparsable entry all come back as null through the catch.
      try
      {
        string[] nums = serialization.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        if (nums.Length == 0)
          return null;
        double[] matrix = new double[nums.Length];
        for (int i = 0; i < matrix.Length; i++)
        {
          matrix[i] = Convert.ToDouble(nums[i], CultureInfo.InvariantCulture);
        }
        return matrix;
      }
      catch (Exception)
      {
        return null;
      }
    }

    // takes an array of complex as a comma separated string
    public static CSCComplex[] ToComplexArray(string serialization)
    {
      try
      {
        string[] nums = serialization.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        if (nums.Length == 0)
          return null;
        CSCComplex[] matrix = new CSCComplex[nums.Length];
        for (int i = 0; i < matrix.Length; i++)
        {
          matrix[i] = new CSCComplex(nums[i]);
        }
        return matrix;
      }
      catch (Exception)
      {
        return null;
      }
    }

    public static string[] ToStringArray(string serialization)
    {
      try
      {
        string[] rows = serialization.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        if (rows.Length == 0)
          return null;

        return rows;
      }
      catch (Exception)
      {
        return null;
      }
    }

    //aligns output dependent on sign, first char is always a + or - or nothing
    public static string ToFormatString(double val, string format, bool showplus)
    {
      // Non-negative values get a leading '+' or space so they take the same width as a negative
      // with its '-'. With format "0.00", 1.5 gives "+1.50" or " 1.50" and -1.5 gives "-1.50". The
      // number itself uses the current culture.
      if (val < 0)
        return val.ToString(format);
      if (showplus)
        return "+" + val.ToString(format);
      else
        return " " + val.ToString(format);

    }
  }

  //Object that has a value depending on a given double value
  public class CSCRealFunction
  {
    public CSCRealFunction()
    {
      XMin = 0;
      XMax = 1;
      _samples = new List<double>();
    }

    public CSCRealFunction(double xmin, double xmax, double[] values)
    {
      XMin = xmin;
      XMax = xmax;
      _samples = new List<double>(values);
    }

    public CSCRealFunction(double xmin, double xmax)
    {
      XMin = xmin;
      XMax = xmax;
      _samples = new List<double>();
    }

    public CSCRealFunction(string serialization)
    {
      try
      {
        string[] rows = serialization.Split(new char[] { ';' });
        XMin = Convert.ToDouble(rows[0]);
        XMax = Convert.ToDouble(rows[1]);
        _samples = new List<double>();
        for (int i = 2; i < rows.Length; i++)
        {
          _samples.Add(Convert.ToDouble(rows[i]));
        }
      }
      catch (Exception)
      {
        XMin = 0;
        XMax = 1;
        _samples = new List<double>();
        CSCConsole.Error("CSCRealFunction::CSCRealFunction(string serialization)", "Parse error in serialization, please check the syntax");
      }
    }

    public CSCRealFunction(string serialization, string name)
    {
      try
      {
        string[] rows = serialization.Split(new char[] { ';' });
        XMin = Convert.ToDouble(rows[0]);
        XMax = Convert.ToDouble(rows[1]);
        _samples = new List<double>();
        for (int i = 2; i < rows.Length; i++)
        {
          _samples.Add(Convert.ToDouble(rows[i]));
        }
      }
      catch (Exception)
      {
        XMin = 0;
        XMax = 1;
        _samples = new List<double>();
        CSCConsole.Error("CSCRealFunction::CSCRealFunction(string serialization)", "Parse error in serialization of object: " + name + ", please check the syntax");
      }

    }

    public CSCRealFunction(double xmin, double xmax, CSCRealVector v)
    {
      XMin = xmin;
      XMax = xmax;
      _samples = new List<double>();
      {
        for (int i = 0; i < v.Dimensions; i++)
          _samples.Add(v[i]);
      }
    }

    public List<double> Samples { get { return _samples; } }

    /// <summary>
    /// Rebuilds the samples from Value at numsamples + 1 evenly spaced points, both ends included.
    /// XMin 0, XMax 1 and numsamples 4 give a step of 0.25 and samples at 0, 0.25, 0.5, 0.75 and 1.
    /// A count of zero or less leaves the samples unchanged. Value returns 0 in this class, so the
    /// samples are all zero unless a subclass overrides it.
    /// </summary>
    public void Resample(int numsamples)
    {
      if (numsamples <= 0)
        return;

      Samples.Clear();
      double step = (XMax - XMin) / numsamples;
      for (int i = 0; i <= numsamples; i++)
      {
        _samples.Add(Value(XMin + i * step));
      }
    }

    public virtual double Value(double arg)
    {
      return 0;
    }

    public void SetInterpolationMode(bool value)
    {
      _interpolate = value;
    }

    /// <summary>
    /// Reads through Eval while interpolation mode is on, which is the default, and through the
    /// virtual Value otherwise.
    /// </summary>
    public double this[double arg]
    {
      get
      {
        if (_interpolate)
          return Eval(arg);
        else
          return Value(arg);
      }
    }

    public void Append(double samplevalue)
    {
      _samples.Add(samplevalue);
    }

    /// <summary>
    /// Writes the current-culture form "xmin;xmax;s0; s1; ..." and trims the trailing separator, so
    /// the string constructors can parse it back.
    /// </summary>
    public string Serialize()
    {
      StringBuilder builder = new StringBuilder();
      builder.Append(XMin.ToString() + ";");
      builder.Append(XMax.ToString() + ";");
      foreach (double d in _samples)
      {
        builder.Append(d.ToString() + "; ");
      }
      return builder.ToString().Trim(new char[] { ';', ' ' });
    }

    public override string ToString()
    {
      StringBuilder builder = new StringBuilder();
      foreach (double d in _samples)
      {
        builder.Append(d.ToString() + ", ");
      }
      return builder.ToString().Trim(new char[] { ',', ' ' });
    }

    public string ToFormatString(string format)
    {
      StringBuilder builder = new StringBuilder();
      foreach (double d in _samples)
      {
        builder.Append(CSCTypeMethods.ToFormatString(d, format, false) + ",\r\n");
      }
      return builder.ToString().TrimEnd(new char[] { ',', ' ', '\r', '\n' });
    }

    public double XMin { get { return _xmin; } set { _xmin = value; } }
    public double XMax { get { return _xmax; } set { _xmax = value; } }

    public double Minimum
    {
      get
      {
        if (_samples.Count == 0)
          return 0;

        double result = double.MaxValue;
        for (int i = 0; i < _samples.Count; i++)
        {
          if (_samples[i] < result)
            result = _samples[i];
        }
        return result;
      }
    }

    public double Maximum
    {
      get
      {

        if (_samples.Count == 0)
          return 0;

        double result = double.MinValue;
        for (int i = 0; i < _samples.Count; i++)
        {
          if (_samples[i] > result)
            result = _samples[i];
        }
        return result;
      }
    }

    /// <summary>
    /// Returns the index of the last sample, or 0 when there are fewer than two samples, so
    /// StepSize and Eval treat a single sample like none.
    /// </summary>
    public int MaxIndex { get { if (_samples == null || _samples.Count < 2) return 0; else return _samples.Count - 1; } }

    /// <summary>
    /// Gives the x distance between neighbouring samples. XMin 0, XMax 2 and three samples give
    /// MaxIndex 2 and a step of 1.
    /// </summary>
    public double StepSize
    {
      get
      {
        if (MaxIndex < 1)
          return 0;

        return (XMax - XMin) / MaxIndex;
      }
    }

    /// <summary>
    /// Maps a sample index to its x position. The index is clamped into 0..MaxIndex, so the result
    /// stays within [XMin, XMax].
    /// </summary>
    public double XFromIndex(int index)
    {
      if (index <= 0)
        return XMin;

      if (index >= MaxIndex)
        index = MaxIndex;


      return XMin + index * StepSize;
    }


    /// <summary>
    /// Interpolates linearly between the two samples around arg. Outside [XMin, XMax] it holds the
    /// end samples, and with fewer than two samples it returns 0. Example: samples {0, 10, 20} over
    /// [0, 2] with arg 0.5 give stepindex 2 * 0.25 = 0.5, lower 0, remain 0.5 and a result of 5.
    /// The end checks keep lower + 1 inside the list.
    /// </summary>
    protected virtual double Eval(double arg)
    {

      if (_samples == null || MaxIndex < 1)
        return 0;

      if (arg <= XMin)
        return _samples[0];

      if (arg >= XMax)
        return _samples[MaxIndex];

      double stepindex = MaxIndex * ((arg - XMin) / (XMax - XMin));
      int lower = (int)Math.Floor(stepindex);
      double remain = stepindex - lower;
      double result = (1.0 - remain) * _samples[lower] + remain * _samples[lower + 1];
      return result;

    }


    double _xmin;
    double _xmax = 1.0;
    List<double> _samples = new List<double>();
    bool _interpolate = true;
  }
  public class CSCRealMatrix
  {
    public CSCRealMatrix()
    {
      _w = 2;
      _h = 2;
      Create();
    }

    public CSCRealMatrix(int size)
    {
      _w = size;
      _h = size;
      Create();
    }

    public CSCRealMatrix(int width, int height)
    {
      _w = width;
      _h = height;
      Create();
    }
    /// <summary>
    /// Parses "a, b; c, d", with rows split on ';' and entries on ','. The first row fixes the
    /// width, so "1, 2; 3, 4" is 2 by 2. Later rows with extra entries have them ignored. A shorter
    /// row, or any parse failure, lands in the catch, which leaves a 3 by 3 zero matrix and reports
    /// through CSCConsole.Error.
    /// </summary>
    public CSCRealMatrix(string serialization)
    {
      try
      {
        string[] rows = CSCTypeMethods.ToStringArray(serialization);
        double[] entries = CSCTypeMethods.ToDoubleArray(rows[0]);
        _w = entries.Length;
        _h = rows.Length;
        Create();

        for (int i = 0; i < Height; i++)
        {
          entries = CSCTypeMethods.ToDoubleArray(rows[i]);
          for (int j = 0; j < Width; j++)
          {
            _m[i, j] = entries[j];
          }
        }
      }
      catch (Exception)
      {
        _w = 3;
        _h = 3;
        Create();
        CSCConsole.Error("CSCRealMatrix::CSCRealMatrix(string serialization)", "Parse error in serialization, please check the syntax");
      }
    }

    public CSCRealMatrix(string serialization, string name)
    {
      try
      {
        string[] rows = CSCTypeMethods.ToStringArray(serialization);
        double[] entries = CSCTypeMethods.ToDoubleArray(rows[0]);
        _w = entries.Length;
        _h = rows.Length;
        Create();

        for (int i = 0; i < Height; i++)
        {
          entries = CSCTypeMethods.ToDoubleArray(rows[i]);
          for (int j = 0; j < Width; j++)
          {
            _m[i, j] = entries[j];
          }
        }
      }
      catch (Exception)
      {
        _w = 3;
        _h = 3;
        Create();
        CSCConsole.Error("CSCRealMatrix::CSCRealMatrix(string serialization)", "Parse error in serialization of object: " + name + ", please check the syntax");
      }

    }

    public string Serialize()
    {
      StringBuilder builder = new StringBuilder();
      for (int i = 0; i < Height; i++)
      {
        for (int j = 0; j < Width; j++)
        {
          builder.Append(_m[i, j].ToString(CultureInfo.InvariantCulture));
          if (j < Width - 1)
            builder.Append(", ");
        }
        builder.Append("; ");
      }
      return builder.ToString().Trim(new char[] { ';', ' ' });
    }

    public override string ToString()
    {
      StringBuilder builder = new StringBuilder();
      for (int i = 0; i < Height; i++)
      {
        for (int j = 0; j < Width; j++)
        {
          builder.Append(_m[i, j].ToString() + ", ");
        }
        builder.Append("\r\n");
      }
      return builder.ToString();
    }

    /// <summary>
    /// Ends every row with "\r\n". TrimEnd with an empty set removes trailing whitespace, so the
    /// final line break is dropped.
    /// </summary>
    public string ToFormatString(string format)
    {
      StringBuilder builder = new StringBuilder();
      for (int i = 0; i < Height; i++)
      {
        for (int j = 0; j < Width; j++)
        {
          builder.Append(CSCTypeMethods.ToFormatString(_m[i, j], format,false));

          if (j < Width - 1)
            builder.Append(", ");
        }
        builder.Append("\r\n");
      }
      return builder.ToString().TrimEnd(new char[] { });
    }


    public double this[int i, int j]
    {
      get { return _m[i, j]; }
      set { _m[i, j] = value; }
    }


    public CSCRealMatrix Transpose()
    {
      CSCRealMatrix result = new CSCRealMatrix(Height, Width);

      for (int i = 0; i < Height; i++)
      {
        for (int j = 0; j < Width; j++)
        {
          result[j, i] = _m[i, j];
        }        
      }

      return result;
    }

    public static CSCRealMatrix operator -(CSCRealMatrix M)
    {
      CSCRealMatrix x = new CSCRealMatrix(M.Width, M.Height);
      for (int i = 0; i < M.Height; i++)
      {
        for (int j = 0; j < M.Width; j++)
        {
          x[i, j] = -M[i, j];
        }
      }
      return x;
    }

    /// <summary>
    /// Returns null instead of throwing when sizes differ, so callers must check the result;
    /// subtraction and the matrix product do the same.
    /// </summary>
    public static CSCRealMatrix operator +(CSCRealMatrix M1, CSCRealMatrix M2)
    {
      if (M1.Width != M2.Width || M1.Height != M2.Height)
        return null;

      CSCRealMatrix x = new CSCRealMatrix(M1.Width, M1.Height);
      for (int i = 0; i < M1.Height; i++)
      {
        for (int j = 0; j < M1.Width; j++)
        {
          x[i, j] = M1[i, j] + M2[i, j];
        }
      }
      return x;
    }

    public static CSCRealMatrix operator -(CSCRealMatrix M1, CSCRealMatrix M2)
    {
      if (M1.Width != M2.Width || M1.Height != M2.Height)
        return null;

      CSCRealMatrix x = new CSCRealMatrix(M1.Width, M1.Height);
      for (int i = 0; i < M1.Height; i++)
      {
        for (int j = 0; j < M1.Width; j++)
        {
          x[i, j] = M1[i, j] - M2[i, j];
        }
      }
      return x;
    }

    public static CSCRealMatrix operator *(double a, CSCRealMatrix M)
    {
      CSCRealMatrix x = new CSCRealMatrix(M.Width, M.Height);
      for (int i = 0; i < M.Height; i++)
      {
        for (int j = 0; j < M.Width; j++)
        {
          x[i, j] = a * M[i, j];
        }
      }
      return x;
    }


    public static CSCRealMatrix operator *(CSCRealMatrix M, double a)
    {
      CSCRealMatrix x = new CSCRealMatrix(M.Width, M.Height);
      for (int i = 0; i < M.Height; i++)
      {
        for (int j = 0; j < M.Width; j++)
        {
          x[i, j] = a * M[i, j];
        }
      }
      return x;
    }


    /// <summary>
    /// An h by m matrix times an m by w matrix gives an h by w result. Each entry is the dot
    /// product of a row of M1 with a column of M2, so a 2 by 3 times a 3 by 4 gives 2 by 4.
    /// </summary>
    public static CSCRealMatrix operator *(CSCRealMatrix M1, CSCRealMatrix M2)
    {
      if (M1.Width != M2.Height)
        return null;

      int w = M2.Width;
      int h = M1.Height;
      int m = M1.Width;

      CSCRealMatrix R = new CSCRealMatrix(w, h);

      for (int i = 0; i < h; i++)
      {
        for (int j = 0; j < w; j++)
        {
          double accum = 0;
          for (int k = 0; k < m; k++)
          {
            accum = accum + M1[i, k] * M2[k, j];
          }
          R[i, j] = accum;
        }
      }
      return R;
    }

    public static CSCRealMatrix operator /(CSCRealMatrix M, double a)
    {
      CSCRealMatrix x = new CSCRealMatrix(M.Width, M.Height);

      for (int i = 0; i < M.Height; i++)
      {
        for (int j = 0; j < M.Width; j++)
        {
          x[i, j] = M[i, j] / a;
        }
      }
      return x;
    }



    public static CSCRealMatrix _1(int size)
    {
      CSCRealMatrix x = new CSCRealMatrix(size);
      for (int i = 0; i < size; i++)
      {
        x[i, i] = 1;
      }
      return x;
    }

    /// <summary>
    /// Approximates the matrix exponential as (I + M/iterations) to the power iterations, by
    /// repeated multiplication. For the 1 by 1 matrix {1} and 2 iterations, b is 1.5 and the result
    /// 2.25, against e ≈ 2.718. Non-square input gives null. Zero or negative iterations skip the
    /// loop and return the identity.
    /// </summary>
    public static CSCRealMatrix Exp(CSCRealMatrix M, int iterations)
    {
      if (M.Width != M.Height)
        return null;

      CSCRealMatrix b = _1(M.Width) + (1.0 / iterations) * M;

      CSCRealMatrix r = _1(M.Width);
      for (int i = 0; i < iterations; i++)
      {
        r = r * b;
      }

      return r;

    }

    public int Width { get { return _w; } }
    public int Height { get { return _h; } }

    /// <summary>
    /// Allocates [Height, Width] storage from the current _w and _h and zeroes it, so every
    /// constructor must set both before calling it.
    /// </summary>
    private void Create()
    {
      _m = new double[Height, Width];
      for (int i = 0; i < Height; i++)
      {
        for (int j = 0; j < Width; j++)
        {
          _m[i, j] = 0;
        }
      }
    }

    private double[,] _m;
    int _w = 3;
    int _h = 3;
  }


}
