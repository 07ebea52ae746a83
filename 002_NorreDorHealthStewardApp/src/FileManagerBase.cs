using System.Threading.Tasks;
using Plugin.Media.Abstractions;
using DralaTix.Json;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 檔案管理器 抽象類別
    /// </summary>
#pragma warning disable CS0618 // 類型或成員已經不具有作用
    public abstract class FileManagerBase : IFileManager
#pragma warning restore CS0618 // 類型或成員已經不具有作用
    {
        #region 實作
        /// <summary>
        /// 將檔案以 bytes 寫至指定檔案中
        /// </summary>
        /// <param name="ByFile">要寫入的檔案 bytes </param>
        /// <param name="ByFileName">要寫入的檔名</param>
        /// <param name="BySubDirectory">選填，子目錄名稱</param>
        public abstract Task<string> WriteBytesAsync(string BySubDirectory, string ByFileName, byte[] ByFile);

        /// <summary>
        /// 將檔案以 bytes 寫至指定檔案中
        /// </summary>
        /// <param name="ByFile">要寫入的檔案 bytes </param>
        /// <param name="ByFileName">要寫入的檔名</param>
        public Task<string> WriteBytesAsync(string ByFileName, byte[] ByFile)
        {
            // Forwards with a null subdirectory, because the subdirectory is optional in the
            // abstract overload.
            return WriteBytesAsync(null, ByFileName, ByFile);
        }

        /// <summary>
        /// 產生縮圖並回傳縮圖 bytes
        /// </summary>
        public abstract Task<byte[]> ThumbnailImage(byte[] ByFile, float ByPercentage, int ByQuantity);

        /// <summary>
        /// 產生縮圖並回傳縮圖 bytes
        /// </summary>
        public abstract Task<byte[]> ThumbnailImage(string ByFilePath, float ByPercentage, int ByQuantity, bool SaveFile);

        /// <summary>
        /// Convenience overload that builds the thumbnail without saving it to a file, since
        /// SaveFile is passed as false.
        /// </summary>
        public Task<byte[]> ThumbnailImage(string ByFilePath, float ByPercentage, int ByQuantity)
        {
            return ThumbnailImage(ByFilePath, ByPercentage, ByQuantity, false);
        }

        /// <summary>
        /// 打開檔案
        /// </summary>
        public abstract Task OpenFileAsync(string ByFilePath);
        #endregion
    }
}
