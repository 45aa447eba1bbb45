/*
 * Holds application-wide texts, file dialog filters and the current document state, and builds the
 * window caption suffix from them. CurrentPath and Unsaved are set by other code and read by
 * CurrentFile. OpenBrowser opens a URL through the shell.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Diagnostics;

namespace CSharpCalc
{
    public static class Settings
    {
        public static string ProgramName = "CSharpCalc v1.0";
        public static string DefaultCaption = "CSharpCalc v1.0 beta 3";
        public static string SplashScreenVersionLabel = DefaultCaption + "  © 2017-2018 by Alex Sample";
        public static string DefaultURL = "http://www.scriptcalculator.example/";
        public static string CurrentPath = "";
        /// <summary>
        /// Filter strings pair a description with a pattern, separated by |, as file dialogs
        /// expect.
        /// </summary>
        public static string DefaultFileFilter = "CSharpCalc files(*.csc)|*.csc|C# files(*.cs)|*.cs|Text files(*.txt)|*.txt|All files (*.*)|*.*";
        public static string CSCFileFilter = "CSharpCalc files(*.csc)|*.csc";
        public static string PNGFileFilter = "Portable netowrk graphics(*.png)|*.png";
        public static string CalculationAborted = "The calculation was aborted by the user!";
        public static string CompilationSuccessful = "Compilation successful";
        public static string InternCompilationError = "Internal compilation error";
        public static string InlineCompilationError = "Compilation error in inline file: ";
        public static string NormalTermination = "Simulation finished normally...";
        public static string InteruptedTermination = "Simulation terminated by the user...";
        public static string CannotSaveDisplay = "The displayed image could not be saved!";
        public static string ForbiddenAssemblyMessage = "Security alert! Compilation cancelled.\r\n\r\n" +
            "This script contains one or more references to a forbidden assembly.\r\n\r\n" +
            "Explicit references to System.IO and System.Net are not allowed in a CSharpCalc script! In order to read and write files from within this script please use the class CSCDataIO.";
        private static bool _unsaved = false;
        /// <summary>
        /// Appends the executing assembly's four-part version number to the default caption.
        /// </summary>
        public static string MainCaption()
        {
            return DefaultCaption + " Build: " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
        /// <summary>
        /// Caption suffix: empty without a path, otherwise " - " and the file name, with "*" added
        /// when unsaved. C:\work\calc.csc while unsaved gives " - calc.csc*".
        /// </summary>
        public static string CurrentFile
        {
            get
            {
                string res = "";
                if (String.IsNullOrEmpty(CurrentPath))
                    res = "";
                else if (Unsaved)
                    res = " - " + Path.GetFileName(CurrentPath) + "*";
                else
                    res = " - " + Path.GetFileName(CurrentPath);
                return res;
            }
        }
        public static bool Unsaved
        {
            get {return _unsaved;}
            set{_unsaved = value;}
        }
        /// <summary>
        /// UseShellExecute lets the system open the URL with its default handler, and ErrorDialog
        /// shows a system error dialog if starting fails. Returns false when Process.Start throws.
        /// </summary>
        public static bool OpenBrowser(string url)
        {
            try
            {
                Process.Start(new ProcessStartInfo(url) { UseShellExecute = true, ErrorDialog = true});
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
