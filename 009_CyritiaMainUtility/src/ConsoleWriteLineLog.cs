/*
 * Writes log text to the console, plus an "ERROR: " line when flagged.
 */
using System;

namespace Cyritia.Main.Utility
{
    public class ConsoleWriteLineLog : ILog
    {
        public void AddLog(string text, bool error = false, string errorMessage = null)
        {
            Console.WriteLine(text);
            if (error)
            {
                Console.WriteLine("ERROR: " + errorMessage);
            }
        }
    }
}
