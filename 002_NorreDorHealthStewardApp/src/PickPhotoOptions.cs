/*
 * Carries the thumbnail settings for picking a photo.
 */
namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 選取照片的功能參數
    /// </summary>
    public class PickPhotoOptions
    {
        /// <summary>
        /// 縮圖長寬像素
        /// </summary>
        public int ThumbnailsQuantity { get; set; }

        /// <summary>
        /// 縮圖大小比例
        /// </summary>
        public float ThumbnailsPercentage { get; set; }

        /// <summary>
        /// Defaults are a quantity of 100 and a percentage of 1.
        /// </summary>
        public PickPhotoOptions()
        {
            ThumbnailsQuantity = 100;
            ThumbnailsPercentage = 1;
        }
    }
}
