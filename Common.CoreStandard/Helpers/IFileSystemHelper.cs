using System.Threading.Tasks;

namespace Common.CoreStandard.Helpers
{
    /// <summary>
    /// Platform file locations; each platform library registers its implementation with
    /// DependencyService.
    /// </summary>
    public interface IFileSystemHelper
    {
        Task<string> GetCacheFolderPath();
    }
}
