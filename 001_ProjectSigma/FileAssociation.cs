using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ObroBex
{
    static class FileAssociation
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        static extern int GetShortPathName(string longPath, StringBuilder shortPath, int size);

        /// <summary>The path's short (8.3) form for a command line on Windows; elsewhere, or when it has none, the path itself.</summary>
        internal static string ToShortPathName(string path)
        {
            // Any platform other than Windows NT has no 8.3 names, so the path is returned
            // unchanged.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return path;
            StringBuilder shortPath = new StringBuilder(path.Length + 1);
            int length = GetShortPathName(path, shortPath, shortPath.Capacity);
            // A return of 0 means failure, and one not below the capacity is the size the buffer
            // would need; both cases keep the original path.
            return length > 0 && length < shortPath.Capacity ? shortPath.ToString() : path;
        }
    }
}
