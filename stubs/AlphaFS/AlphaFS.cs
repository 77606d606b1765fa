// Stand-in for the AlphaFS package (Alphaleonis.Win32.Filesystem), used where Win32 is not there (Mono on Linux).
// Only the members that Post calls. The work is handed on to System.IO, with the Win32 path rules that Post relies on:
// "\" and "/" both separate, the paths given back use "\", and "\" becomes "/" on disk.
using System.Linq;

namespace Alphaleonis.Win32.Filesystem
{
    public enum MoveOptions { None, ReplaceExisting }

    public enum CopyOptions { None, FailIfExists }

    public static class Path
    {
        static readonly char[] InvalidPathChars = "\"<>|".Concat(Enumerable.Range(0, 32).Select(c => (char)c)).ToArray();

        internal static string Win(string path) { return path.Replace('/', '\\'); }

        internal static string Disk(string path) { return path.Replace('\\', '/'); }

        static string Check(string path)
        {
            if (path.IndexOfAny(InvalidPathChars) > -1) { throw new System.ArgumentException("Illegal characters in path.", "path"); }
            return Win(path);
        }

        public static char[] GetInvalidFileNameChars()
        {
            return InvalidPathChars.Concat(":*?\\/").ToArray();
        }

        public static string GetPathRoot(string path)
        {
            string win = Check(path);
            if (win.Length >= 2 && win[1] == ':') { return win.Substring(0, win.Length > 2 && win[2] == '\\' ? 3 : 2); }
            if (win.StartsWith(@"\\"))
            {
                int share = win.IndexOf('\\', 2);
                int end = share < 0 ? -1 : win.IndexOf('\\', share + 1);
                return end < 0 ? win : win.Substring(0, end);
            }
            return win.StartsWith(@"\") ? @"\" : "";
        }

        public static bool IsPathRooted(string path)
        {
            return GetPathRoot(path) != "";
        }

        public static string GetDirectoryName(string path)
        {
            string win = Check(path), root = GetPathRoot(win);
            if (win.Length <= root.Length) { return null; }
            int end = win.LastIndexOf('\\');
            return end < root.Length ? root : win.Substring(0, end);
        }

        public static string GetFileNameWithoutExtension(string path)
        {
            return System.IO.Path.GetFileNameWithoutExtension(Disk(path));
        }

        public static string GetExtension(string path)
        {
            return System.IO.Path.GetExtension(Disk(path));
        }

        internal static bool Same(string path1, string path2)
        {
            return System.IO.Path.GetFullPath(path1).TrimEnd('/') == System.IO.Path.GetFullPath(path2).TrimEnd('/');
        }
    }

    public static class File
    {
        public static string ReadAllText(string path)
        {
            return System.IO.File.ReadAllText(Path.Disk(path));
        }

        public static string[] ReadAllLines(string path)
        {
            return System.IO.File.ReadAllLines(Path.Disk(path));
        }

        public static void WriteAllText(string path, string contents)
        {
            System.IO.File.WriteAllText(Path.Disk(path), contents);
        }

        public static bool Exists(string path)
        {
            return System.IO.File.Exists(Path.Disk(path));
        }

        public static void Move(string sourcePath, string destinationPath, MoveOptions moveOptions)
        {
            string source = Path.Disk(sourcePath), destination = Path.Disk(destinationPath);
            if (Path.Same(source, destination)) { return; }
            if (moveOptions == MoveOptions.ReplaceExisting && System.IO.File.Exists(source) && System.IO.File.Exists(destination)) { System.IO.File.Delete(destination); }
            System.IO.File.Move(source, destination);
        }

        public static void Copy(string sourcePath, string destinationPath, CopyOptions copyOptions)
        {
            System.IO.File.Copy(Path.Disk(sourcePath), Path.Disk(destinationPath), copyOptions != CopyOptions.FailIfExists);
        }
    }

    public static class Directory
    {
        public static bool Exists(string path)
        {
            return System.IO.Directory.Exists(Path.Disk(path));
        }

        public static void Delete(string path, bool recursive)
        {
            System.IO.Directory.Delete(Path.Disk(path), recursive);
        }

        public static void CreateDirectory(string path)
        {
            System.IO.Directory.CreateDirectory(Path.Disk(path));
        }

        // ReplaceExisting merges the folder into an existing one; same-named files are replaced
        public static void Move(string sourcePath, string destinationPath, MoveOptions moveOptions)
        {
            string source = Path.Disk(sourcePath), destination = Path.Disk(destinationPath);
            if (Path.Same(source, destination)) { return; }
            if (moveOptions != MoveOptions.ReplaceExisting || !System.IO.Directory.Exists(destination)) { System.IO.Directory.Move(source, destination); return; }
            foreach (string file in System.IO.Directory.GetFiles(source))
            { File.Move(file, System.IO.Path.Combine(destination, System.IO.Path.GetFileName(file)), moveOptions); }
            foreach (string folder in System.IO.Directory.GetDirectories(source))
            { Move(folder, System.IO.Path.Combine(destination, System.IO.Path.GetFileName(folder)), moveOptions); }
            System.IO.Directory.Delete(source);
        }

        // the folder's whole tree into the destination folder, which is created
        public static void Copy(string sourcePath, string destinationPath, CopyOptions copyOptions)
        {
            string source = Path.Disk(sourcePath), destination = Path.Disk(destinationPath);
            System.IO.Directory.CreateDirectory(destination);
            foreach (string file in System.IO.Directory.GetFiles(source))
            { File.Copy(file, System.IO.Path.Combine(destination, System.IO.Path.GetFileName(file)), copyOptions); }
            foreach (string folder in System.IO.Directory.GetDirectories(source))
            { Copy(folder, System.IO.Path.Combine(destination, System.IO.Path.GetFileName(folder)), copyOptions); }
        }

        public static string[] GetFiles(string path, string searchPattern, System.IO.SearchOption searchOption)
        {
            return System.IO.Directory.GetFiles(Path.Disk(path), searchPattern, searchOption).Select(Path.Win).ToArray();
        }
    }
}
