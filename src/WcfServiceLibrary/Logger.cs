namespace WcfServiceLibrary
{
    using System;
    using System.IO;

    /// <summary>
    /// Writes to a log file named after LogId in the Logs folder beside the program, and to the console once OpenConsole was called.
    /// </summary>
    public class Logger
    {
        static readonly object sync = new object();
        static bool console = false;
        static readonly string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");

        public string LogId { get; set; }

        public void OpenConsole()
        {
            console = true;
        }

        public void Write(string message)
        {
            Append("INFO ", message);
        }

        public void Error(string message)
        {
            Append("ERROR", message);
        }

        void Append(string level, string message)
        {
            var line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {level} {message}";
            lock (sync)
            {
                Directory.CreateDirectory(folder);
                File.AppendAllText(Path.Combine(folder, (string.IsNullOrEmpty(LogId) ? "WcfApiService" : LogId) + ".log"), line + Environment.NewLine);
                if (console)
                    Console.WriteLine(line);
            }
        }
    }
}
