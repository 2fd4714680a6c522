/*
 * Collects the effect folders that sit two levels under Assets/_Resources/effect and writes their
 * paths, relative to _Resources, into both the static effPathArr and
 * StreamingAssets/effInfoList.txt. WriteFile sends report text to Assets/effInfoList.xls, and
 * DelFile removes that file. The CPU rate comes from GameTool, and a private helper sums the file
 * sizes under a directory tree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace WelreNor
{
    public class ParticleTestTool
    {
        /// <summary>
        /// Filled by CreateEffInfoList with the same paths as effInfoList.txt, in the order
        /// Directory.GetDirectories returned them.
        /// </summary>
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
            string filePath = Path.Combine(path, "effInfoList.xls");
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
        }

        public static void WriteFile(string text)
        {
            string path = Application.dataPath.Replace('/', Path.DirectorySeparatorChar);
            string filePath = Path.Combine(path, "effInfoList.xls");
            // Overwrites any earlier contents and creates the file if it is missing.
            File.WriteAllText(filePath, text);
        }

        public static void CreateEffInfoList()
        {
            string path = "StreamingAssets/";
            string streamingPath = Path.Combine(Application.dataPath, path).Replace('/', Path.DirectorySeparatorChar);
            Debug.Log(streamingPath);
            // Plain concatenation works here because Path.Combine keeps the trailing slash of
            // "StreamingAssets/", which is now a separator.
            string listPath = streamingPath + "effInfoList.txt";
            // The list is rebuilt from scratch on each call, so a stale file is removed first.
            if (File.Exists(listPath))
            {
                File.Delete(listPath);
            }
            List<string> list = new List<string>();
            string effectFolder = "_Resources/effect/";
            string effectPath = Path.Combine(Application.dataPath, effectFolder).Replace('/', Path.DirectorySeparatorChar);
            string[] directories = Directory.GetDirectories(effectPath);
            string dataPath = Application.dataPath.Replace('/', Path.DirectorySeparatorChar);
            // Ends in a separator so the Replace below strips the whole prefix. For example,
            // ".../Assets/_Resources/effect/fire/big" becomes "effect/fire/big".
            string resourcesPath = dataPath + Path.DirectorySeparatorChar + "_Resources" + Path.DirectorySeparatorChar;
            foreach (string effectDir in directories)
            {
                // Both checks run on the full path, so any top-level folder whose path contains
                // "atlas" or "mesh" is skipped together with all its children.
                if (!effectDir.Contains("atlas"))
                {
                    if (!effectDir.Contains("mesh"))
                    {
                        string[] subDirs = Directory.GetDirectories(effectDir);
                        // Only this second level is listed; files directly in effectDir and any
                        // deeper folders are not.
                        foreach (string subDir in subDirs)
                        {
                            string lastName = subDir.Replace(resourcesPath, string.Empty);
                            // Forces forward slashes so the list reads the same on Windows and
                            // other platforms.
                            lastName = lastName.Replace("\\", "/");
                            list.Add(lastName);
                        }
                    }
                }
            }
            effPathArr = list.ToArray();
            File.WriteAllLines(listPath, effPathArr, System.Text.Encoding.UTF8);
        }

        public static long GetAssetSize(string assetPath)
        {
            return 0;
        }

        /// <summary>
        /// Recursively adds the byte length of every file under dirPath; a missing directory counts
        /// as 0.
        /// </summary>
        private static long GetDirectoryLength(string dirPath)
        {
            if (!Directory.Exists(dirPath))
            {
                return 0L;
            }
            long length = 0L;
            DirectoryInfo directoryInfo = new DirectoryInfo(dirPath);
            FileInfo[] files = directoryInfo.GetFiles();
            foreach (FileInfo file in files)
            {
                length += file.Length;
            }
            DirectoryInfo[] directories = directoryInfo.GetDirectories();
            if (directories.Length > 0)
            {
                for (int i = 0; i < directories.Length; i++)
                {
                    length += GetDirectoryLength(directories[i].FullName);
                }
            }
            return length;
        }
    }
}
