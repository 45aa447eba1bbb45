/*
 * Splits user source into class and main sections, using lines that contain "<classcode>" or
 * "<maincode>" as switches. Lines starting with //inline are replaced by the contents of a file
 * under the inline folder. Every kept line goes into CSCLineMap with its source line number and
 * section, and CSCLineMap.Process then builds the complete program. SetCode must run before the
 * Get*Code methods, since those read CSCLineMap.Output. InlinePath and ForbiddenReference are
 * static state that each SetCode call resets.
 */
using System;
using System.Text;
using CSCRuntime;
using System.IO;

namespace CSharpCalc
{
    public static class CSCCodeSegmentation
    {
        private static string _inlinepath = "";
        private static bool _forbiddenreference = false;
        /// <summary>
        /// Returns false as soon as an inline directive cannot be resolved. In that case CSCLineMap
        /// keeps only the lines added so far and Process is not called.
        /// </summary>
        public static bool SetCode(string sourcecode)
        {
            int linenumber = 0;
            int context = CSCLineMapEntry.MAINCONTEXT;
            ForbiddenReference = false;
            InlinePath = "";
            CSCLineMap.Initialize();
            // Splitting on '\n' leaves any '\r' on each line; l trims it, and CSCLineMap.Add trims
            // the end of the stored line.
            string[] lines = sourcecode.Split('\n');
            foreach (string line in lines)
            {
                string l = line.Trim();
                // A plain substring test on the trimmed line, so a mention inside a comment or
                // string also sets the flag.
                if (IsForbidden(l))
                    ForbiddenReference = true;
                // Marker lines are not stored, but they still consume a line number so later line
                // numbers match the user's source.
                if (l.Contains("<classcode>"))
                { context = CSCLineMapEntry.CLASSCONTEXT; linenumber++; continue; }
                if (l.Contains("<maincode>"))
                { context = CSCLineMapEntry.MAINCONTEXT; linenumber++; continue; }
                if (l.StartsWith("//inline"))
                {
                    string[] inlinedlines = InlineCode(l);
                    if (inlinedlines == null) return false;
                    foreach (string il in inlinedlines)
                    {
                        if (IsForbidden(il))
                            ForbiddenReference = true;
                        // Inlined lines get line number -2 and are marked processed, with the
                        // resolved file path as their message. They do not advance linenumber;
                        // only the directive line itself does.
                        CSCLineMap.Add(il, -2, CSCLineMapEntry.INLINECONTEXT, true, InlinePath);
                    }
                    linenumber++;
                    continue;
                }
                // Lines are stored untrimmed apart from the trailing trim in Add, so indentation
                // is kept.
                if (context == CSCLineMapEntry.CLASSCONTEXT)
                    CSCLineMap.Add(line, linenumber, context);
                if (context == CSCLineMapEntry.MAINCONTEXT)
                    CSCLineMap.Add(line, linenumber, context);
                linenumber++;
            }
            CSCLineMap.Process();
            return true;
        }
        public static string GetFullCode()
        {
            StringBuilder sb = new StringBuilder();
            foreach (CSCLineMapEntry e in CSCLineMap.Output)
            {
                sb.Append(e.Line + "\r\n");
            }
            return sb.ToString();
        }
        /// <summary>
        /// Keeps only main-section lines. Inlined lines and the header, mid and footer fragments
        /// (context 0) appear only in GetFullCode.
        /// </summary>
        public static string GetMainCode()
        {
            StringBuilder sb = new StringBuilder();
            foreach (CSCLineMapEntry e in CSCLineMap.Output)
            {
                if (e.Context == CSCLineMapEntry.MAINCONTEXT)
                    sb.Append(e.Line + "\r\n");
            }
            return sb.ToString();
        }
        public static string GetClassCode()
        {
            StringBuilder sb = new StringBuilder();
            foreach (CSCLineMapEntry e in CSCLineMap.Output)
            {
                if (e.Context == CSCLineMapEntry.CLASSCONTEXT)
                    sb.Append(e.Line + "\r\n");
            }
            return sb.ToString();
        }
        private static string[] InlineCode(string inlinestatement)
        {
            try
            {
                // Substring(9) skips "//inline" plus one separator character, and trailing
                // semicolons are removed. "//inline lib.cs;" gives "lib.cs". A bare "//inline" is
                // too short, throws, and returns null.
                string fullpath = inlinestatement.Substring(9).TrimEnd(';');
                // Path.Combine returns the second argument unchanged when it is rooted, so an
                // absolute path escapes the folder here. It is then rejected by the containment
                // check.
                InlinePath = Path.Combine(CSCWorkspaceManager.InlineFolder, fullpath);
                if (!IsInsideFolder(InlinePath, CSCWorkspaceManager.InlineFolder)) return null;
                if (!File.Exists(InlinePath)) return null;
                return File.ReadAllLines(InlinePath);
            }
            catch (Exception) { return null; }
        }
        private static bool IsForbidden(string line)
        {
            return line.Contains("System.IO") || line.Contains("System.Net");
        }
        /// <summary>
        /// Compares full paths ignoring case, after adding a trailing separator to the base. This
        /// stops a sibling such as "inline2" from matching the folder "inline". An empty folder
        /// means the current directory.
        /// </summary>
        private static bool IsInsideFolder(string path, string folder)
        {
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }
        public static string InlinePath { get { return _inlinepath; } set { _inlinepath = value; } }
        public static bool ForbiddenReference { get { return _forbiddenreference; } set { _forbiddenreference = value; } }
    }
}
