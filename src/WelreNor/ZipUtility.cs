/*
 * Compresses and expands byte arrays with BZip2, builds zip archives from files and folders, and
 * extracts or reads them. ZipFileList walks its inputs through _ZipDir and _ZipFile, which read
 * every file fully into memory and fill two dictionaries of entries, one for files and one for
 * folders. Only afterwards is the archive written: folder entries first, then file data.
 * Extraction streams each entry to disk under the target folder and skips entries whose path
 * resolves outside it. CreateZipFile and GetUnzipData read single entries from an archive held in
 * memory.
 */
using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;

namespace WelreNor
{
    public static class ZipUtility
    {
        /// <summary>
        /// Returning true for a path excludes it; for a folder, its files and subfolders are
        /// excluded too.
        /// </summary>
        public delegate bool ZipFilter(string path, string name, bool isDir);
        /// <summary>
        /// Fixed timestamp given to every entry, so archive contents do not depend on file
        /// modification times.
        /// </summary>
        private static DateTime mDefaultDateTime = DateTime.MinValue;

        static ZipUtility()
        {
            // Makes the library encode and decode entry names as UTF-8, so non-ASCII file names
            // survive; this is set once, before any zip use.
            ZipConstants.DefaultCodePage = Encoding.UTF8.CodePage;
        }

        /// <summary>
        /// 解压缩数据
        /// </summary>
        public static byte[] UnzipData(byte[] data)
        {
            // Any failure, such as data that is not BZip2, is logged and gives null rather than an
            // exception.
            try
            {
                using (MemoryStream result = new MemoryStream())
                {
                    using (MemoryStream memoryStream = new MemoryStream(data))
                    {
                        using (BZip2InputStream bZip2InputStream = new BZip2InputStream(memoryStream))
                        {
                            byte[] buffer = new byte[1024];
                            int len = 0;
                            // Reads in 1024-byte chunks until the stream reports 0 bytes,
                            // appending each chunk to result.
                            while ((len = bZip2InputStream.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                result.Write(buffer, 0, len);
                            }
                        }
                    }
                    return result.ToArray();
                }
            }
            catch (Exception ex)
            {
                UnityEngine.Debug.LogError("[ZipUtility.UnzipData]: " + ex);
            }
            return null;
        }

        /// <summary>
        /// 压缩数据
        /// </summary>
        public static byte[] ZipData(byte[] data)
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (BZip2OutputStream bZip2OutputStream = new BZip2OutputStream(memoryStream))
                {
                    bZip2OutputStream.Write(data, 0, data.Length);
                    // Closing flushes the final compressed block, so ToArray sees the complete
                    // BZip2 stream.
                    bZip2OutputStream.Close();
                }
                return memoryStream.ToArray();
            }
        }

        /// <summary>
        /// 压缩多个文件或目录
        /// </summary>
        public static bool ZipFileList(string[] fileList, string savePath, string psw = null, ZipFilter filterFunc = null)
        {
            ZipOutputStream zipOutputStream = new ZipOutputStream(File.Create(savePath));
            // Level 6 on the Deflate scale of 0 to 9, trading speed against size.
            zipOutputStream.SetLevel(6);
            if (!string.IsNullOrEmpty(psw))
            {
                zipOutputStream.Password = psw;
            }
            Dictionary<ZipEntry, byte[]> entryFileDataDic = new Dictionary<ZipEntry, byte[]>();
            Dictionary<ZipEntry, byte[]> entryDirDataDic = new Dictionary<ZipEntry, byte[]>();
            // Each input is either a folder, added with its whole tree, or a file. A path that is
            // neither leaves added false and aborts the call.
            for (int i = 0; i < fileList.Length; i++)
            {
                bool added = false;
                string path = fileList[i];
                if (Directory.Exists(path))
                {
                    added = _ZipDir(path, string.Empty, filterFunc, entryFileDataDic, entryDirDataDic);
                }
                else if (File.Exists(path))
                {
                    added = _ZipFile(path, string.Empty, filterFunc, entryFileDataDic, entryDirDataDic);
                }
                // On failure the partly written archive file is closed and left on disk, and false
                // is returned.
                if (!added)
                {
                    zipOutputStream.Close();
                    return false;
                }
            }
            List<ZipEntry> list = new List<ZipEntry>();
            // Writes a folder entry only if some file entry's name contains its name. For example,
            // "fx/" is kept when "fx/a.png" exists, while an empty "fx/empty/" is dropped.
            foreach (KeyValuePair<ZipEntry, byte[]> dirEntry in entryDirDataDic)
            {
                foreach (KeyValuePair<ZipEntry, byte[]> fileEntry in entryFileDataDic)
                {
                    if (fileEntry.Key.Name.Contains(dirEntry.Key.Name))
                    {
                        list.Add(dirEntry.Key);
                        break;
                    }
                }
            }
            // Folder entries come before any file data, in the order they were gathered.
            foreach (ZipEntry dirEntry in list)
            {
                zipOutputStream.PutNextEntry(dirEntry);
                zipOutputStream.Flush();
            }
            // Each file's bytes were read up front, so the whole input stays in memory until this
            // loop writes it.
            foreach (KeyValuePair<ZipEntry, byte[]> fileEntry in entryFileDataDic)
            {
                zipOutputStream.PutNextEntry(fileEntry.Key);
                zipOutputStream.Write(fileEntry.Value, 0, fileEntry.Value.Length);
            }
            // Finish writes the central directory that lists every entry.
            zipOutputStream.Finish();
            zipOutputStream.Close();
            return true;
        }

        /// <summary>
        /// Adds one file entry named from parentPath and fileName with its full contents. A
        /// filtered file counts as success, and any I/O error is logged and returns false.
        /// </summary>
        private static bool _ZipFile(string filePath, string parentPath, ZipFilter filterFunc, Dictionary<ZipEntry, byte[]> zipFileEntryDic, Dictionary<ZipEntry, byte[]> zipDirEntryDic)
        {
            ZipEntry zipEntry = null;
            FileStream fileStream = null;
            string fileName = Path.GetFileName(filePath);
            string entryName = FileUtils.CombinePath(parentPath, fileName);
            try
            {
                if (filterFunc != null && filterFunc(filePath, fileName, false))
                {
                    return true;
                }
                zipEntry = new ZipEntry(entryName);
                zipEntry.DosTime = 0L;
                zipEntry.DateTime = mDefaultDateTime;
                zipEntry.CompressionMethod = CompressionMethod.Deflated;
                fileStream = File.OpenRead(filePath);
                // The whole file is loaded into one array sized from its length.
                byte[] fileData = new byte[fileStream.Length];
                fileStream.Read(fileData, 0, fileData.Length);
                fileStream.Close();
                // Size is set from the bytes read so the entry header matches the data written
                // later.
                zipEntry.Size = fileData.Length;
                zipFileEntryDic.Add(zipEntry, fileData);
            }
            catch (Exception ex)
            {
                UnityEngine.Debug.LogError("[ZipUtility.ZipFile]: " + ex);
                return false;
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream.Dispose();
                }
            }
            return true;
        }

        /// <summary>
        /// Adds a folder entry with a trailing slash, then its files, then recurses into subfolders
        /// with this folder's entry name as their parent.
        /// </summary>
        private static bool _ZipDir(string filePath, string parentPath, ZipFilter filterFunc, Dictionary<ZipEntry, byte[]> zipFileEntryDic, Dictionary<ZipEntry, byte[]> zipDirEntryDic)
        {
            ZipEntry zipEntry = null;
            string fileName = Path.GetFileName(filePath);
            string entryName = FileUtils.CombinePath(parentPath, fileName);
            try
            {
                if (filterFunc != null && filterFunc(filePath, fileName, true))
                {
                    return true;
                }
                // The trailing '/' is what marks the entry as a folder in the zip format.
                zipEntry = new ZipEntry(entryName + '/');
                zipEntry.DosTime = 0L;
                zipEntry.DateTime = mDefaultDateTime;
                zipEntry.Size = 0L;
                zipEntry.CompressionMethod = CompressionMethod.Deflated;
                // Folder entries carry no data, so the value is null.
                zipDirEntryDic.Add(zipEntry, null);
                string[] files = Directory.GetFiles(filePath);
                for (int i = 0; i < files.Length; i++)
                {
                    string file = files[i];
                    _ZipFile(file, entryName, filterFunc, zipFileEntryDic, zipDirEntryDic);
                }
            }
            catch (Exception ex)
            {
                UnityEngine.Debug.LogError("[ZipUtility.ZipDirectory]: " + ex);
                return false;
            }
            string[] directories = Directory.GetDirectories(filePath);
            for (int j = 0; j < directories.Length; j++)
            {
                string subDir = directories[j];
                // A failing subfolder stops the walk and makes the whole ZipFileList call fail.
                if (!_ZipDir(subDir, entryName, filterFunc, zipFileEntryDic, zipDirEntryDic))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 解压缩
        /// </summary>
        public static bool UnzipFile(string filePath, string savePath, string psw = null)
        {
            // Opening errors, such as a missing file, are logged and give false.
            try
            {
                return _UnzipFile(File.OpenRead(filePath), savePath, psw);
            }
            catch (Exception ex)
            {
                UnityEngine.Debug.LogError("[ZipUtility.UnzipFile]: " + ex);
            }
            return false;
        }

        private static bool _UnzipFile(Stream inStream, string savePath, string psw = null)
        {
            // A null stream or an empty target path fails at once; the target folder is created if
            // needed.
            if (inStream == null || string.IsNullOrEmpty(savePath))
            {
                return false;
            }
            if (!Directory.Exists(savePath))
            {
                Directory.CreateDirectory(savePath);
            }
            ZipEntry zipEntry = null;
            using (ZipInputStream zipInputStream = new ZipInputStream(inStream))
            {
                if (!string.IsNullOrEmpty(psw))
                {
                    zipInputStream.Password = psw;
                }
                // GetNextEntry returns null after the last entry, ending the loop.
                while ((zipEntry = zipInputStream.GetNextEntry()) != null)
                {
                    if (!string.IsNullOrEmpty(zipEntry.Name))
                    {
                        string entryPath = FileUtils.CombinePath(savePath, zipEntry.Name);
                        // Entries whose name climbs out of savePath, such as "../x.txt", are
                        // logged and skipped, while the rest of the archive is still extracted.
                        if (!_IsInsideDir(savePath, entryPath))
                        {
                            UnityEngine.Debug.LogError("[ZipUtility.UnzipFile]: entry outside target folder: " + zipEntry.Name);
                            continue;
                        }
                        if (zipEntry.IsDirectory)
                        {
                            Directory.CreateDirectory(entryPath);
                        }
                        else
                        {
                            try
                            {
                                // Parent folders are created here because an archive need not list
                                // folder entries before their files.
                                Directory.CreateDirectory(Path.GetDirectoryName(entryPath));
                                using (FileStream fileStream = File.Create(entryPath))
                                {
                                    byte[] buffer = new byte[1024];
                                    while (true)
                                    {
                                        // Reading the zip stream yields only the current entry's
                                        // data and returns 0 at its end.
                                        int len = zipInputStream.Read(buffer, 0, buffer.Length);
                                        if (len <= 0)
                                        {
                                            break;
                                        }
                                        fileStream.Write(buffer, 0, len);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                UnityEngine.Debug.LogError("[ZipUtility.UnzipFile]: " + ex);
                                // A write failure stops extraction, and files already written stay
                                // in place.
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Compares full paths, each ending in one separator, by ordinal prefix. For example, base
        /// "/out" becomes "/out/", so "/out/a" passes, while "/output/a" becomes "/output/a/",
        /// which does not start with "/out/", and fails.
        /// </summary>
        private static bool _IsInsideDir(string baseDir, string path)
        {
            string fullBase = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return fullPath.StartsWith(fullBase, StringComparison.Ordinal);
        }

        [SLua.DoNotToLuaAttribute]
        public static ZipFile CreateZipFile(byte[] zipData, string psw = null)
        {
            // The returned ZipFile reads from this memory stream, so disposing it is left to the
            // caller.
            var zipStream = new MemoryStream(zipData);
            var zipFile = new ZipFile(zipStream);
            if (!string.IsNullOrEmpty(psw))
            {
                zipFile.Password = psw;
            }
            return zipFile;
        }

        [SLua.DoNotToLuaAttribute]
        public static byte[] GetUnzipData(ZipFile zipFile, string fileName, string psw = null)
        {
            if (!string.IsNullOrEmpty(psw))
            {
                zipFile.Password = psw;
            }
            var zipEntry = zipFile.GetEntry(fileName);
            if (zipEntry != null)
            {
                // The buffer is sized from the entry's uncompressed size as stored in the archive.
                byte[] bytes = new byte[zipEntry.Size];
                var stream = zipFile.GetInputStream(zipEntry);
                int offset = 0;
                int read;
                // Read may return fewer bytes than asked, so this loops until the buffer is full
                // or the stream ends.
                while (offset < bytes.Length && (read = stream.Read(bytes, offset, bytes.Length - offset)) > 0)
                {
                    offset += read;
                }
                stream.Dispose();
                return bytes;
            }
            // Null signals that fileName is not in the archive.
            return null;
        }
    }
}
