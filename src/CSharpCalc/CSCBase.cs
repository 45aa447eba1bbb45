/*
 * Manages where the program keeps its working files and turns compiler errors into entries tied to
 * the source lines. CSCWorkspaceManager holds shared static state: LocalMode picks the root
 * folder, every folder path is derived from it on each read, and DataDirectory is the single value
 * stored in the configuration file under the Etc folder. Initialize tries the local config, then
 * the profile config, then creating a workspace in the profile and finally in the local folder.
 * CSCError copies a compiler error and, through CSCLineMap, swaps its line for the mapped line or
 * a fixed message.
 */
using System;
using System.Threading;
using System.IO;
using System.Windows;
using System.CodeDom.Compiler;
using CSCRuntime;
using Microsoft.CSharp;


namespace CSharpCalc
{
	public static class CSCWorkspaceManager
	{
		private static string _datadirectory="";
		private static string _workspacefolder = "CSharpCalc Workspace";
		private static string _inlinefolder = "Inline";
		private static string _codefolder = "Source";
		private static string _templatefolder = "Templates";
		private static string _etcfolder = "Etc";
		private static string _configfile = "csharpcalc.conf";
		/// <summary>
		/// Starts true so the first ReadConfigFile in Initialize looks in the local folder.
		/// </summary>
		private static bool _localmode = true;

		public static bool Initialize()
		{
			CSCSplashScreen.Display(50,true);
			LocalMode = true;
			// When the profile workspace is created, Initialize returns true without reading the
			// config; that file holds whatever DataDirectory was at that moment.
			if (!ReadConfigFile())
			{
				LocalMode = false;
				if (!ReadConfigFile())
				{
					if (!CreateWorkspace())
					{
						LocalMode = true;
						CreateWorkspace();
						// Reached only when the profile workspace could not be created; the local
						// CreateWorkspace result is ignored and success rests on reading the file
						// it wrote.
						if (!ReadConfigFile()) return false;
					}
				}
			}
			// Blocks the calling thread for five seconds so the splash stays visible before
			// SigHide.
			Thread.Sleep(5000);
			CSCSplashScreen.SigHide();
			return true;
		}
	
		public static bool ActivateUserProfile()
		{
			// LocalMode is switched before reading because every folder path is computed from it;
			// it stays switched even when false is returned.
			if (!LocalMode) return true;
			LocalMode = false;
			if (!ReadConfigFile())
			{
				if (!CreateWorkspace()) return false;
			}
			return true;
		}

		public static bool ActivateLocalFolder()
		{
			if (LocalMode) return true;		
			LocalMode = true;
			if (!ReadConfigFile())
			{
				if (!CreateWorkspace()) return false;
			}
			return true;
		}

		public static void SaveConfiguration()
		{
			try
			{
				string file = Path.Combine(EtcFolder, _configfile);
				// The whole file is just the DataDirectory text; ReadConfigFile reads it back
				// trimmed.
				File.WriteAllText(file, DataDirectory);
			}
			catch (Exception)
			{
				// Any failure in this retry is swallowed; the nested SaveConfiguration from
				// CreateWorkspace cannot come back here again, because Etc is created before that
				// call.
				try
				{
					// Only missing folders call for CreateWorkspace, which saves the configuration again
					if (!Directory.Exists(EtcFolder))
						CreateWorkspace();
					string file = Path.Combine(EtcFolder, _configfile);
					File.WriteAllText(file, DataDirectory);
				}
				catch (Exception)
				{
					
				}
			}
		}

		public static string DataDirectory
		{
			get { return _datadirectory; }
			set { _datadirectory = value; }
		}

		public static string DataDirectoryLabel
		{
			get { return "Data directory: " + DataDirectory; }
		}

		public static string WorkspaceFolder
		{
			get
			{
				// Local mode uses the current working directory, so the workspace moves with the
				// folder the program starts in; otherwise the Personal special folder is used.
				if (LocalMode)
					return Path.Combine(Path.GetFullPath("."), _workspacefolder);
				else
					return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), _workspacefolder);
			}
		}

		public static string WorkspaceLabel
		{
			get
			{
				if (LocalMode) return "Local folder";
				else return "My Documents";
			}
		}

		public static string InlineFolder
		{
			get
			{
				return Path.Combine(WorkspaceFolder, _inlinefolder);
			}
		}

		public static string CodeFolder
		{
			get
			{
				return Path.Combine(WorkspaceFolder, _codefolder);
			}
		}

		public static string TemplateFolder
		{
			get
			{
				return Path.Combine(WorkspaceFolder, _templatefolder);
			}
		}

		public static string EtcFolder
		{
			get
			{
				return Path.Combine(WorkspaceFolder, _etcfolder);
			}
		}

		public static bool LocalMode
		{
			get { return _localmode; }
			set { _localmode = value; }
		}

		#region private methods

		private static bool ReadConfigFile()
		{
			string file = Path.Combine(EtcFolder, _configfile);
			if (File.Exists(file))
			{
				try
				{
					string temp = File.ReadAllText(file).Trim();
					DataDirectory = "";
					// The text counts only if shorter than 256 characters and an existing folder;
					// otherwise DataDirectory is cleared, yet true is still returned.
					if (temp.Length < 256 && Directory.Exists(temp))
						DataDirectory = temp;
				}
				catch (Exception)
				{
					DataDirectory = "";
					return false;
				}
				return true;
			}
			// Besides a read exception, a missing file is the only case that returns false.
			return false;
		}

		private static bool CreateWorkspace()
		{
			try
			{
				// Each folder is created only if absent, so running this on an existing workspace
				// just rewrites the config.
				if (!Directory.Exists(WorkspaceFolder))
					Directory.CreateDirectory(WorkspaceFolder);
				if (!Directory.Exists(EtcFolder))
					Directory.CreateDirectory(EtcFolder);
				if (!Directory.Exists(CodeFolder))
					Directory.CreateDirectory(CodeFolder);
				if (!Directory.Exists(TemplateFolder))
					Directory.CreateDirectory(TemplateFolder);
				if (!Directory.Exists(InlineFolder))
					Directory.CreateDirectory(InlineFolder);
				SaveConfiguration();
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
		#endregion
	}

	public class CSCError
	{
		private int _line;
		private int _column;
		private string _errorno="";
		private string _errortext ="";
		private bool _iswarning;
		private bool _ismessage;
		private bool _isvalid;

		public CSCError() { }

		public CSCError(int line, int column, string errorno, string errortext, bool iswarning, bool ismessage)
		{
			Line = line;
			Column = column;
			ErrorNo = errorno;
			ErrorText = errortext;
			IsWarning = iswarning;
			IsMessage = ismessage;
			IsValid = true;
		}

		public CSCError(CompilerError error)
		{
			// The map is queried with the compiler's line minus one; a null entry leaves every
			// field at its default, including IsValid false.
			CSCLineMapEntry entry = CSCLineMap.GetEntry(error.Line - 1);

			if (entry != null)
			{
				// LineNumber -1 and -2 select a fixed message from Settings instead of the
				// compiler text; LineStr and ColumnStr later print both as blank.
				if (entry.LineNumber == -1)
				{
					Line = -1;
					Column = -1;
					ErrorNo = error.ErrorNumber;
					ErrorText = Settings.InternCompilationError;
					IsWarning = error.IsWarning;
					IsMessage = false;
					IsValid = true;
				}
				else if (entry.LineNumber == -2)
				{
					Line = -2;
					Column = -1;
					ErrorNo = error.ErrorNumber;
					ErrorText = Settings.InlineCompilationError + entry.Message;
					IsWarning = error.IsWarning;
					IsMessage = false;
					IsValid = true;
				}
				else
				{
					// Otherwise the mapped line replaces the compiler's line, while the compiler's
					// column is kept.
					Line = entry.LineNumber;
					Column = error.Column;
					ErrorNo = error.ErrorNumber;
					ErrorText = error.ErrorText;
					IsWarning = error.IsWarning;
					IsMessage = false;
					IsValid = true;
				}
			}
		}

		public int Line
		{
			get { return _line; }
			set { _line = value; }
		}

		public string LineStr
		{
			get
			{
				if (Line < 0) return "";
				else return Line.ToString();
			}
		}

		public int Column
		{
			get { return _column; }
			set { _column = value; }
		}

		public string ColumnStr
		{
			get
			{
				if (Column < 0) return "";
				else return Column.ToString();
			}
		}

		public string ErrorNo
		{
			get { return _errorno; }
			set { _errorno = value; }
		}

		public string ErrorText
		{
			get { return _errortext; }
			set { _errortext = value; }
		}

		public bool IsWarning
		{
			get { return _iswarning; }
			set { _iswarning = value; }
		}

		public bool IsMessage
		{
			get { return _ismessage; }
			set { _ismessage = value; }
		}

		public bool IsValid
		{
			get { return _isvalid; }
			set { _isvalid = value; }
		}
	}
}
