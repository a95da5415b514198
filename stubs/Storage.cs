// Stand-in for XNA 4.0's Storage, which MonoGame does not have: one storage device, always
// connected, whose containers are folders of real files under
// <LocalApplicationData>/The_War_of_the_end_of_the_days_II, or under $GAME_STORAGE_DIR when set.
using System;
using System.IO;
using Microsoft.Xna.Framework.GamerServices;

namespace Microsoft.Xna.Framework.Storage
{
    public sealed class StorageDevice
    {
        private StorageDevice()
        {
        }

        /// <summary>Read on each call, so tests may change it between games.</summary>
        internal static string RootFolder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("GAME_STORAGE_DIR");
                if (!string.IsNullOrEmpty(dir))
                {
                    return dir;
                }
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "The_War_of_the_end_of_the_days_II");
            }
        }

        public bool IsConnected
        {
            get { return true; }
        }

        /// <summary>Chooses the one device at once; the callback runs before this returns.</summary>
        public static IAsyncResult BeginShowSelector(PlayerIndex player, AsyncCallback callback, object state)
        {
            CompletedAsyncResult result = new CompletedAsyncResult(state, new StorageDevice());
            if (callback != null)
            {
                callback(result);
            }
            return result;
        }

        public static StorageDevice EndShowSelector(IAsyncResult result)
        {
            return (StorageDevice)((CompletedAsyncResult)result).Result;
        }

        public IAsyncResult BeginOpenContainer(string displayName, AsyncCallback callback, object state)
        {
            string folder = Path.Combine(RootFolder, displayName);
            Directory.CreateDirectory(folder);
            CompletedAsyncResult result = new CompletedAsyncResult(state, new StorageContainer(folder));
            if (callback != null)
            {
                callback(result);
            }
            return result;
        }

        public StorageContainer EndOpenContainer(IAsyncResult result)
        {
            return (StorageContainer)((CompletedAsyncResult)result).Result;
        }
    }

    public sealed class StorageContainer : IDisposable
    {
        private readonly string folder;

        internal StorageContainer(string folder)
        {
            this.folder = folder;
        }

        public bool FileExists(string file)
        {
            return File.Exists(Path.Combine(folder, file));
        }

        public Stream OpenFile(string file, FileMode mode)
        {
            return new FileStream(Path.Combine(folder, file), mode);
        }

        public Stream CreateFile(string file)
        {
            string path = Path.Combine(folder, file);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            return new FileStream(path, FileMode.Create);
        }

        /// <summary>Nothing to release: the files are closed by their streams.</summary>
        public void Dispose()
        {
        }
    }
}
