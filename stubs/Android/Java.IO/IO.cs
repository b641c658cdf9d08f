// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: File (backed by System.IO) and IOException.
using System;
using System.Globalization;

namespace Java.IO
{
    public class IOException : Java.Lang.Exception { public IOException() { } public IOException(string message) : base(message) { } }

    public class File : Java.Lang.Object
    {
        readonly string path;
        public File(string path) { this.path = path; }
        public string AbsolutePath => System.IO.Path.GetFullPath(path);
        public string Name => System.IO.Path.GetFileName(path);
        public File ParentFile { get { var p = System.IO.Path.GetDirectoryName(AbsolutePath); return p == null ? null : new File(p); } }
        public bool Mkdirs() { if (System.IO.Directory.Exists(path)) return false; System.IO.Directory.CreateDirectory(path); return true; }
        public override string ToString() => path;
    }
}
