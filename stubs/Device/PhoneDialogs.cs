// Stand-in for the phone's dialogs behind Acr.UserDialogs: toasts and dialogs as screen lines, answered by the next typed line.
using System;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;

namespace Device
{
    public class PhoneDialogs : IUserDialogs
    {
        readonly Action<string> _event;
        Action<string> _answer;

        public PhoneDialogs(Action<string> onEvent)
        {
            _event = onEvent;
        }

        /// <summary>
        /// The open dialog's line, or null.
        /// </summary>
        public string Open { get; private set; }

        /// <summary>
        /// Answers the open dialog with the typed line; false when none is open.
        /// </summary>
        public bool Answer(string line)
        {
            var answer = _answer;
            _answer = null;
            Open = null;
            answer?.Invoke(line);
            return answer != null;
        }

        public IDisposable Toast(string title, TimeSpan? dismissTimer = null)
        {
            _event("Toast: " + title);
            // Gives null, while Acr.UserDialogs gives a handle that dismisses the toast;
            // dismissTimer is not used here.
            return null;
        }

        public Task<PromptResult> PromptAsync(string message, string title = null, string okText = null, string cancelText = null, string placeholder = "", InputType inputType = InputType.Default, CancellationToken? cancelToken = null)
        {
            // cancelToken is ignored here, while Acr.UserDialogs closes the dialog when the token
            // is cancelled.
            var done = new TaskCompletionSource<PromptResult>();
            Show($"Prompt: {title} {message}{(string.IsNullOrEmpty(placeholder) ? "" : " [" + placeholder + "]")} (empty line: {cancelText ?? "Cancel"})",
                line => done.SetResult(new PromptResult(line.Length > 0, line)));
            return done.Task;
        }

        public Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null)
        {
            var ok = okText ?? "OK";
            var done = new TaskCompletionSource<bool>();
            Show($"Confirm: {title} {message} ({ok}/{cancelText ?? "Cancel"})",
                line => done.SetResult(string.Equals(line.Trim(), ok, StringComparison.OrdinalIgnoreCase) || line.Trim().ToLowerInvariant() == "yes"));
            return done.Task;
        }

        void Show(string line, Action<string> answer)
        {
            Open = line.Replace(":  ", ": ");
            _answer = answer;
        }
    }
}
