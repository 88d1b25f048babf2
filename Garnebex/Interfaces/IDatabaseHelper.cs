/*
 * Contract for a platform service that turns a file name into a full local path.
 */
namespace Garnebex.Interfaces
{
	public interface IDatabaseHelper
    {
        string GetLocalFilePath(string filename);
    }
}
