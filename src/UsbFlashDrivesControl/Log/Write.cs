/*
 * Appends timestamped, severity-tagged lines to one text file under the machine-wide application
 * data folder. Error, Warning and Info differ only in their tag, and each passes through Append,
 * which opens, writes and closes the file on every call.
 */
using System;
using System.IO;

namespace UsbFlashDrivesControl.Log
{
    public static class Write
    {
        /// <summary>
        /// The folders under the base path are not created here, so StreamWriter throws if they are
        /// missing.
        /// </summary>
        internal static readonly string LogFile = Path.Combine(
            Environment.GetFolderPath(
            Environment.SpecialFolder.CommonApplicationData), @"VelriLor.org\logs\usbc.txt");

        public static void Error(string message)
        {
            Append(message,"ERROR");
        }

        public static void Warning(string message)
        {
            Append(message,"WARNING");
        }

        public static void Info(string message)
        {
            Append(message,"INFO");
        }

        private static void Append(string message, string messageType)
        {
            // Passing true appends to an existing file, and the file is created if it is absent.
            using (var logFile = new StreamWriter(LogFile, true))
            {
                // Each entry reads as "timestamp - TAG - message", and the extra
                // Environment.NewLine leaves a blank line after it.
                logFile.WriteLine("{0} - {1} - {2}{3}", DateTime.Now, messageType, message, Environment.NewLine);
                logFile.Flush();
            }
        }
    }
}
