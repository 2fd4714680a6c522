// Stand-in for the Unity engine (UnityEngine.dll): UnityWebRequest with a DownloadHandlerScript, doing a real HTTP
// GET through HttpClient and handing the body to the handler (ReceiveContentLength, ReceiveData, CompleteContent)
// on the main thread as it arrives; a handler that throws is logged and stops the request, which ends in error.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class DownloadHandler : IDisposable
    {
        protected virtual bool ReceiveData(byte[] data, int dataLength) { return true; }
        protected virtual void ReceiveContentLength(int contentLength) { }
        protected virtual void CompleteContent() { }
        protected virtual float GetProgress() { return 0f; }

        internal bool Receive(byte[] data, int length) { return ReceiveData(data, length); }
        internal void ContentLength(int length) { ReceiveContentLength(length); }
        internal void Complete() { CompleteContent(); }
        public float progress { get { return GetProgress(); } }

        public virtual void Dispose() { }
    }

    public class DownloadHandlerScript : DownloadHandler
    {
        internal readonly byte[] m_Buffer;

        public DownloadHandlerScript() : this(new byte[64 * 1024]) { }
        public DownloadHandlerScript(byte[] preallocatedBuffer) { m_Buffer = preallocatedBuffer; }
    }

    public class UnityWebRequest : IDisposable
    {
        public string url { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public bool isDone { get; private set; }
        public bool isError { get; private set; }
        public string error { get; private set; }
        public long responseCode { get; private set; }

        /// <summary>Starts the GET; the returned operation is done once the body has reached the handler.</summary>
        public AsyncOperation Send()
        {
            Operation op = new Operation(this);
            op.Start();
            return op;
        }

        public void Dispose() { if (downloadHandler != null) downloadHandler.Dispose(); }

        /// <summary>Reads on a worker; the main thread hands each chunk to the handler when the operation is polled.</summary>
        class Operation : AsyncOperation
        {
            readonly UnityWebRequest m_Request;
            readonly ConcurrentQueue<byte[]> m_Chunks = new ConcurrentQueue<byte[]>();
            volatile bool m_Finished;
            long m_Length = -1;
            bool m_LengthSent;
            bool m_Stop;

            public Operation(UnityWebRequest request) { m_Request = request; }

            public void Start()
            {
                Task.Run(async () =>
                {
                    try
                    {
                        using (HttpResponseMessage resp = await WWW.s_Client.GetAsync(m_Request.url, HttpCompletionOption.ResponseHeadersRead))
                        {
                            m_Request.responseCode = (long)resp.StatusCode;
                            if (!resp.IsSuccessStatusCode)
                            {
                                m_Request.error = "HTTP/1.1 " + (int)resp.StatusCode + " " + resp.ReasonPhrase;
                                return;
                            }
                            m_Length = resp.Content.Headers.ContentLength ?? -1;
                            using (Stream s = await resp.Content.ReadAsStreamAsync())
                            {
                                DownloadHandlerScript dh = m_Request.downloadHandler as DownloadHandlerScript;
                                byte[] buffer = new byte[dh != null ? dh.m_Buffer.Length : 64 * 1024];
                                int n;
                                while (!m_Stop && (n = await s.ReadAsync(buffer, 0, buffer.Length)) > 0)
                                {
                                    // Each chunk reaches ReceiveData as a new array of exactly n
                                    // bytes. When a preallocated buffer was given, Unity passes
                                    // that same buffer on every call, with dataLength marking the
                                    // filled part.
                                    byte[] chunk = new byte[n];
                                    Buffer.BlockCopy(buffer, 0, chunk, 0, n);
                                    m_Chunks.Enqueue(chunk);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        m_Request.error = e.InnerException != null ? e.InnerException.Message : e.Message;
                    }
                    finally
                    {
                        m_Finished = true;
                    }
                });
            }

            public override bool isDone
            {
                get
                {
                    // The handler's callbacks run, and the request's isDone and isError change,
                    // only while this property is being read. Unity delivers the data and updates
                    // the request every frame whether or not anything polls.
                    if (m_Request.isDone) return true;
                    DownloadHandler dh = m_Request.downloadHandler;
                    if (!m_LengthSent && m_Length >= 0)
                    {
                        m_LengthSent = true;
                        if (dh != null) dh.ContentLength((int)m_Length);
                    }
                    byte[] chunk;
                    while (m_Chunks.TryDequeue(out chunk))
                    {
                        try { if (dh != null && !m_Stop && !dh.Receive(chunk, chunk.Length)) m_Stop = true; }
                        catch (Exception e) { Debug.LogException(e); m_Stop = true; }
                    }
                    if (!m_Finished || !m_Chunks.IsEmpty) return false;
                    m_Request.isError = m_Request.error != null;
                    if (m_Stop && !m_Request.isError) { m_Request.isError = true; m_Request.error = "Download stopped by the handler"; }
                    if (dh != null && !m_Request.isError) dh.Complete();
                    m_Request.isDone = true;
                    return true;
                }
            }
        }
    }
}
