using System;
using System.IO;

namespace TelreRo.Common
{
    public static class ExceptionLogger
    {
        /// <summary>
        /// The log file, in the user's application-data folder.
        /// </summary>
        private static string LogFile
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Vehicle Manager", "Errors.log"); }
        }

        /// <summary>
        /// Appends the exception, with the time it was logged, to the log file.
        /// </summary>
        public static void Log(Exception exception)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(LogFile));
            File.AppendAllText(LogFile, DateTime.Now.ToString("u") + " " + exception + Environment.NewLine);
        }
    }
}
