// A stand-in for Android's API (Mono.Android), which cannot be had here: the Java classes that the library calls.
using System.Collections.Generic;
using System.IO;

namespace Java.IO
{
    public class FileDescriptor
    {
        internal FileDescriptor(Stream stream)
        {
            Stream = stream;
        }

        internal Stream Stream { get; }
    }

    public class FileInputStream
    {
        /// <summary>
        /// Opens the file; a missing one throws, as Java's FileNotFoundException does.
        /// </summary>
        public FileInputStream(string name)
        {
            FD = new FileDescriptor(File.OpenRead(name));
        }

        public FileDescriptor FD { get; }
    }
}

namespace Java.Util
{
    public class HashMap
    {
        private readonly Dictionary<object, object> map = new Dictionary<object, object>();

        public bool ContainsKey(object key) => map.ContainsKey(key);

        public object Get(object key) => map.TryGetValue(key, out object value) ? value : null;

        public object Put(object key, object value)
        {
            object old = Get(key);
            map[key] = value;
            return old;
        }
    }
}
