/*
 * Reads and writes text, bytes and images under the workspace data directory, and builds numbered
 * file names for output series. Every file name is resolved against
 * CSCWorkspaceManager.DataDirectory and rejected when the result lies outside it; names containing
 * ".." are refused before that step. Failures do not throw: writers return false, and readers
 * return "" or null. A static prefix, extension and counter, shared by all callers, form names
 * like file00000007.dat, and Initialize restores their defaults.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using CSharpCalc;

namespace CSCRuntime
{
    public static class CSCDataIO
    {
        public static void Initialize()
        {
            _prefix = "file";
            _extension = "dat";
            _count = false;
            _counter = 0;
        }
        /// <summary>
        /// Returns true only when the file was written; File.WriteAllText replaces an existing
        /// file.
        /// </summary>
        public static bool WriteTextToFile(string filename, string text)
        {
            if (filename == null || filename.Contains("..")) return false;
            try
            {
                string path = ResolveDataPath(filename);
                if (path == null) return false;
                File.WriteAllText(path, text);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Takes its name from NextFilename, which adds the counter even when counting is disabled
        /// and advances it on every call, including failed writes.
        /// </summary>
        public static bool WriteTextToFile(string text)
        {
            try
            {
                string path = ResolveDataPath(NextFilename());
                if (path == null) return false;
                File.WriteAllText(path, text);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Any failure, including a refused name or a missing file, returns an empty string, which
        /// looks the same as an empty file.
        /// </summary>
        public static string ReadTextFromFile(string filename)
        {
            if (filename == null || filename.Contains("..")) return "";
            try
            {
                string path = ResolveDataPath(filename);
                if (path == null) return "";
                return File.ReadAllText(path);
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Returns null when the name is refused or the image cannot be loaded.
        /// </summary>
        public static Bitmap ReadImageFromFile(string filename)
        {
            if (filename == null || filename.Contains("..")) return null;
            try
            {
                string path = ResolveDataPath(filename);
                if (path == null) return null;
                return new Bitmap(path);
            }
            catch (Exception)
            {
                return null;
            }
        }
        public static bool WriteBytesToFile(string filename, byte[] bytes)
        {
            if (filename == null || filename.Contains("..")) return false;
            try
            {
                string path = ResolveDataPath(filename);
                if (path == null) return false;
                File.WriteAllBytes(path, bytes);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public static byte[] ReadBytesFromFile(string filename)
        {
            if (filename == null || filename.Contains("..")) return null;
            try
            {
                string path = ResolveDataPath(filename);
                if (path == null) return null;
                return File.ReadAllBytes(path);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Saves CSCDisplay.Surface as PNG under the current prefix. A failed save is retried once
        /// after 100 ms, and a second failure is ignored.
        /// </summary>
        public static void WriteSurface()
        {
            // The surface is a png file; the text files keep the extension of the file pattern
            string extension = _extension;
            _extension = "png";
            string fpath = ComposeFilePath();
            _extension = extension;
            if (fpath == null) return;
            try
            {
                CSCDisplay.Surface.Save(fpath, ImageFormat.Png);
            }
            catch (Exception)
            {
                Thread.Sleep(100);
                try
                {
                    CSCDisplay.Surface.Save(fpath, ImageFormat.Png);
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// A prefix containing ".." is ignored and the old prefix is kept, while the extension is
        /// always taken.
        /// </summary>
        public static void SetFilePattern(string prefix, string extension)
        {
            if (!prefix.Contains(".."))
                _prefix = prefix;
            _extension = extension;
        }
        public static void EnableFileCounting(int start)
        {
            _count = true;
            _counter = start;
        }
        /// <summary>
        /// Formats the counter with eight digits: prefix "file", counter 42 and extension "dat"
        /// give "file00000042.dat".
        /// </summary>
        public static string NextFilename()
        {
            string num = _counter.ToString("D8");
            _counter++;
            return _prefix + num + "." + _extension;
        }
        public static void DisableFileCounting()
        {
            _count = false;
        }
        /// <summary>
        /// Without counting, the same name comes back every time, so repeated surface saves
        /// overwrite one file. With counting, the counter advances on each call.
        /// </summary>
        private static string ComposeFilePath()
        {
            if (!_count) return ResolveDataPath(_prefix + "." + _extension);
            string num = _counter.ToString("D8");
            _counter++;
            return ResolveDataPath(_prefix + num + "." + _extension);
        }
        /// <summary>
        /// Turns a name into a full path under the data directory, using the current directory when
        /// none is set. The root gets a trailing separator so a sibling such as data2 does not
        /// match data, and the comparison ignores case. Base C:\ws\data and name out\a.txt give
        /// C:\ws\data\out\a.txt, which is accepted. An absolute name pointing elsewhere replaces
        /// the base in Path.Combine and returns null.
        /// </summary>
        private static string ResolveDataPath(string filename)
        {
            string dataDir = CSCWorkspaceManager.DataDirectory;
            string baseDir = Path.GetFullPath(String.IsNullOrEmpty(dataDir) ? "." : dataDir);
            string root = baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()) ? baseDir : baseDir + Path.DirectorySeparatorChar;
            string path = Path.GetFullPath(Path.Combine(baseDir, filename));
            if (!path.StartsWith(root, StringComparison.OrdinalIgnoreCase)) return null;
            return path;
        }
        private static string _prefix = "file";
        private static string _extension = "dat";
        private static bool _count = false;
        private static int _counter = 0;
    }
}
