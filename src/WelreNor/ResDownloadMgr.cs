/*
 * Drives the resource update sequence: fetch a version number, fetch and check a compressed script
 * list, fetch a compressed file list, compare it with local CRCs to build download tasks, then
 * feed those tasks to a ResDownloader. Each step is started by a Start method and reports through
 * Finish/Success properties that callers poll; the list URLs include NewVersion, so the version
 * fetch comes first. mResTaskMap holds every bundle still needing download, and StartDownload
 * copies tasks from it into mResTaskList sorted by priority. A per-frame coroutine hands them one
 * at a time to the downloader while it is not full, and finished downloads return through
 * OnDownloadFinish, which updates counters and drops successful bundles.
 */
using UnityEngine;
using UnityEngine.Networking;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SLua;

namespace WelreNor
{
	/// <summary>
	/// 资源更新，下载管理类
	/// </summary>
	public class ResDownloadMgr : Singleton<ResDownloadMgr>
	{
		/// <summary>
		/// 最大重试次数
		/// </summary>
		private readonly int MaxRetryCount = 3;
		/// <summary>
		/// 最新version
		/// </summary>
		public int NewVersion { get; private set; }

		/// <summary>
		/// 是否获取版本信息结束
		/// </summary>
		public bool IsGetVersionFinish { get; private set; }

		/// <summary>
		/// 是否获取版本信息成功
		/// </summary>
		public bool IsGetVersionSuccess { get; private set; }

		/// <summary>
		/// 是否获取文件列表结束
		/// </summary>
		public bool IsGetFileListFinish { get; private set; }

		/// <summary>
		/// 是否获取文件列表成功
		/// </summary>
		public bool IsGetFileListSuccess { get; private set; }

		/// <summary>
		/// 是否获取脚本列表结束
		/// </summary>
		public bool IsGetScriptListFinish { get; private set; }

		/// <summary>
		/// 是否获取脚本列表成功
		/// </summary>
		public bool IsGetScriptListSuccess { get; private set; }

		/// <summary>
		/// 检查脚本文件结束
		/// </summary>
		public bool IsCheckScriptListFinish { get; private set; }

		/// <summary>
		/// 是否比较文件列表结束
		/// </summary>
		public bool IsCompareFileListFinish { get; private set; }

		/// <summary>
		/// 是否比较文件列表成功
		/// </summary>
		public bool IsCompareFileListSuccess { get; private set; }

		/// <summary>
		/// 是否有新文件需要更新
		/// </summary>
		public bool HasNewFileNeedDownload { get; private set; }

		/// <summary>
		/// 文件下载器
		/// </summary>
		public ResDownloader mResDownloader { get; private set; }

		/// <summary>
		/// 文件下载任务
		/// </summary>
		private Dictionary<string, ResDownloadTask> mResTaskMap = new Dictionary<string, ResDownloadTask>();
		/// <summary>
		/// Pending tasks of the current batch, sorted ascending by priority; OnUpdate takes from
		/// the end, so the highest priority leaves first.
		/// </summary>
		private List<ResDownloadTask> mResTaskList = new List<ResDownloadTask>();
		/// <summary>
		/// 下载文件大小
		/// </summary>
		public int DownloadCurLen { get; private set; }
		/// <summary>
		/// The Cur and Total length and count values cover only the batch started by the last
		/// StartDownload.
		/// </summary>
		public int DownloadTotalLen { get; private set; }
		/// <summary>
		/// 下载数量
		/// </summary>
		public int DownloadCurNum { get; private set; }
		public int DownloadTotalNum { get; private set; }

		/// <summary>
		/// 下载批次
		/// </summary>
		private int mDownloadTag = 0;


		/// <summary>
		/// Each fetch stage has its own retry count, reset by its Start method.
		/// </summary>
		private int mGetVersionRetryCount = 0;

		/// <summary>
		/// Holds the unzipped file list text after a successful fetch; CompareFileListIter parses
		/// it.
		/// </summary>
		private byte[] mFileListData = null;
		private int mGetFileListRetryCount = 0;

		/// <summary>
		/// Holds the script list still compressed; StartCheckScriptList unzips it and writes these
		/// same bytes to disk.
		/// </summary>
		private byte[] mScriptListData = null;
		private int mGetScriptListRetryCount = 0;

		/// <summary>
		/// Wires the downloader callbacks before starting it, then starts the polling coroutine,
		/// which never ends.
		/// </summary>
		public ResDownloadMgr()
		{
			mResDownloader = new ResDownloader();
			mResDownloader.SetReceiveDataCallBack(OnDownloadData);
			mResDownloader.SetDownloadFinishCallBack(OnDownloadFinish);
			mResDownloader.Start();

			AppInterface.StartCoroutine(OnUpdate());
		}

		public static ResDownloadMgr GetInstance()
		{
			return Singleton<ResDownloadMgr>.Instance;
		}

		private IEnumerator OnUpdate()
		{
			while (true)
			{
				mResDownloader.Update();

				// IsFullWork compares the downloader's queue length with its worker limit, so
				// nothing moves until SetTreadNum sets a limit above zero. Example: with limit 2
				// and priorities sorted as [1,3,5], the priority 5 task is queued first, then 3.
				if (mResTaskList.Count > 0 && !mResDownloader.IsFullWork())
				{
					int index = mResTaskList.Count - 1;
					ResDownloadTask task = mResTaskList[index];
					// Marks the task so a later StartDownload skips it while it waits in the
					// downloader's queue.
					task.isDownloading = true;
					mResTaskList.RemoveAt(index);

					mResDownloader.AddDownloadTask(task);
				}
				yield return null;
			}
		}

		#region get version

		/// <summary>
		/// 开始获取版本信息
		/// </summary>
		public void StartGetVersion()
		{
			mGetVersionRetryCount = 0;
			IsGetVersionFinish = false;
			IsGetVersionSuccess = false;
			// A one-second delay comes before the first request, the same as before each retry.
			AppInterface.StartCoroutine(GetVersionIter(1));
		}

		/// <summary>
		/// 延迟获取版本信息协程
		/// </summary>
		/// <param name="delay"></param>
		/// <returns></returns>
		private IEnumerator GetVersionIter(int delay)
		{
			yield return new WaitForSeconds(delay);

			string versionUrl = GameConfig.GetServerConfig("version_url");
			versionUrl += "android/versionx";
			// Appends a random number so each request URL differs, e.g. ...versionx?n=4821.
			versionUrl = versionUrl + "?n=" + UnityEngine.Random.Range(0, 10000000);

			yield return HttpRequest.CreateGetRequestItor(versionUrl, OnGetResVersionSuccess, OnGetResVersionFail);
		}

		/// <summary>
		/// 获取版本信息成功回调
		/// </summary>
		/// <param name="versionData"></param>
		private void OnGetResVersionSuccess(byte[] versionData)
		{
			// Finish is set even when the body is not an integer; a parse failure ends the stage
			// without a retry.
			IsGetVersionFinish = true;

			string versionStr = Encoding.UTF8.GetString(versionData);
			int version = 0;
			if (int.TryParse(versionStr, out version))
			{
				NewVersion = version;
				IsGetVersionSuccess = true;
			}
			else
			{
				IsGetVersionSuccess = false;
			}
		}

		/// <summary>
		/// 获取版本信息失败回调
		/// </summary>
		/// <param name="msg"></param>
		private void OnGetResVersionFail(string msg)
		{
			Debug.LogFormat("Get ResVersion Fail : {0}",msg);
			// The counter rises before the check, so MaxRetryCount 3 allows three requests in all:
			// failures 1 and 2 retry, failure 3 ends the stage.
			mGetVersionRetryCount++;
			if (mGetVersionRetryCount < MaxRetryCount)
			{
				AppInterface.StartCoroutine(GetVersionIter(1));
			}
			else
			{
				IsGetVersionFinish = true;
				IsGetVersionSuccess = false;
			}
		}
		#endregion

		#region get & check script list
		/// <summary>
		/// 开始获取脚本文件列表
		/// </summary>
		public void StartGetScriptList()
		{
			mGetScriptListRetryCount = 0;
			mScriptListData = null;
			IsGetScriptListFinish = false;
			IsGetScriptListSuccess = false;
			AppInterface.StartCoroutine(GetScriptListIter(1));
		}

		/// <summary>
		/// 延迟获取脚本文件列表协程
		/// </summary>
		/// <param name="delay"></param>
		/// <returns></returns>
		private IEnumerator GetScriptListIter(int delay)
		{
			yield return new WaitForSeconds(delay);
			var fileListUrl = GameConfig.GetServerConfig("res_url");
			fileListUrl += @"android/";
			// The name includes NewVersion, so this uses whatever the version fetch stored, or 0
			// if it never succeeded.
			fileListUrl += string.Format("script_list_{0}.db", NewVersion);
			yield return HttpRequest.CreateGetRequestItor(fileListUrl, OnGetScriptListSuccess, OnGetScriptListFail);
		}

		/// <summary>
		/// 获取脚本文件成功回调
		/// </summary>
		/// <param name="scriptListData"></param>
		private void OnGetScriptListSuccess(byte[] scriptListData)
		{
			// Unzipping here only validates the data; a null or empty result goes through the fail
			// path and uses up a retry.
			var content = ZipUtility.UnzipData(scriptListData);
			if (content == null || content.Length == 0)
			{
				OnGetScriptListFail("ScriptList Data Not Correct!");
				return;
			}
			mScriptListData = scriptListData;
			IsGetScriptListFinish = true;
			IsGetScriptListSuccess = true;
		}

		/// <summary>
		/// 获取脚本文件失败回调
		/// </summary>
		/// <param name="msg"></param>
		private void OnGetScriptListFail(string msg)
		{
			Debug.LogFormat("Get ScriptList Fail : {0}", msg);
			mGetScriptListRetryCount++;
			if (mGetScriptListRetryCount < MaxRetryCount)
			{
				AppInterface.StartCoroutine(GetScriptListIter(1));
			}
			else
			{
				IsGetScriptListFinish = true;
				IsGetScriptListSuccess = false;
			}
		}

		/// <summary>
		/// Needs mScriptListData from a successful StartGetScriptList. Each nonempty line is looked
		/// up in AssetPathCache; if any line has no local CRC the check ends without writing the
		/// list, otherwise the compressed list is saved to ScriptListSavePath.
		/// IsCheckScriptListFinish ends true in both cases.
		/// </summary>
		public void StartCheckScriptList()
		{
			IsCheckScriptListFinish = false;
			var content = ZipUtility.UnzipData(mScriptListData);
			using (var stream = new StreamReader(new MemoryStream(content)))
			{
				StringBuilder strBuilder = new StringBuilder();
				while (!stream.EndOfStream)
				{
					var txt = stream.ReadLine();
					if (string.IsNullOrEmpty(txt))
					{
						continue;
					}
					strBuilder.Append(txt);
					strBuilder.Append("\r\n");
					var crc = Singleton<AssetPathCache>.Instance.GetFileCrc(txt);
					if (string.IsNullOrEmpty(crc))
					{
						IsCheckScriptListFinish = true;
						return;
					}
				}
				string scriptListSavePath = ScriptManager.ScriptListSavePath;
				File.WriteAllBytes(scriptListSavePath, mScriptListData);
				IsCheckScriptListFinish = true;
			}
		}

		#endregion

		/// <summary>
		/// 开始获取文件列表
		/// </summary>
		public void StartGetFileList()
		{
			mGetFileListRetryCount = 0;
			mFileListData = null;
			IsGetFileListFinish = false;
			IsGetFileListSuccess = false;
			AppInterface.StartCoroutine(GetFileListIter(1));
		}

		/// <summary>
		/// 延迟获取文件列表协程
		/// </summary>
		/// <param name="delay"></param>
		/// <returns></returns>
		private IEnumerator GetFileListIter(int delay)
		{
			yield return new WaitForSeconds(delay);
			var fileListUrl = GameConfig.GetServerConfig("res_url");
			fileListUrl += @"android/";
			fileListUrl += string.Format("filelistx2_{0}.db", NewVersion);
			yield return HttpRequest.CreateGetRequestItor(fileListUrl, OnGetFileListSuccess, OnGetFileListFail);
		}
		
		private void OnGetFileListSuccess(byte[] fileListData)
		{
			var content = ZipUtility.UnzipData(fileListData);
			if (content == null || content.Length == 0)
			{
				OnGetFileListFail("FileList Data Not Correct!");
				return;
			}
			// Unlike the script list, the unzipped text is kept, because CompareFileListIter
			// parses it line by line.
			mFileListData = content;
			IsGetFileListFinish = true;
			IsGetFileListSuccess = true;
		}

		private void OnGetFileListFail(string msg)
		{
			Debug.LogFormat("Get ResVersion Fail : {0}",msg);
			// Same retry rule as the version fetch: three requests at most.
			mGetFileListRetryCount++;
			if (mGetFileListRetryCount < MaxRetryCount)
			{
				AppInterface.StartCoroutine(GetFileListIter(1));
			}
			else
			{
				IsGetFileListFinish = true;
				IsGetFileListSuccess = false;
			}
		}

		/// <summary>
		/// 开始比较文件列表
		/// </summary>
		public void StartCompareFileList()
		{
			IsCompareFileListFinish = false;
			IsCompareFileListSuccess = false;
			HasNewFileNeedDownload = false;
			AppInterface.StartCoroutine(CompareFileListIter());
		}
		
		/// <summary>
		/// Rebuilds mResTaskMap from scratch, so tasks from an earlier comparison are dropped. Each
		/// line holds five '|' fields: bundle name, relative path, size, CRC and priority; lines
		/// with another field count are skipped. A task is made when the bundle's local CRC is
		/// missing or differs, and for a repeated bundle name the first entry wins.
		/// </summary>
		private IEnumerator CompareFileListIter()
		{
			if (mFileListData == null)
			{
				IsCompareFileListFinish = true;
				IsCompareFileListSuccess = false;
				yield break;
			}
			
			var resUrl = GameConfig.GetServerConfig("res_url");
			resUrl += @"android/";
			
			mResTaskMap = new Dictionary<string, ResDownloadTask>();
			
			int count = 0;
			using (var stream = new StreamReader(new MemoryStream(mFileListData)))
			{
				while (!stream.EndOfStream)
				{
					var txt = stream.ReadLine();
					if (string.IsNullOrEmpty(txt))
					{
						continue;
					}
					var strArr = txt.Split('|');
					if (strArr.Length == 5)
					{
						string filePath = strArr[1];
						string fileCrc = strArr[3];
						// Rejects paths that would resolve outside the local resource directory,
						// e.g. one containing "../".
						if (!IsUnderPersistentPath(filePath))
						{
							Debug.LogWarningFormat("FileList entry path not allowed : {0}", filePath);
							continue;
						}
						// The local CRC is looked up by bundle name, not by path, and compared as
						// text with field 3.
						var crc = Singleton<AssetPathCache>.Instance.GetFileCrc(strArr[0]);
						//判断文件是否存在,并且crc是否一致
						if (crc != null && crc == fileCrc)
						{
							continue;
						}

						var task = new ResDownloadTask();
						task.bundleName = strArr[0];
						task.filePath = filePath;
						task.url = resUrl + filePath;
						// TryParse leaves 0 in any field whose text is not a number.
						int.TryParse(strArr[2], out task.fileSize);
						ulong.TryParse(strArr[3], out task.crc32);
						int.TryParse(strArr[4], out task.priority);
						task.isDownloading = false;
						task.tag = 0;
						
						if (!mResTaskMap.ContainsKey(task.bundleName))
						{
							mResTaskMap.Add(task.bundleName, task);
						}
					}
					// Yields after every 101 lines so a long list is spread over frames.
					if (++count > 100)
					{
						count = 0;
						yield return null;
					}
				}
			}
			// One more frame passes before the result flags are set.
			yield return null;
			IsCompareFileListFinish = true;
			IsCompareFileListSuccess = true;
			HasNewFileNeedDownload = mResTaskMap.Count > 0;
		}

		/// <summary>
		/// 文件保存路径是否位于本地资源目录内
		/// </summary>
		/// <param name="filePath"></param>
		/// <returns></returns>
		private static bool IsUnderPersistentPath(string filePath)
		{
			if (string.IsNullOrEmpty(filePath))
			{
				return false;
			}
			// Both paths are made absolute, and the target must start with the base and be longer
			// than it. Example: base "/data/res/" with "a/b.ab" gives "/data/res/a/b.ab",
			// accepted; "../x.ab" gives "/data/x.ab", rejected.
			string basePath = AssetConfig.PersistentDataPath ?? string.Empty;
			try
			{
				string baseFull = Path.GetFullPath(basePath.Length == 0 ? "." : basePath);
				string targetFull = Path.GetFullPath(basePath + filePath);
				// When the configured base ends in a separator, the full base gets exactly one
				// trailing separator, so "/data/res/" cannot match "/data/resx/". An empty base is
				// treated as the current directory ending in a separator.
				char last = basePath.Length == 0 ? Path.DirectorySeparatorChar : basePath[basePath.Length - 1];
				if (last == Path.DirectorySeparatorChar || last == Path.AltDirectorySeparatorChar)
				{
					baseFull = baseFull.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
				}
				return targetFull.Length > baseFull.Length && targetFull.StartsWith(baseFull, StringComparison.Ordinal);
			}
			catch (Exception)
			{
				// Any path that GetFullPath cannot resolve counts as outside.
				return false;
			}
		}


		/// <summary>
		/// 开始下载本次版本需要更新的资源,下载结束后保存到本地
		/// </summary>
		public void StartDownload(int priority)
		{
			// The new batch tag keeps completions from earlier batches from counting toward this
			// batch's progress.
			mDownloadTag++;
			DownloadCurLen = 0;
			DownloadCurNum = 0;
			DownloadTotalLen = 0;
			DownloadTotalNum = 0;
			mResTaskList.Clear();
			foreach(var kv in mResTaskMap)
			{
				// Tasks waiting in the downloader queue are skipped; a task being fetched now
				// (isUsing) is counted and retagged but not queued again. Only tasks whose
				// priority is at least the given value join, e.g. priority 2 takes tasks of 2 and
				// 5 but not 1.
				if (!kv.Value.isDownloading || kv.Value.isUsing)
				{
					if (kv.Value.priority < priority)
					{
						continue;
					}
					DownloadTotalNum++;
					DownloadTotalLen += kv.Value.fileSize;
					kv.Value.tag = mDownloadTag;
					// Gives each task a fresh MaxRetryCount tries in the downloader loop.
					kv.Value.retryCount = 0;
					if (!kv.Value.isUsing)
					{
						mResTaskList.Add(kv.Value);
					}
				}
			}
			SortResByPriority();
		}

		/// <summary>
		/// 设置下载并行数
		/// </summary>
		/// <param name="num"></param>
		public void SetTreadNum(int num)
		{
			// Forwards the concurrency limit; until this is called the downloader's limit is 0 and
			// no task is dispatched.
			if (mResDownloader != null)
			{
				mResDownloader.SetThreadNum(num);
			}
		}

		/// <summary>
		/// 提高某个资源的下载优先级
		/// </summary>
		/// <param name="bundleName"></param>
		public void AddResPriority(string bundleName, int priority)
		{
			ResDownloadTask task = null;
			if (mResTaskMap.TryGetValue(bundleName, out task))
			{
				// Adds to the current priority rather than replacing it; order changes only at the
				// next StartDownload, where the pending list is sorted.
				task.priority += priority;
			}
		}

		/// <summary>
		/// 是否需要下载
		/// </summary>
		/// <param name="bundleName"></param>
		/// <returns></returns>
		public bool NeedDownload(string bundleName)
		{
			// True while the bundle is still in the map, which successful downloads leave.
			return mResTaskMap.ContainsKey(bundleName);
		}

		[DoNotToLua]
		public List<string> GetDownLoadList()
		{
			List<string> list = new List<string>();
			foreach(var kv in mResTaskMap)
			{
				list.Add(kv.Key);
			}
			return list;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
		public static int GetDownloadList(IntPtr l)
		{
			// Lua entry point that returns two values: true, and a table of bundle names at keys
			// 1..n.
			ResDownloadMgr downloader = (ResDownloadMgr)LuaObject.checkSelf(l);
			var list = downloader.GetDownLoadList();
			LuaObject.pushValue(l, true);
			LuaDLL.lua_newtable(l);
			for (int i = 0, imax = list.Count; i < imax; i++)
			{
				LuaDLL.lua_pushinteger(l, i + 1);
				LuaDLL.lua_pushstring(l, list[i]);
				// The stack holds table, key, value, so index -3 is the table; settable pops the
				// key and value.
				LuaDLL.lua_settable(l, -3);
			}
			return 2;
		}
		
		/// <summary>
		/// 按优先级排序
		/// </summary>
		private void SortResByPriority()
		{
            // Ascending order; OnUpdate removes from the end, so higher numbers are fetched first.
            mResTaskList.Sort((ResDownloadTask a, ResDownloadTask b)=>{
                return a.priority.CompareTo(b.priority);
            });
		}

		/// <summary>
		/// 单文件chunk下载回调
		/// </summary>
		/// <param name="len"></param>
		/// <param name="tag"></param>
		private void OnDownloadData(int len, int tag)
		{
			
		}

		/// <summary>
		/// 单文件下载完成回调
		/// </summary>
		/// <param name="bundleName"></param>
		/// <param name="success"></param>
		private void OnDownloadFinish(string bundleName, bool success)
		{
			// Failed tasks stay in the map with isDownloading cleared, so the next StartDownload
			// includes them again.
			ResDownloadTask task = null;
			if (mResTaskMap.TryGetValue(bundleName, out task))
			{
				task.isDownloading = false;
				// Counts the finish only when the task belongs to the current batch.
				if (task.tag == mDownloadTag)
				{
					DownloadCurNum++;
					DownloadCurLen += task.fileSize;
				}
			}
			
			if (success)
			{
				if (mResTaskMap.ContainsKey(bundleName))
				{
					mResTaskMap.Remove(bundleName);
				}
			}
		}

		#region 下载器大小统计
		/// <summary>
		/// 获取所有资源下载大小
		/// </summary>
		/// <returns></returns>
		public int GetAllDownloadLen()
		{
			// Sums every remaining task, whatever its priority.
			int len = 0;
			foreach(var kv in mResTaskMap)
			{
				len += kv.Value.fileSize;
			}
			return len;
		}
		/// <summary>
		/// 获取某优先级下的下载大小
		/// </summary>
		/// <param name="priority"></param>
		/// <returns></returns>
		public int GetDownloadLenByPriority(int priority)
		{
			int len = 0;
			foreach(var kv in mResTaskMap)
			{
				// Uses the same priority threshold as StartDownload.
				if (kv.Value.priority >= priority)
				{
					len += kv.Value.fileSize;
				}
			}
			return len;
		}
		#endregion
		
		#region 下载器批量操作

		/// <summary>
		/// 取消下载
		/// </summary>
		/// <param name="bundleName"></param>
		public void CancelDownloadBundle(string bundleName)
		{
			ResDownloadTask task = null;
			if (mResTaskMap.TryGetValue(bundleName, out task))
			{
				// Only a task with no saved result that is not being fetched leaves the pending
				// list; a running download goes on.
				if (!task.result)
				{
					if (!task.isUsing)
					{
						mResTaskList.Remove(task);
					}
				}
			}
			// Also drops the task from the downloader's queue if it is waiting there.
			mResDownloader.RemoveDownloadTask(task);
		}

		/// <summary>
		/// 批量取消下载
		/// </summary>
		/// <param name="bundleNameList"></param>
		public void CancelDownloadBundleList(string[] bundleNameList)
		{
			for (int i = 0; i < bundleNameList.Length; ++i)
			{
				string bundleName = bundleNameList[i];
				CancelDownloadBundle(bundleName);
			}
		}

		/// <summary>
		/// 是否下载成功
		/// </summary>
		/// <param name="bundles"></param>
		/// <returns></returns>
		public bool IsBundlesDownloadSuccess(string[] bundles)
		{
			// Names not in the map count as successful, because successful downloads are removed
			// from it; a name still present needs its saved result to be true.
			for (int i = 0; i < bundles.Length; ++i)
			{
				string bundleName = bundles[i];
				ResDownloadTask task = null;
				if (mResTaskMap.TryGetValue(bundleName, out task))
				{
					if (task.result)
					{
						continue;
					}
					return false;
				}
			}
			return true;
		}

		#endregion
	}
}
