using System.Threading.Tasks;
using Android.Content;
using Common.CoreStandard.Helpers;

namespace Common.CoreDroid
{
    /// <summary>
    /// Android file locations: the cache folder is the Context's.
    /// </summary>
    public class FileSystemHelper : IFileSystemHelper
    {
        readonly Context _context;

        public FileSystemHelper(Context context)
        {
            _context = context;
        }

        public Task<string> GetCacheFolderPath()
        {
            return Task.FromResult(_context.CacheDir.AbsolutePath);
        }
    }
}
