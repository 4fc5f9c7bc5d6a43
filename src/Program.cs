/*
 * Runs the InternalMaster form, passing it null, as the application's main window.
 */
using System;
using System.Windows.Forms;

namespace InternalMaster {
    static class Program {
        [STAThread]
        static void Main() {
            Application.Run(new InternalMaster(null));
        }
    }
}
