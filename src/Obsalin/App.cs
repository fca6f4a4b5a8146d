/*
 * Program-wide state: the forms whose texts follow the UI language, and the debug report.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        public static readonly List<Form> TranslateForms = new List<Form>();

        public static void Debug(string message, string title)
        {
            Console.Error.WriteLine($"{title}: {message}");
        }
    }
}
