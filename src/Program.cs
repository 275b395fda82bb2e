namespace ModbusTest
{
    using System;
    /// <summary>
    /// The program's start
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Runs the main window until it closes
        /// </summary>
        [STAThread]
        static void Main()
        {
            System.Windows.Forms.Application.Run(new Form1());
        }
    }
}
