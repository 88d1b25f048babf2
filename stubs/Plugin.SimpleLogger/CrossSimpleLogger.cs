// Stand-in for the Plugin.SimpleLogger package: appends log lines to a file in the app's data folder.
using System;
using System.IO;

namespace Plugin.SimpleLogger
{
    public interface ISimpleLogger
    {
        void Info(string message);
        void Warning(string message);
    }

    public static class CrossSimpleLogger
    {
        public static ISimpleLogger Current { get; } = new FileLogger();

        class FileLogger : ISimpleLogger
        {
            static readonly object _lock = new object();

            public void Info(string message) => Write("INFO", message);
            public void Warning(string message) => Write("WARN", message);

            void Write(string level, string message)
            {
                var folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
                lock (_lock)
                {
                    File.AppendAllText(Path.Combine(folder, "app.log"), $"{level} {message}{Environment.NewLine}");
                }
            }
        }
    }
}
