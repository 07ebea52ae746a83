// A stand-in for the Xam.Plugin.Media package, written for this project. The camera and the gallery
// are devices: both hand back the newest picture file in the "Pictures" folder under the app-data
// folder, and null (the user cancelled) when there is none. The picture is handed as it is stored;
// the app makes its own thumbnail.
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;
using Xamarin.Essentials;

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static bool IsSupported
        {
            get { return true; }
        }

        public static MediaImplementation Current { get; } = new MediaImplementation();
    }

    public class MediaImplementation
    {
        private static readonly string[] PictureExtensions = { ".jpg", ".jpeg", ".png", ".gif", ".bmp", ".webp" };

        public bool IsCameraAvailable
        {
            get { return true; }
        }

        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
        {
            return Task.FromResult(NewestPicture());
        }

        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null)
        {
            return Task.FromResult(NewestPicture());
        }

        private static MediaFile NewestPicture()
        {
            var Folder = Path.Combine(FileSystem.AppDataDirectory, "Pictures");
            if (!Directory.Exists(Folder))
            {
                return null;
            }
            var Newest = new DirectoryInfo(Folder).GetFiles()
                .Where(x => PictureExtensions.Contains(x.Extension.ToLowerInvariant()))
                .OrderByDescending(x => x.LastWriteTimeUtc)
                .FirstOrDefault();
            return Newest == null ? null : new MediaFile(Newest.FullName);
        }
    }
}
