// Stand-in for LicenseHelper in Syncfusion's Syncfusion.Core.XForms package: the licence check always refuses.
using System;

namespace Syncfusion.XForms.Core
{
    public static class LicenseHelper
    {
        /// <summary>
        /// No licence key can be registered with this stand-in, so every control is refused.
        /// </summary>
        public static void ValidateLicense(object control)
        {
            throw new InvalidOperationException(
                "No valid Syncfusion licence is registered for " + control?.GetType().Name + ".");
        }
    }
}
