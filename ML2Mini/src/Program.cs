/*
 * Enables visual styles, then runs the ML2Mini window's message loop until that window closes.
 */
using System;
using System.Windows.Forms;

namespace ML2Mini
{
	internal static class Program
	{
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ML2Mini());
        }
	}
}
