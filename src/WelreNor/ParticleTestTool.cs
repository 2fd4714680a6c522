using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace WelreNor
{
    public class ParticleTestTool
    {
        public static string[] effPathArr;

        public static int GetDrawCalls()
        {
            return 0;
        }

        public static int GetBatches()
        {
            return 0;
        }

        public static int GetDynamicBatchedDrawCalls()
        {
            return 0;
        }

        public static int GetDynamicBatches()
        {
            return 0;
        }

        public static float GetRenderTime()
        {
            return 0f;
        }

        public static float GetFrameTime()
        {
            return 0f;
        }

        public static float GetProcessCpuRate()
        {
            return GameTool.GetProcessCpuRate();
        }

        public static void DelFile()
        {
            // Resolves to the project's Assets folder with the platform's separators.
            string path = Application.dataPath.Replace('/', Path.DirectorySeparatorChar);
            string path2 = Path.Combine(path, "effInfoList.xls");
            if (File.Exists(path2))
            {
                File.Delete(path2);
            }
        }

        public static void WriteFile(string text)
        {
            string path = Application.dataPath.Replace('/', Path.DirectorySeparatorChar);
            string path2 = Path.Combine(path, "effInfoList.xls");
            File.WriteAllText(path2, text);
        }

        /// <summary>
        /// Rebuilds StreamingAssets/effInfoList.txt with one line per second-level folder under
        /// _Resources/effect. First-level folders whose full path contains "atlas" or "mesh" are
        /// skipped.
        /// </summary>
        public static void CreateEffInfoList()
        {
            string path = "StreamingAssets/";
            string text = Path.Combine(Application.dataPath, path).Replace('/', Path.DirectorySeparatorChar);
            Debug.Log(text);
            string path2 = text + "effInfoList.txt";
            // Deleting first means the list never keeps entries from an earlier run.
            if (File.Exists(path2))
            {
                File.Delete(path2);
            }
            List<string> list = new List<string>();
            string path3 = "_Resources/effect/";
            string path4 = Path.Combine(Application.dataPath, path3).Replace('/', Path.DirectorySeparatorChar);
            string[] directories = Directory.GetDirectories(path4);
            string path5 = Application.dataPath.Replace('/', Path.DirectorySeparatorChar);
            string str = path5 + Path.DirectorySeparatorChar + "_Resources" + Path.DirectorySeparatorChar;
            // Directory.GetDirectories does not guarantee any order, so line order can differ
            // between machines.
            foreach (string text2 in directories)
            {
                if (!text2.Contains("atlas"))
                {
                    if (!text2.Contains("mesh"))
                    {
                        string[] directories2 = Directory.GetDirectories(text2);
                        string[] array2 = directories2;
                        foreach (string text3 in array2)
                        {
                            string lastName = text3.Replace(str, string.Empty);
                            // Backslashes are turned back into forward slashes so each line reads
                            // as a Unity-style path.
                            lastName = lastName.Replace("\\", "/");
                            list.Add(lastName);
                        }
                    }
                }
            }
            // effPathArr is replaced on every call and stays null until this method first runs. It
            // holds the same entries, in the same order, as the file.
            effPathArr = list.ToArray();
            File.WriteAllLines(path2, effPathArr, System.Text.Encoding.UTF8);
        }

        public static long GetAssetSize(string assetPath)
        {
            return 0;
        }

        /// <summary>
        /// Returns the total size in bytes of all files below dirPath, recursing into every
        /// subfolder. A missing folder counts as 0.
        /// </summary>
        private static long GetDirectoryLength(string dirPath)
        {
            if (!Directory.Exists(dirPath))
            {
                return 0L;
            }
            long num = 0L;
            DirectoryInfo directoryInfo = new DirectoryInfo(dirPath);
            FileInfo[] files = directoryInfo.GetFiles();
            foreach (FileInfo FI in files)
            {
                num += FI.Length;
            }
            DirectoryInfo[] directories = directoryInfo.GetDirectories();
            if (directories.Length > 0)
            {
                for (int i = 0; i < directories.Length; i++)
                {
                    num += GetDirectoryLength(directories[i].FullName);
                }
            }
            return num;
        }
    }
}
