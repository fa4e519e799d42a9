// Stand-in for the framework's log (ELDATRA.DC.INV.Log): errors go to error.log beside the program.
using System;
using System.IO;

namespace ELDATRA.DC.INV.Log
{
    public static class Logger
    {
        /// <summary>
        /// Appends the error to error.log beside the program.
        /// </summary>
        public static void Error(Exception ex)
        {
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "error.log"), DateTime.Now + " " + ex + Environment.NewLine);
        }
    }
}
