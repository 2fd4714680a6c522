/*
 * Loads the game's Lua scripts into an SLua server and then serves as the C# entry point into
 * them. Init reads client config, installs the error and loader delegates and creates the server.
 * StartLoadScript then takes one of two paths. In raw mode, scripts are read as loose .lua files
 * from disk. In bundle mode, a coroutine loads the listed bundles, decrypts each one into a zip
 * archive and indexes its .lua entries for ResFileLoader. Both paths end in OnLoadComplete, which
 * runs main.lua and keeps the table it returns. OnUpdate and the CallFunction overloads call into
 * that table only after loading succeeds.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.Profiling;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Zip;

namespace WelreNor
{
    /// <summary>
    /// Singleton holding the single Lua server, the table returned by main.lua and the index of
    /// bundled script archives.
    /// </summary>
    public class ScriptManager : Singleton<ScriptManager>
    {
        public static readonly string ScriptListName = "script_list";
        public static readonly string ScriptListExt = ".cfg";
        /// <summary>
        /// Cached, zip-compressed script list; when missing or empty, the bundle loader falls back
        /// to AssetPathCache.InitScriptList.
        /// </summary>
        public static readonly string ScriptListSavePath = Application.persistentDataPath + "/_list.db";

        private SLua.LuaSvr mLuaServer = null;
        private SLua.LuaTable mLuaGameObj = null;
        private SLua.LuaFunction mLuaUpdateFunc = null;

        /// <summary>
        /// Set only when main.lua returns a table, so a failed load leaves StartLoadScript able to
        /// run again.
        /// </summary>
        private bool mLoadFinish = false;

        private bool mIsRawMode = false;

        private string mScriptPath = string.Empty;
        private string mScriptConfigPath = string.Empty;
        private readonly string mScriptBundleName = "data.ab";
        private readonly string mScriptAssetName = "data";

        /// <summary>
        /// Seed handed to GameTool.DecryptData for every script bundle; read once in Init.
        /// </summary>
        private uint mScriptDecryteSeed = 0;

        /// <summary>
        /// Read at the moment LuaSvr.init is called, so it must be set before StartLoadScript
        /// (bundle mode reads it when the coroutine finishes).
        /// </summary>
        private Action<int> mScriptTickCallBack;

        /// <summary>
        /// Maps a zip entry path such as "ui/login.lua" to the archive that holds it; several
        /// entries share one ZipFile, and the first archive listing a name wins.
        /// </summary>
        private Dictionary<string, ZipFile> mBundleZipFileDic = new Dictionary<string, ZipFile>(4096);

        public ScriptManager()
        {
        }

        public static ScriptManager GetInstance()
        {
            return Singleton<ScriptManager>.Instance;
        }

        /// <summary>
        /// The error and loader delegates are assigned before the LuaSvr is constructed; raw mode
        /// also fixes the script and config roots that RawFileLoader resolves against.
        /// </summary>
        public void Init()
        {
            this.mIsRawMode = GameConfig.GetClientConfigBool("ScriptRawMode", false);
            this.mScriptDecryteSeed = (uint)GameTool.GetDecryptKey();

            SLua.LuaState.errorDelegate = new SLua.LuaState.OutputDelegate(OnError);
            if (this.mIsRawMode)
            {
                mScriptPath = FileUtils.CombinePath(Application.dataPath, GameConfig.GetClientConfig("ScriptRawPath", string.Empty));
                mScriptConfigPath = GameConfig.GetClientConfig("ScriptConfigPath", string.Empty);
                SLua.LuaState.loaderDelegate = new SLua.LuaState.LoaderDelegate(RawFileLoader);
            }
            else
            {
                SLua.LuaState.loaderDelegate = new SLua.LuaState.LoaderDelegate(ResFileLoader);
            }

            this.mLuaServer = new SLua.LuaSvr();

        }

        public void StartLoadScript()
        {
            if (this.mLoadFinish)
            {
                return;
            }

            if (this.mIsRawMode)
            {
                this.LoadScriptRawMode();
            }
            else
            {
                this.LoadScriptResMode();
            }
        }

        public void SetLoadScriptTickCallback(Action<int> func)
        {
            this.mScriptTickCallBack = func;
        }

        private void LoadScriptRawMode()
        {
            this.mLuaServer.init(mScriptTickCallBack, () =>
            {
                this.OnLoadComplete();
            });
        }

        private void LoadScriptResMode()
        {
            AppInterface.StartCoroutine(this._LoadScriptFromBundle());
        }

        /// <summary>
        /// Reads and unzips the script list, then splits it into one bundle name per line. Each
        /// non-empty line becomes one async request with asset name "data", keyed by request id.
        /// For example, "a\r\nb\r\n" normalises to "a\nb\n" and splits into "a", "b" and "". The
        /// empty entry is skipped, so two requests are issued. Dictionary.Add throws if the asset
        /// manager ever returns a repeated id.
        /// </summary>
        IEnumerator _LoadScriptFromBundle()
        {
            string dataStr = string.Empty;
            Dictionary<int, string> loadingIdDic = new Dictionary<int, string>();

            byte[] srcBytes = FileUtils.GetFileData(ScriptManager.ScriptListSavePath);
            if (srcBytes == null || srcBytes.Length == 0)
            {
                srcBytes = Singleton<AssetPathCache>.Instance.InitScriptList();
            }

            byte[] bytes = ZipUtility.UnzipData(srcBytes);
            using (StreamReader sr = new StreamReader(new MemoryStream(bytes)))
            {
                dataStr = sr.ReadToEnd();
            }
			dataStr = dataStr.Replace ("\r\n", "\n");
            string[] cfgList = Regex.Split(dataStr, "\n");
            int id = 0;
            string fileName = string.Empty;

            for (int i = 0; i < cfgList.Length; i++)
            {
                fileName = cfgList[i];
                if (!string.IsNullOrEmpty(fileName))
                {
                    id = Singleton<AssetManager>.Instance.LoadAssetAsync(fileName, this.mScriptAssetName);
                    loadingIdDic.Add(id, fileName);
                }
            }

            int textLoadFinishCount = 0;
            bool loadSuccess = true;
            // Polls one finished request per frame and counts it only if its id belongs to this
            // load, so two requests need at least two frames. The first failure ends the wait.
            while (loadingIdDic.Count != textLoadFinishCount)
            {
                yield return new WaitForEndOfFrame();

                int finishedId = Singleton<AssetManager>.Instance.GetFinishRequest(out loadSuccess);
                if (loadingIdDic.ContainsKey(finishedId))
                {
                    textLoadFinishCount++;
                    if (loadSuccess == false)
                    {
                        break;
                    }
                }
            }

            // On failure, every request is released and LuaSvr.init is never called, so
            // OnLoadComplete does not run and mLoadFinish stays false.
            if (loadSuccess == false)
            {
                Debug.LogError("ScriptManager: Load Script From Bundle Error!");
                foreach (var kv in loadingIdDic)
                {
                    Singleton<AssetManager>.Instance.UnLoad(kv.Key);
                }
            }
            else
            {
                for (int i = 0; i < cfgList.Length; i++)
                {
                    fileName = cfgList[i];
                    if (!string.IsNullOrEmpty(fileName))
                    {
                        TextAsset textAsset = Singleton<AssetManager>.Instance.GetTextAsset(fileName, this.mScriptAssetName);
                        byte[] data = textAsset.bytes;
                        // Decryption has to happen before CreateZipFile reads the array, because
                        // the archive is built from the same bytes.
                        GameTool.DecryptData(data, (uint)data.Length, mScriptDecryteSeed);
                        ZipFile zFile = ZipUtility.CreateZipFile(data, null);
                        for (int j = 0; j < zFile.Count; j++)
                        {
                            ZipEntry entry = zFile[j];
                            if (entry.Name.EndsWith(".lua") && !this.mBundleZipFileDic.ContainsKey(entry.Name))
                            {
                                this.mBundleZipFileDic.Add(entry.Name, zFile);
                            }
                        }
                    }
                }

                // Bundle assets are released only after their bytes have become ZipFile objects,
                // which ResFileLoader keeps using for later requires.
                foreach (var kv in loadingIdDic)
                {
                    Singleton<AssetManager>.Instance.UnLoad(kv.Key);
                }

                this.mLuaServer.init(mScriptTickCallBack, () =>
                {
                    this.OnLoadComplete();
                });
            }
        }

        /// <summary>
        /// Runs main.lua through require and expects a table back. Its Update field becomes the
        /// per-frame hook, and the table itself becomes the target for CallFunction.
        /// </summary>
        private void OnLoadComplete()
        {
            string initStr = "return require(\"main\")";
            this.mLuaGameObj = this.mLuaServer.luaState.doString(initStr) as SLua.LuaTable;
            if (this.mLuaGameObj != null)
            {
                this.mLuaUpdateFunc = this.mLuaGameObj["Update"] as SLua.LuaFunction;
                this.mLoadFinish = true;
            }
            else
            {
                Debug.LogError("ScriptManager: Load main.lua Error!");
            }
        }

        public bool IsLoadFinish()
        {
            return this.mLoadFinish;
        }

        /// <summary>
        /// Does nothing until loading has finished and main's table has a function named Update.
        /// </summary>
        public void OnUpdate()
        {
            if (this.mLoadFinish && this.mLuaUpdateFunc != null)
            {
                this.mLuaUpdateFunc.call();
            }
        }


        /// <summary>
        /// Always logs the error. After loading, it also passes the message to a Lua global of that
        /// name when it is a function. Otherwise it pops the value it pushed so the Lua stack stays
        /// balanced.
        /// </summary>
        private void OnError(string err)
        {
            Debug.LogWarning(err);

            if (this.mLoadFinish)
            {
                SLua.LuaDLL.lua_getglobal(this.mLuaServer.luaState.L, "__G__TRACKBACK__");
                if (SLua.LuaDLL.lua_isfunction(this.mLuaServer.luaState.L, -1))
                {
                    SLua.LuaDLL.lua_pushstring(this.mLuaServer.luaState.L, err);
                    SLua.LuaDLL.lua_call(this.mLuaServer.luaState.L, 1, 0);
                }
                else
                {
                    SLua.LuaDLL.lua_pop(this.mLuaServer.luaState.L, 1);
                }
            }
        }

        public SLua.LuaState GetLuaState()
        {
            return this.mLuaServer.luaState;
        }

        public int GetLuaErrorHandler()
        {
            return SLua.LuaObject.ErrorHandler;
        }

        /// <summary>
        /// Lazily runs Init when no server or state exists yet, so strings can run before
        /// StartLoadScript.
        /// </summary>
        public void DoString(string str)
        {
            if (null == this.mLuaServer || null == this.mLuaServer.luaState)
            {
                this.Init();
            }
            this.mLuaServer.luaState.doString(str);
        }

        /// <summary>
        /// Maps a module name to a file: "ui.login" becomes "ui/login.lua" under mScriptPath. Names
        /// containing "config/" use mScriptConfigPath when one is configured. A missing file
        /// returns null. Any uppercase letter in the name is logged as an error, but the file is
        /// still loaded.
        /// </summary>
        private byte[] RawFileLoader(string name)
        {
            if (Regex.IsMatch(name, "[A-Z]"))
            {
                Debug.LogError("大写脚本名字:" + name);
            }

            string fullPath = null;
            if (mScriptConfigPath != string.Empty && name.Contains("config/"))
            {
                fullPath = FileUtils.CombinePath(mScriptConfigPath, name.Replace('.', '/') + ".lua");
            }
            else
            {
                fullPath = FileUtils.CombinePath(mScriptPath, name.Replace('.', '/') + ".lua");
            }

            if (File.Exists(fullPath) == false)
            {
                return null;
            }

            using (FileStream stream = new FileStream(fullPath, FileMode.Open, FileAccess.Read))
            {
                byte[] bytes = new byte[stream.Length];
                stream.Read(bytes, 0, bytes.Length);
                return bytes;
            }
        }

        /// <summary>
        /// Resolves the module name exactly as the raw loader does, then finds the archive through
        /// mBundleZipFileDic. Both a missing index entry and a failed unzip log an error and return
        /// null.
        /// </summary>
        private byte[] ResFileLoader(string name)
        {
            string fileName = name.Replace('.', '/') + ".lua";

            ZipFile zFile = null;
            if (this.mBundleZipFileDic.TryGetValue(fileName, out zFile))
            {
                byte[] bytes = ZipUtility.GetUnzipData(zFile, fileName, null);
                if (bytes == null)
                {
                    Debug.LogErrorFormat("ScriptManager: Can't Find File {0}!", name);
                }
                return bytes;
            }

            Debug.LogErrorFormat("ScriptManager: Can't Find ZipFile {0}!", name);
            return null;
        }

        /// <summary>
        /// Serves config modules from loose files when a config path is set, and everything else
        /// from the bundle index.
        /// </summary>
        private byte[] ResFileLoaderExtra(string name)
        {
            if (mScriptConfigPath != string.Empty && name.Contains("config/"))
            {
                string fullPath = FileUtils.CombinePath(mScriptConfigPath, name.Replace('.', '/') + ".lua");
                if (File.Exists(fullPath) == false)
                {
                    return null;
                }

                using (FileStream stream = new FileStream(fullPath, FileMode.Open, FileAccess.Read))
                {
                    byte[] bytes = new byte[stream.Length];
                    stream.Read(bytes, 0, bytes.Length);
                    return bytes;
                }
            }

            return ResFileLoader(name);
        }

        /// <summary>
        /// The CallFunction overloads share one pattern. They return false when main.lua has not
        /// produced a table. When the named field is missing or is not a function, they log an
        /// error and return false. Otherwise they call it with the given arguments and return true.
        /// </summary>
        public bool CallFunction(string name)
        {
            if (null == this.mLuaGameObj)
                return false;
            var pfunc = this.mLuaGameObj[name] as SLua.LuaFunction;
            if (pfunc != null)
            {
                pfunc.call();
                return true;
            }
            else
            {
                Debug.LogErrorFormat("ScriptManager : Function {0} Not Found!", name);
                return false;
            }
        }

        public bool CallFunction(string name, out object retVal)
        {
            if (null == this.mLuaGameObj)
            {
                retVal = null;
                return false;
            }
            var pfunc = this.mLuaGameObj[name] as SLua.LuaFunction;
            if (pfunc != null)
            {
                retVal = pfunc.call();
                return true;
            }
            else
            {
                retVal = null;
                Debug.LogErrorFormat("ScriptManager : Function {0} Not Found!", name);
                return false;
            }
        }

        public bool CallFunction(string name, object param)
        {
            if (null == this.mLuaGameObj)
                return false;
            var pfunc = this.mLuaGameObj[name] as SLua.LuaFunction;
            if (pfunc != null)
            {
                pfunc.call(param);
                return true;
            }
            else
            {
                Debug.LogErrorFormat("ScriptManager : Function {0} Not Found!", name);
                return false;
            }
        }

        public bool CallFunction(string name, object param1, object param2)
        {
            if (null == this.mLuaGameObj)
                return false;
            var pfunc = this.mLuaGameObj[name] as SLua.LuaFunction;
            if (pfunc != null)
            {
                pfunc.call(param1, param2);
                return true;
            }
            else
            {
                Debug.LogErrorFormat("ScriptManager : Function {0} Not Found!", name);
                return false;
            }
        }

        /// <summary>
        /// LUA_GCCOUNT reports the memory in use by the Lua state, in kilobytes.
        /// </summary>
        public int GetMemory()
        {
            return SLua.LuaDLL.lua_gc(this.mLuaServer.luaState.L, SLua.LuaGCOptions.LUA_GCCOUNT, 0);
        }

        /// <summary>
        /// A step of 0 runs a full collection. Any other value runs one incremental step of that
        /// size, for example RunGC(100) asks for a step of 100.
        /// </summary>
        public int RunGC(int step = 0)
        {
            if (step == 0)
            {
                return SLua.LuaDLL.lua_gc(this.mLuaServer.luaState.L, SLua.LuaGCOptions.LUA_GCCOLLECT, step);
            }
            else
            {
                return SLua.LuaDLL.lua_gc(this.mLuaServer.luaState.L, SLua.LuaGCOptions.LUA_GCSTEP, step);
            }
        }

        /// <summary>
        /// The collector stays stopped until a later RunGC or lua_gc call restarts it.
        /// </summary>
        public void StopGC()
        {
            SLua.LuaDLL.lua_gc(this.mLuaServer.luaState.L, SLua.LuaGCOptions.LUA_GCSTOP, 0);
        }

    }
}
