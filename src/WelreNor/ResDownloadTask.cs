/*
 * Holds the data for one bundle download as plain public fields. These are where the bundle comes
 * from and where it is stored, the CRC and size, and the priority. There are also flags for
 * downloading and in-use state and a retry count. After the download, data holds the bytes and
 * result the outcome. The class has no behavior of its own; its users read and write the fields.
 */
using SLua;
namespace WelreNor
{
    /// <summary>
    /// 下载资源任务类
    /// </summary>
    [DoNotToLua]
    public class ResDownloadTask
    {
        /// Bundle名字
        public string bundleName;
        /// 文件存储路径
        public string filePath;
        /// 下载Url
        public string url;
        /// 文件CRC
        public ulong crc32;
        /// 文件大小
        public int fileSize;
        /// 优先级
        public int priority;
        /// 是否正在下载
        public bool isDownloading;
        /// 是否正在使用
        public bool isUsing;
        /// 下载重试次数
        public int retryCount;
        /// 客户端描述Tag-Download时候没有用处
        public int tag;

        //-----------------------------------------------------//
        // 数据区
        //-----------------------------------------------------//
        public byte[] data;
        //-----------------------------------------------------//
        // 结果区
        //-----------------------------------------------------//
        public bool result;

        public ResDownloadTask()
        {
        }
    }
}
