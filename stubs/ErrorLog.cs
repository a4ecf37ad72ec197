// Stand-in for the maker's ReaderUtils library, which can't be had: the error log.
using System;
using System.IO;

namespace ReaderUtils
{
    public enum ErrorLogType
    {
        ERROR
    }

    public static class ErrorLog
    {
        /// <summary>
        /// ErrorLog.txt beside the program.
        /// </summary>
        public static readonly string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt");

        private static readonly object locker = new object();

        /// <summary>
        /// Appends one dated line; several instances log from their own threads.
        /// </summary>
        public static void Log(ErrorLogType type, string message)
        {
            lock (locker)
            {
                File.AppendAllText(FileName, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}: {2}{3}", DateTime.Now, type, message, Environment.NewLine));
            }
        }
    }
}
