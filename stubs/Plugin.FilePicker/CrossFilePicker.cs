// A stand-in for the Xamarin.Plugin.FilePicker package, written for this project. The file picker is
// the phone's own screen: it hands back the newest file in the "Documents" folder under the app-data
// folder, and null (the user cancelled) when there is none.
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Plugin.FilePicker.Abstractions;
using Xamarin.Essentials;

namespace Plugin.FilePicker
{
    public static class CrossFilePicker
    {
        public static FilePickerImplementation Current { get; } = new FilePickerImplementation();
    }

    public class FilePickerImplementation
    {
        public Task<FileData> PickFile()
        {
            var Folder = Path.Combine(FileSystem.AppDataDirectory, "Documents");
            var Newest = Directory.Exists(Folder)
                ? new DirectoryInfo(Folder).GetFiles().OrderByDescending(x => x.LastWriteTimeUtc).FirstOrDefault()
                : null;
            return Task.FromResult(Newest == null ? null : new FileData(Newest.Name, File.ReadAllBytes(Newest.FullName)));
        }
    }
}

namespace Plugin.FilePicker.Abstractions
{
    public class FileData
    {
        public FileData(string fileName, byte[] dataArray)
        {
            FileName = fileName;
            DataArray = dataArray;
        }

        public string FileName { get; }

        public byte[] DataArray { get; }
    }
}
