// Stand-in for XNA's Storage: the storage device is a folder.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Microsoft.Xna.Framework.Storage
{
    public class StorageDevice
    {
        public static string Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Office Affairs");

        public bool IsConnected => Directory.Exists(Folder);

        /// <summary>
        /// No selector is shown, unlike XNA; a file at Folder yields a null device.
        /// </summary>
        public static IAsyncResult BeginShowSelector(PlayerIndex player, AsyncCallback callback, object state)
        {
            if (!File.Exists(Folder)) Directory.CreateDirectory(Folder);
            return Task.FromResult(File.Exists(Folder) ? null : new StorageDevice());
        }

        public static StorageDevice EndShowSelector(IAsyncResult result) => ((Task<StorageDevice>)result).Result;

        public IAsyncResult BeginOpenContainer(string name, AsyncCallback callback, object state) => Task.FromResult(new StorageContainer { Folder = Directory.CreateDirectory(Path.Combine(Folder, name)) + "/" });

        public StorageContainer EndOpenContainer(IAsyncResult result) => ((Task<StorageContainer>)result).Result;
    }

    public class StorageContainer : IDisposable
    {
        internal string Folder;

        public bool FileExists(string file) => File.Exists(Folder + file);

        public Stream OpenFile(string file, FileMode mode) => File.Open(Folder + file, mode);

        /// <summary>
        /// Empty here; XNA's container commits writes when disposed.
        /// </summary>
        public void Dispose() { }
    }
}
