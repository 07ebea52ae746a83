using System.IO;
using Plugin.Media.Abstractions;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 縮圖結果資料模型
    /// </summary>
    public class ThimbnailPhotoResult
    {
        /// <summary>
        /// 縮圖 bytes
        /// </summary>
        public byte[] Thumbnails { get; }

        /// <summary>
        /// 原始檔案的 bytes
        /// </summary>
        public byte[] Original { get; }

        /// <summary>
        /// 縮圖檔案的路徑 (如果沒有指定路徑會是 Temp 路徑)
        /// </summary>
        public string Path { get; }


        public ThimbnailPhotoResult(MediaFile ByMediaFile, byte[] ByThumbnails)
        {
            Thumbnails = ByThumbnails;
            Path = ByMediaFile.Path;

            // Reads the whole original file from the media path synchronously; a missing file
            // makes the constructor throw.
            Original = File.ReadAllBytes(Path);
        }
    }
}
