/*
 * Declares one query that returns the signature home directory path as a string.
 */
namespace EUSignStandardCommon
{
    public interface ISignatureHelper
    {
        string GetSignatureHomeDirectory();
    }
}
