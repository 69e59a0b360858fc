/*
 * Allows one running instance per named mutex, which is shared across processes: after waiting up
 * to two seconds without getting it, calls SydaraProgram.DoShowApp and returns; otherwise runs
 * SydaraProgram.DoStart with a new ModuleConfig while holding it.
 */
using System;
using System.Windows.Forms;
using TalriRo;
using System.Threading;
using System.Globalization;
using EvnoNor.Modules;

namespace EvnoNor
{
    static class Program
    {
        static Mutex mutex = new Mutex(false, "EvnoNor");

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            if (!mutex.WaitOne(TimeSpan.FromSeconds(2), false))
            {
                SydaraProgram.DoShowApp();
                return;
            }

            try
            {
                SydaraProgram.DoStart(new ModuleConfig());
            }
            finally
            {
                // Released in finally, so the mutex is freed even if DoStart throws.
                mutex.ReleaseMutex();
            }
        }
    }
}
