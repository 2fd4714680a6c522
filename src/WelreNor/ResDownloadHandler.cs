/*
 * Collects an HTTP response body into an array sized to the expected file. It keeps a running CRC
 * over every chunk and reports each chunk's length with a tag; the downloader reads GetCrc and
 * GetDownloadData once the request ends.
 */
using UnityEngine;
using UnityEngine.Networking;
using System;
using System.IO;

namespace WelreNor
{
	/// <summary>
	/// 文件下载资源处理
	/// </summary>
	[SLua.DoNotToLua]
	public class ResDownloadHandler : DownloadHandlerScript
	{
		//期望文件长度
		private int mExpectLen = -1;
		//接收文件长度
		private int mReceiveLen = 0;
		//接收回调
		private Action<int,int> mReceiveCallBack = null;
		//是否已经取消下载
		private bool mIsCancel = false;
		//crc32校验码
		private ulong mCrc = 0xFFFFFFFF;
		//写文件流
		private MemoryStream mRecvBuffer;
		//接收数据
        private byte[] mByteDatas;

		private int mTag;

		public ResDownloadHandler(byte[] buffer, int fileSize, int tag) : base(buffer)
		{
			mTag = tag;
			mByteDatas = new byte[fileSize];
			// The stream wraps the fixed fileSize array, so it cannot grow past that size.
			mRecvBuffer = new MemoryStream(mByteDatas);
		}

		~ResDownloadHandler()
		{
			if (mRecvBuffer != null)
			{
				mRecvBuffer.Close();
				mRecvBuffer.Dispose();
				mRecvBuffer = null;
			}
		}

		public ulong GetCrc()
		{
			return mCrc;
		}

		public byte[] GetDownloadData()
		{
            return mByteDatas;
		}

		protected override bool ReceiveData(byte[] data, int dataLength)
		{
			// Returning false makes Unity stop the download; after Cancel this happens on the next
			// chunk.
			if (mIsCancel || data == null || data.Length < 1)
			{
				return false;
			}

			mReceiveLen += dataLength;

			mRecvBuffer.Write(data, 0, dataLength);
			if (mReceiveCallBack != null)
			{
				mReceiveCallBack(dataLength, mTag);
			}
			// The previous CRC is fed back in, so the value after the last chunk covers the whole
			// body.
			mCrc = GameTool.GetCRC32(data, dataLength, mCrc);
			return true;
		}

		//返回下载完成度
		protected override float GetProgress()
		{
			if (mExpectLen < 0)
			{
				return 0f;
			}
			// E.g. 512 of 2048 bytes gives 0.25; without a Content-Length the progress stays 0.
			return (float)mReceiveLen / (float)mExpectLen;
		}

		protected override void CompleteContent()
		{
		}

		protected override void ReceiveContentLength(int contentLength)
		{
			mExpectLen = contentLength;
		}

		public void Cancel()
		{
			mIsCancel = true;
		}

		//chunk接收回调
		public void RegisterReceiveDataCallback(Action<int,int> callback)
		{
			mReceiveCallBack = callback;
		}

	}
}
