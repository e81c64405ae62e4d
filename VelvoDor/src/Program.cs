/*
 * Entry point that turns on visual styles and runs the login window as the main message loop.
 */
using System;

namespace VelvoDor
{
    public class Program
    {
        /// <summary>
        /// Assigned once in Main, so other code can reach the login window.
        /// </summary>
        public static F_Login MainForm { get; private set; }
        [STAThread]
        public static void Main(string[] args)
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

            // Criar e executar a janela do Login
            MainForm = new F_Login();
            System.Windows.Forms.Application.Run(MainForm);
        }
    }
}
