/*
 * Holds named text settings in a three-level tree: a group owns records, a record owns parameters,
 * and each parameter keeps a name and a text value. Names are stored trimmed and upper-cased, and
 * every Matches call normalizes its argument the same way, so lookups ignore case and surrounding
 * spaces. FindRecord and FindParameter search linearly and append a new entry only when no
 * existing one matches. ToString on each level builds a text block of headers and NAME=VALUE
 * lines, and the As methods read a parameter's text as a typed value when asked.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace CSCRuntime
{
	public class CSCParameter
	{
		/// <summary>
		/// Default kept by the parameterless constructor; the Name setter turns an empty name into
		/// PARAM instead.
		/// </summary>
		private string _name = "VOID";
		private string _value = "0";

		public CSCParameter() { }

		public CSCParameter(string name, string val)
		{
			// name must not be null, since ToUpper on null throws a NullReferenceException before
			// the setter runs.
			Name = name.ToUpper();
			Value = val;
		}

		public CSCParameter(string name)
		{
			Name = name.ToUpper();
		}

		public override string ToString()
		{
			return Name + "=" + Value;
		}

		public bool Matches(string name)
		{
			// The argument is trimmed and upper-cased first, so " beta " matches a parameter named
			// BETA.
			if (name.Trim().ToUpper() == Name) return true;
			return false;
		}

		public string AsString()
		{
			return Value;
		}

		public bool AsBoolean()
		{
			// On text that is not a boolean, the error goes to CSCConsole.Error and false is
			// returned, so a bad value reads as false.
			bool val = false;
			try
			{
				val = Convert.ToBoolean(Value);
			}
			catch (Exception)
			{
				CSCConsole.Error("CSCParameter::AsBoolean()", "Unable to convert the string: " + Value + " to type bool, please check the syntax");
			}
			return val;
		}

		public int AsInteger()
		{
			// Same fallback as AsBoolean: text such as "12x" is reported and 0 is returned.
			int val = 0;
			try
			{
				val = Convert.ToInt32(Value);
			}
			catch (Exception)
			{
				CSCConsole.Error("CSCParameter::AsInteger()", "Unable to convert the string: " + Value + " to type integer, please check the syntax");
			}
			return val;
		}

		public double AsDouble()
		{
			double val = 0;
			try
			{
				val = Convert.ToDouble(Value);
			}
			catch (Exception)
			{
				CSCConsole.Error("CSCParameter::AsDouble()", "Unable to convert the string: " + Value + " to type double, please check the syntax");
			}
			return val;
		}

		public CSCComplex AsComplex()
		{
			return new CSCComplex(Value, Name);
		}

		public CSCRealVector AsRealVector()
		{
			return new CSCRealVector(Value, Name);
		}

		public CSCComplexVector AsComplexVector()
		{
			return new CSCComplexVector(Value, Name);
		}

		public CSCRealMatrix AsRealMatrix()
		{
			return new CSCRealMatrix(Value, Name);
		}

		public CSCComplexMatrix AsComplexMatrix()
		{
			return new CSCComplexMatrix(Value, Name);
		}

		public CSCRealFunction AsRealFunction()
		{
			return new CSCRealFunction(Value,Name);
		}

		public CSCComplexFunction AsComplexFunction()
		{
			return new CSCComplexFunction(Value,Name);
		}

		public CSCRealVectorFunction AsRealVectorFunction()
		{
			return new CSCRealVectorFunction(Value,Name);
		}

		public CSCComplexVectorFunction AsComplexVectorFunction()
		{
			return new CSCComplexVectorFunction(Value,Name);
		}

		public string Name
		{
			get { return _name; }
			set
			{
				// A name made only of spaces passes this check and is stored as an empty string
				// after Trim.
				if (value == "") _name = "PARAM";
				else _name = value.Trim().ToUpper();
			}
		}

		public string Value
		{
			get { return _value; }
			set
			{
				// Surrounding whitespace is dropped on every assignment, so "  3.5 " is stored as
				// "3.5" before any conversion.
				_value = value.Trim();
			}
		}
	}

	public class CSCParameterGroup
	{
		private string _name = "VOID";
		/// <summary>
		/// Only FindRecord adds to this list, and it adds a name only when no record matches it.
		/// </summary>
		private List<CSCParameterRecord> _records = new List<CSCParameterRecord>();

		public CSCParameterGroup() { }

		public CSCParameterGroup(string name)
		{
			Name = name;
		}

		public override string ToString()
		{
			StringBuilder app = new StringBuilder();
			// A GROUP header and a dashed comment line come first, followed by each record's own
			// RECORD block.
			app.Append("GROUP " + Name + "\r\n");
			app.Append("# -----------------------------------------------\r\n");
			foreach (CSCParameterRecord record in _records)
			{
				app.Append(record.ToString() + "\r\n");
			}
			return app.ToString();
		}

		public bool Matches(string name)
		{
			if (name.Trim().ToUpper() == Name) return true;
			return false;
		}

		/// <summary>
		/// Returns a new list, so callers can change it without changing the group; with
		/// includeglobal false the record named GLOBAL is left out.
		/// </summary>
		public List<CSCParameterRecord> Records(bool includeglobal)
		{
			List<CSCParameterRecord> temp = new List<CSCParameterRecord>();
			foreach (CSCParameterRecord rec in _records)
			{
				if (!includeglobal)
				{
					if (!rec.Matches("GLOBAL"))
						temp.Add(rec);
				}
				else temp.Add(rec);
			}
			return temp;
		}

		public CSCParameterRecord FindRecord(string name, bool create)
		{
			foreach (CSCParameterRecord r in _records)
			{
				if (r.Matches(name))
				{
					return r;
				}
			}
			// With create false a missing record gives null; otherwise the new record is appended
			// after the existing ones.
			if (!create) return null;
			CSCParameterRecord record = new CSCParameterRecord(name);
			_records.Add(record);
			return record;
		}

		public string Name
		{
			get { return _name; }
			set
			{
				// An empty name is ignored and the previous name, VOID by default, is kept.
				if (value == "") return;
				_name = value.Trim().ToUpper();
			}
		}
	}

	public class CSCParameterRecord
	{
		private string _name = "VOID";
		private List<CSCParameter> _parameters = new List<CSCParameter>();

		public CSCParameterRecord() { }

		public CSCParameterRecord(string name)
		{
			Name = name;
		}

		public override string ToString()
		{
			StringBuilder app = new StringBuilder();
			app.Append("RECORD " + Name + "\r\n");
			app.Append("# -----------------------------------------------\r\n");
			foreach (CSCParameter param in _parameters)
			{
				app.Append(param.ToString() + "\r\n");
			}
			return app.ToString();
		}

		public bool Matches(string name)
		{
			if (name.Trim().ToUpper() == Name) return true;
			return false;
		}


		public CSCParameter FindParameter(string name, bool create)
		{
			foreach (CSCParameter param in _parameters)
			{
				if (param.Matches(name))
				{
					return param;
				}
			}
			if (!create) return null;
			// A parameter created here keeps the value 0 from its field default until Value is
			// set.
			CSCParameter parameter = new CSCParameter(name);
			_parameters.Add(parameter);
			return parameter;
		}

		public string Name
		{
			get { return _name; }
			set
			{
				if (value == "") return;
				_name = value.Trim().ToUpper();
			}
		}
	}
}
