/*
 * Adds a save-to-album flag, set to true by default, to the inherited thumbnail defaults.
 */
namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 拍攝照片的功能參數
    /// </summary>
    public class TakePhotoOptions : PickPhotoOptions
    {
        /// <summary>
        /// 是否儲存至裝置相簿
        /// </summary>
        public bool SaveToAlbum { get; set; }

        public TakePhotoOptions()
        {
            SaveToAlbum = true;
        }
    }
}
