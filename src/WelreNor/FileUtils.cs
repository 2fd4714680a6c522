using System;
using System.Collections;
using System.IO;

namespace WelreNor
{
    public static class FileUtils
    {
        /// <summary>
        /// The whole file, or null when it does not exist.
        /// </summary>
        public static byte[] GetFileData(string path)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            return File.ReadAllBytes(path);
        }

        /// <summary>
        /// Reads the file on a coroutine and hands its bytes (null when missing) to the callback a frame later.
        /// </summary>
        public static void GetFileDataAsync(string path, Action<byte[]> callback)
        {
            AppInterface.StartCoroutine(GetFileDataItor(path, callback));
        }

        private static IEnumerator GetFileDataItor(string path, Action<byte[]> callback)
        {
            byte[] data = GetFileData(path);
            yield return null;
            callback(data);
        }

        /// <summary>
        /// Joins with a single '/'; an empty part leaves the other as it is.
        /// </summary>
        public static string CombinePath(string a, string b)
        {
            if (string.IsNullOrEmpty(a))
            {
                return b;
            }
            if (string.IsNullOrEmpty(b))
            {
                return a;
            }
            return a.TrimEnd('/', '\\') + "/" + b.TrimStart('/', '\\');
        }
    }
}
