/*
 * Adds two app-specific action names to the shared message keys, each equal to its constant's
 * name.
 */
namespace Garnebex.Tools
{
    public class Messages : Common.CoreStandard.Tools.Messages
    {
        public const string MenuEnableChangedAction = "MenuEnableChangedAction";
        public const string OnResumeApplicationAction = "OnResumeApplicationAction";
    }
}
