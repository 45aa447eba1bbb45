/*
 * Records source lines with their section and original line number, then lays them out as one
 * program: header fragment, inlined lines, class lines, mid fragment, main lines, footer fragment.
 * Input is filled through Add, Process copies it into Output in that order, and GetEntry maps a
 * position in the generated program back to its entry. Both lists are static and shared, so
 * Initialize must run before a new Add sequence.
 */
using System;
using System.Collections.Generic;
using CSCRuntime;

namespace CSharpCalc
{
    public class CSCLineMapEntry
    {
        public const int OFFCONTEXT = 0;
        public const int MAINCONTEXT = 1;
        public const int CLASSCONTEXT = 2;
        public const int INLINECONTEXT = 3;
        /// <summary>
        /// Source line number. Generated fragments use -1 and inlined lines use -2.
        /// </summary>
        private int _linenumber;
        /// <summary>
        /// Position in the generated program. It is -1 in Input and is assigned in Output by
        /// Process.
        /// </summary>
        private int _codeindex;
        private bool _processed;
        private string _line = "";
        /// <summary>
        /// Stays -1 until Add or AddOutput sets it.
        /// </summary>
        private int _context = -1;
        /// <summary>
        /// Holds the inline file path for inlined lines or a fragment label such as "Header code";
        /// otherwise empty.
        /// </summary>
        private string _message = "";
        public CSCLineMapEntry() { }
        public string Line { get { return _line; } set { _line = value; } }
        public int LineNumber { get { return _linenumber; } set { _linenumber = value; } }
        public bool Processed { get { return _processed; } set { _processed = value; } }
        public int CodeIndex { get { return _codeindex; } set { _codeindex = value; } }
        public string Message { get { return _message; } set { _message = value; } }
        public int Context { get { return _context; } set { _context = value; } }

    }
    public static class CSCLineMap
    {
        private static List<CSCLineMapEntry> _input = new List<CSCLineMapEntry>();
        private static List<CSCLineMapEntry> _output = new List<CSCLineMapEntry>();
        public static void Initialize() { Input.Clear(); Output.Clear(); }
        public static void Add(string line, int linenumber, int context) { Add(line, linenumber, context, false, ""); }
        public static void Add(string line, int linenumber, int context, bool processed, string message) 
        { 
            CSCLineMapEntry e = new CSCLineMapEntry();
            e.Line = line.TrimEnd();
            e.LineNumber = linenumber;
            e.Context = context;
            e.CodeIndex = -1;
            e.Processed = processed;
            e.Message = message;
            Input.Add(e);
        }
        public static void Process()
        {
            //Header code
            //Inline code
            //Class code
            //Mid code
            //Main code
            //Footer code
            int codeindex = 0;
            foreach (string l in CSCCodeFragments.HeaderCode)
                AddOutput(l, -1, 0, codeindex++, true, "Header code");
            foreach (CSCLineMapEntry e in Input)
            {
                if (e.Context == CSCLineMapEntry.INLINECONTEXT) AddOutput(e, codeindex++);
            }
            foreach (CSCLineMapEntry e in Input)
            {
                if (e.Context == CSCLineMapEntry.CLASSCONTEXT) AddOutput(e, codeindex++);
            }
            foreach (string l in CSCCodeFragments.MidCode)
                AddOutput(l, -1, 0, codeindex++, true, "Mid code");
            foreach (CSCLineMapEntry e in Input)
            {
                if (e.Context == CSCLineMapEntry.MAINCONTEXT) AddOutput(e, codeindex++);
            }
            foreach (string l in CSCCodeFragments.FooterCode)
                AddOutput(l, -1, 0, codeindex++, true, "Footer code");
        }
        public static List<CSCLineMapEntry> Input { get { return _input; } }
        public static List<CSCLineMapEntry> Output { get { return _output; } }
        /// <summary>
        /// Linear search that returns the first entry with that index, or null when none matches.
        /// </summary>
        public static CSCLineMapEntry GetEntry(int codeindex)
        {
            foreach (CSCLineMapEntry e in Output)
            {
                if (e.CodeIndex == codeindex) return e;
            }
            return null;
        }
        private static void AddOutput(string line, int linenumber, int context, int codeindex, bool processed, string message)
        {
            CSCLineMapEntry e = new CSCLineMapEntry();
            e.Line = line;
            e.LineNumber = linenumber;
            e.Context = context;
            e.CodeIndex = codeindex;
            e.Processed = processed;
            e.Message = message;
            Output.Add(e);
        }
        /// <summary>
        /// Copies into a new entry, so changes to Output entries do not affect Input.
        /// </summary>
        private static void AddOutput(CSCLineMapEntry inentry, int codeindex)
        {
            CSCLineMapEntry e = new CSCLineMapEntry();
            e.Line = inentry.Line;
            e.LineNumber = inentry.LineNumber;
            e.Context = inentry.Context;
            e.CodeIndex = codeindex;
            e.Processed = inentry.Processed;
            e.Message = inentry.Message;
            Output.Add(e);
        }
    }
}
