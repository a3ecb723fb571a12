/*
 * Entry point that runs the single main form, held in a static field so that other code can reach
 * it.
 */
using System;
using System.Windows.Forms;

namespace HWork
{
    public class Program
    {
        public static HW_Form1_design HW_Form1 = new HW_Form1_design();

        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(HW_Form1);
        }
    }
}
