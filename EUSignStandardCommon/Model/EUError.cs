/*
 * Error kinds that EUResultBase turns into messages. Operator codes start at 1, so a value of 0
 * matches no member.
 */
namespace EUSignStandardCommon.Model
{
    public enum EUError
    {
        SignError = 0,
        VerifyError = 1,
        ReadKeyError = 2,
        CantStartSCClient = 3
    }

    public enum Operators
    {
        Vodafone = 1,
        Kyivstar = 2,
        Lifecell = 3
    }
}
