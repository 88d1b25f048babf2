// Stand-in for the Plugin.NetStandardStorage package: folders and files over System.IO.
using System.IO;
using Plugin.NetStandardStorage.Abstractions.Interfaces;
using Plugin.NetStandardStorage.Abstractions.Types;

namespace Plugin.NetStandardStorage.Abstractions.Types
{
    public enum CreationCollisionOption
    {
        ReplaceExisting,
        OpenIfExists
    }
}

namespace Plugin.NetStandardStorage.Abstractions.Interfaces
{
    public interface IFile
    {
        string FullPath { get; }
        Stream Open(FileAccess access);
    }

    public interface IFolder
    {
        string FullPath { get; }
        IFolder CreateFolder(string name, CreationCollisionOption option);
        IFile CreateFile(string name, CreationCollisionOption option);
    }
}

namespace Plugin.NetStandardStorage.Implementations
{
    public class FileSystem
    {
        public IFolder GetFolderFromPath(string path)
        {
            return new Folder(path);
        }

        public IFile GetFileFromPath(string path)
        {
            return File.Exists(path) ? new StorageFile(path) : null;
        }
    }

    class StorageFile : IFile
    {
        public StorageFile(string path)
        {
            FullPath = path;
        }

        public string FullPath { get; }

        public Stream Open(FileAccess access)
        {
            return new FileStream(FullPath, access == FileAccess.Read ? FileMode.Open : FileMode.OpenOrCreate, access);
        }
    }

    class Folder : IFolder
    {
        public Folder(string path)
        {
            FullPath = path;
        }

        public string FullPath { get; }

        public IFolder CreateFolder(string name, CreationCollisionOption option)
        {
            var path = Path.Combine(FullPath, name);
            if (option == CreationCollisionOption.ReplaceExisting && Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
            Directory.CreateDirectory(path);
            return new Folder(path);
        }

        public IFile CreateFile(string name, CreationCollisionOption option)
        {
            var path = Path.Combine(FullPath, name);
            if (option != CreationCollisionOption.OpenIfExists || !File.Exists(path))
            {
                File.WriteAllBytes(path, new byte[0]);
            }
            return new StorageFile(path);
        }
    }
}
