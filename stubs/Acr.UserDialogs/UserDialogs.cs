// Stand-in for the Acr.UserDialogs package: dialogs shown as text lines, answered from standard input.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public enum InputType
    {
        Default,
        Password
    }

    public class PromptResult
    {
        public PromptResult(bool ok, string text)
        {
            Ok = ok;
            Text = text;
        }

        public bool Ok { get; }
        public string Text { get; }
    }

    public interface IProgressDialog : IDisposable
    {
        void Show();
        void Hide();
    }

    public interface IUserDialogs
    {
        IDisposable Toast(string title, TimeSpan? dismissTimer = null);
        Task<PromptResult> PromptAsync(string message, string title = null, string okText = null, string cancelText = null, string placeholder = "", InputType inputType = InputType.Default, CancellationToken? cancelToken = null);
        Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null);
    }

    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; set; } = new ConsoleUserDialogs();
    }

    /// <summary>
    /// Writes each dialog as a line and reads the answer line; an empty answer or the end of input is cancel or no.
    /// </summary>
    public class ConsoleUserDialogs : IUserDialogs
    {
        /// <summary>
        /// Returns null after printing, unlike the real library, which returns an IDisposable that
        /// dismisses the toast.
        /// </summary>
        public IDisposable Toast(string title, TimeSpan? dismissTimer = null)
        {
            Console.WriteLine("Toast: " + title);
            return null;
        }

        public Task<PromptResult> PromptAsync(string message, string title = null, string okText = null, string cancelText = null, string placeholder = "", InputType inputType = InputType.Default, CancellationToken? cancelToken = null)
        {
            Console.WriteLine("Prompt: " + (title == null ? message : title + ": " + message));
            var answer = Console.ReadLine();
            // Ok here only means the typed answer was not empty. In the real library, Ok means the
            // OK button was pressed, even with empty text. The cancel token is ignored.
            return Task.FromResult(new PromptResult(!string.IsNullOrEmpty(answer), answer ?? ""));
        }

        public Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null)
        {
            Console.WriteLine($"Confirm: {message} ({okText ?? "OK"}/{cancelText ?? "Cancel"})");
            return Task.FromResult(!string.IsNullOrEmpty(Console.ReadLine()));
        }
    }
}
