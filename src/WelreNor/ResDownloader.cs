/*
 * Runs downloads in three coroutines and writes results on one background thread. Tasks enter a
 * queue through AddDownloadTask; a coroutine takes one, fetches it with a ResDownloadHandler,
 * checks its CRC and passes it to the save queue. The save thread writes the file and moves the
 * task to a finish queue, which Update drains one task per call on the main thread, recording it
 * in AssetPathCache and reporting it through the finish callback. Start must run once, and
 * SetThreadNum must set a limit above zero before any coroutine works.
 */
using UnityEngine;
using UnityEngine.Networking;
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using System.Threading;
using SLua;

namespace WelreNor
{
	/// <summary>
	/// 资源下载处理类
	/// 提供多协程并行下载和失败重试处理
	/// </summary>
	[SLua.DoNotToLua]
	public class ResDownloader
	{
		/// <summary>
		/// 下载文件对象
		/// </summary>
		[SLua.DoNotToLua]
		public class ResDataInfo
		{
			//保存文件路径.
			public string resPath;
			//下载内容.
			public byte[] resData;
		}

		/// <summary>
		/// 最大重试次数
		/// </summary>
		private static readonly int MaxRetryCount = 3;

		/// <summary>
		/// 最大支持并行下载协程数量
		/// </summary>
		private static readonly int MaxCoroutineNum = 3;

		/// <summary>
		/// 当前工作协程个数
		/// </summary>
		private int mCurWorkCoroutineNum;

		/// <summary>
		/// 当前并行工作协程数量
		/// </summary>
		private int mMaxWorkCoroutineNum;

		/// <summary>
		/// 协程句柄列表
		/// </summary>
		private Coroutine[] mCoroutineArr = null;

		/// <summary>
		/// 接收数据回调
		/// </summary>
		private Action<int,int> mReceiveCallBack = null;

		/// <summary>
		/// 完成回调
		/// </summary>
		private Action<string, bool> mDownloadFinishCallBack = null;

		//保存下载内容的线程.
		private Thread mResSaveThread = null;

		/// <summary>
		/// 预分配接收缓冲区大小
		/// </summary>
		private byte[] mPreallocBuffer = new byte[65536];

		/// <summary>
		/// 下载任务队列
		/// </summary>
		private Queue<ResDownloadTask> mDownloadTaskQueue = new Queue<ResDownloadTask>();

		/// <summary>
		/// 等待保存队列
		/// </summary>
		private Queue<ResDownloadTask> mResSaveList = new Queue<ResDownloadTask>();
		/// <summary>
		/// 等待保存队列锁
		/// </summary>
		private static readonly object mResSaveLockObj = new object();

		/// <summary>
		/// 已经保存等待回调的队列
		/// </summary>
		private Queue<ResDownloadTask> mResFinishList = new Queue<ResDownloadTask>();
		/// <summary>
		/// 已经保存等待回调的队列锁
		/// </summary>
		private static readonly object mResFinishLockObj = new object();

		public ResDownloader()
		{
		}

		/// <summary>
		/// 下载器启动
		/// </summary>
		public void Start()
		{
			// The null checks keep repeated Start calls from starting a second thread or coroutine
			// set.
			if (mResSaveThread == null)
			{
				mResSaveThread = new Thread(new ThreadStart(UpdateSaveRes));
				// Background, so the endless save loop does not keep the process alive.
				mResSaveThread.IsBackground = true;
				mResSaveThread.Start();
			}

			if (mCoroutineArr == null)
			{
				mCurWorkCoroutineNum = 0;
				mCoroutineArr = new Coroutine[MaxCoroutineNum];
				for (int i = 0; i < MaxCoroutineNum; i++)
				{
					//启动协程.
					mCoroutineArr[i] = AppInterface.StartCoroutine(DownloadResIter());
				}
			}
		}

		/// <summary>
		/// 下载器轮询
		/// </summary>
		public void Update()
		{
			ResDownloadTask task = null;
			// TryEnter keeps the main thread from waiting on the save thread; if the lock is busy,
			// the task is taken on a later call.
			if (Monitor.TryEnter(mResFinishLockObj))
			{
				if (mResFinishList.Count > 0)
				{
					task = mResFinishList.Dequeue();
				}
				Monitor.Exit(mResFinishLockObj);
			}

			if (task != null)
			{
				bool isFinish = false;
				// Success needs both a written file and a successful cache update; the CRC is
				// stored as decimal text.
				if (task.result && Singleton<AssetPathCache>.Instance.UpdateDBCache(task.bundleName, task.filePath, task.crc32.ToString(),1))
				{
					isFinish = true;
				}
				
				if (mDownloadFinishCallBack != null)
				{
					mDownloadFinishCallBack(task.bundleName, isFinish);
				}
			}
		}

		/// <summary>
		/// 设置最大下载并行数
		/// </summary>
		/// <param name="num"></param>
		public void SetThreadNum(int num)
		{
			// Coroutines beyond this count stay idle; a value above MaxCoroutineNum adds nothing,
			// since only three exist.
			mMaxWorkCoroutineNum = num;
		}

		/// <summary>
		/// 添加下载任务
		/// </summary>
		/// <param name="task"></param>
		public void AddDownloadTask(ResDownloadTask task)
		{
			mDownloadTaskQueue.Enqueue(task);
		}

		public void RemoveDownloadTask(ResDownloadTask task)
		{
			// Queue has no removal by item, so it is rebuilt from a list without the task, keeping
			// the others in order.
			var resTaskList = new List<ResDownloadTask>(mDownloadTaskQueue);
			if (resTaskList.Remove(task))
			{
				mDownloadTaskQueue = new Queue<ResDownloadTask>(resTaskList);
			}
		}

		/// <summary>
		/// 注册接收下载接受回调函数
		/// </summary>
		/// <param name="callback"></param>
		public void SetReceiveDataCallBack(Action<int,int> callback)
		{
			mReceiveCallBack = callback;
		}

		public void SetDownloadFinishCallBack(Action<string, bool> callback)
		{
			mDownloadFinishCallBack = callback;
		}

		/// <summary>
		/// 获取当前下载任务数
		/// </summary>
		/// <returns></returns>
		public int GetTaskNum()
		{
			return mDownloadTaskQueue.Count;
		}

		/// <summary>
		/// 下载器是否超负荷工作
		/// </summary>
		/// <returns></returns>
		public bool IsFullWork()
		{
			// Counts only queued tasks, not running ones, so with limit 2 the manager keeps at
			// most two waiting.
			return mDownloadTaskQueue.Count >= mMaxWorkCoroutineNum;
		}

		private ResDownloadTask PickDownloadTask()
		{
			if (mDownloadTaskQueue.Count>0)
			{
				return mDownloadTaskQueue.Dequeue();
			}
			return null;
		}

		//保存资源到硬盘上
		private void UpdateSaveRes()
		{
			ResDownloadTask task = null;
			while (true)
			{
				// Both queues are shared with the main thread, so every access holds its lock.
				Monitor.Enter(mResSaveLockObj);
				if (mResSaveList.Count >0)
				{
					task = mResSaveList.Dequeue();
				}
				Monitor.Exit(mResSaveLockObj);

				if (task != null)
				{
					//保存到硬盘.
					if (task.data != null)
					{
						string fileSavePath = AssetConfig.PersistentDataPath + task.filePath;
						try
						{
							File.WriteAllBytes(fileSavePath, task.data);
							task.result = true;
						}
						catch (Exception e)
						{
							Debug.LogWarning(e.Message);
							task.result = false;
						}
						// Drops the reference to the body once it is written.
						task.data = null;
					}
					else
					{
						task.result = false;
					}

					//回调.
					Monitor.Enter(mResFinishLockObj);
					mResFinishList.Enqueue(task);
					Monitor.Exit(mResFinishLockObj);
					task = null;
				}
				else
				{
					// Polls every 50 ms while idle.
					Thread.Sleep(50);
					continue;
				}
			}
		}

		/// <summary>
		/// 协程函数
		/// </summary>
		/// <returns></returns>
		private IEnumerator DownloadResIter()
		{
			ResDownloadTask task = null;
			//下载回调.
			Action<int, int> callback = delegate (int len, int tag)
			{
				if (mReceiveCallBack != null)
				{
					mReceiveCallBack(len, tag);
				}
			};

			while (true)
			{
				// mCurWorkCoroutineNum is shared by all coroutines; they run on the main thread,
				// so no lock is needed.
				if (mCurWorkCoroutineNum >= mMaxWorkCoroutineNum)
				{
					yield return null;
					continue;
				}
				//获取下载任务.
				task = PickDownloadTask();
				if (task == null)
				{
					yield return null;
					continue;
				}

				//开始工作.
				mCurWorkCoroutineNum++;
				task.isUsing = true;

				//生成保存路径.
				string filePath = AssetConfig.PersistentDataPath + task.filePath;
				string dirPath = Path.GetDirectoryName(filePath);
				// Creates the directory before the download so the save thread can write straight
				// into it.
				if (!Directory.Exists(dirPath))
				{
					Directory.CreateDirectory(dirPath);
				}

				bool isSuccess = false;
				//开始下载.
				while (task.retryCount < MaxRetryCount)
				{
					task.retryCount++;
					using (UnityWebRequest www = new UnityWebRequest())
					{
						ResDownloadHandler handler = new ResDownloadHandler(mPreallocBuffer, task.fileSize, task.tag);
						handler.RegisterReceiveDataCallback(callback);
						www.downloadHandler = handler;
						www.url = task.url;
						//等待下载.
						yield return www.Send();

						if (!www.isError)
						{
							//校验文件.
							if (handler.GetCrc() == task.crc32)
							{
								isSuccess = true;
								task.data = handler.GetDownloadData();
								//加入保存列表
								Monitor.Enter(mResSaveLockObj);
								mResSaveList.Enqueue(task);
								Monitor.Exit(mResSaveLockObj);
								// Success leaves the loop before the one-second wait.
								break;
							}
						}
						else
						{
							Debug.LogWarning(www.error);
						}
					}

					yield return new WaitForSeconds(1);
				}

				//检查是否下载成功.
				if (!isSuccess && mDownloadFinishCallBack != null)
				{
					mDownloadFinishCallBack(task.bundleName, isSuccess);
				}
				task.isUsing = false;

                //结束工作.
				mCurWorkCoroutineNum--;
				yield return null;
			}
		}
	} 
}
