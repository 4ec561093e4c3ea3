// Stand-in for the processor runtime's file access (Crestron.SimplSharp.CrestronIO): thin wrappers
// over System.IO.
namespace Crestron.SimplSharp.CrestronIO
{
    public static class File
    {
        public static bool Exists(string path) { return System.IO.File.Exists(path); }
    }

    public static class Directory
    {
        public static string[] GetFiles(string path, string searchPattern) { return System.IO.Directory.GetFiles(path, searchPattern); }
    }

    public static class Path
    {
        public static string Combine(string path1, string path2) { return System.IO.Path.Combine(path1, path2); }

        public static string GetFileNameWithoutExtension(string path) { return System.IO.Path.GetFileNameWithoutExtension(path); }
    }

    public class StreamReader : System.IO.StreamReader
    {
        public StreamReader(string path) : base(path) { }
    }
}
