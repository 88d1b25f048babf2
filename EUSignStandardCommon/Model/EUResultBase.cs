/*
 * Base result for signing operations, with Success and Error set by the constructors. The
 * parameterless constructor leaves Success false and Error null, so callers must set Success to
 * true themselves. The other constructors mark a failure with the given text or with a message
 * looked up by EUError.
 */
namespace EUSignStandardCommon.Model
{
    public class EUResultBase
    {
        public EUResultBase() { }

        public EUResultBase(string error)
        {
            Success = false;
            Error = error;
        }

        public EUResultBase(EUError error)
        {
            Success = false;
            Error = GetErrorMessage(error);
        }

        public bool Success { get; set; }

        public string Error { get; set; }

        /// <summary>
        /// ReadKeyError joins two resource messages with ". ". CantStartSCClient and any value not
        /// listed get the generic message.
        /// </summary>
        protected string GetErrorMessage(EUError error)
        {
            switch (error)
            {
                case EUError.SignError:
                    return EUSignStandardCommon.Properties.Resources.SigningError;
                case EUError.VerifyError:
                    return EUSignStandardCommon.Properties.Resources.VerificationError;
                case EUError.ReadKeyError:
                    return EUSignStandardCommon.Properties.Resources.ReadingKeyError + ". " + EUSignStandardCommon.Properties.Resources.PossiblyPasswordIsIncorrect;
                default:
                    return EUSignStandardCommon.Properties.Resources.EdsUsingError;
            }
        }
    }
}
