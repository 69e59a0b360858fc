/*
 * Locates the SqlLocalDB command-line tool and drives it as a child process to list, inspect,
 * create and start LocalDB instances, returning the tool's text output. The static constructor
 * fixes ExeLocalDBPath before any public method runs, and every later call hands that path to
 * RunApp. LoadInstances and StartInstance parse the tool's 'i' (info) output line by line, and
 * IsRunning reads the 'State:' line from it.
 */
using PrineVo;
using PrineVo.Views;
using System;
using System.Diagnostics;
using System.IO;

namespace TalriRo
{
    public static class SqlLocalFactory
    {
        static string V110;
        static string V120;
        static string V130;

        static string ExeLocalDBPath;
        public static Action<string> Logger;
        
        /// <summary>
        /// Runs once per process, on first use of the class; after that ExeLocalDBPath does not
        /// change.
        /// </summary>
        static SqlLocalFactory()
        {
            V110 = "110";
            V120 = "120";
            V130 = "130";
            TryLookupLocalDb();
            if (!File.Exists(ExeLocalDBPath))
            {
                TryInstall();
            }
        }
        /// <summary>
        /// Tries the version folders in the order 120, 110, 130 and keeps the first path that
        /// exists. If none exists, the 130 path is still stored.
        /// </summary>
        static void TryLookupLocalDb()
        {
            var pro = @"C:\Program Files";
            var db1 = Path.Combine(pro, @"Microsoft SQL Server");
            var sub = Path.Combine(@"Tools", @"Binn", @"SqlLocalDB.exe");
            ExeLocalDBPath = Path.Combine(db1, V120, sub);

            if (!File.Exists(ExeLocalDBPath))
            {
                if (Logger != null) Logger("LocalDB does not exists " + ExeLocalDBPath);
                ExeLocalDBPath = Path.Combine(db1, V110, sub);                
            }
            if (!File.Exists(ExeLocalDBPath))
            {
                if (Logger != null) Logger("LocalDB does not exists " + ExeLocalDBPath);
                ExeLocalDBPath = Path.Combine(db1, V130, sub);
            }
            if (Logger != null) Logger("LocalDB is " + ExeLocalDBPath);
        }

        static void TryInstall()
        { }

        /// <summary>
        /// Blocks until the tool exits. Standard output and standard error are each read to the end
        /// and returned joined, output first, so callers search one string for both.
        /// </summary>
        static string RunApp(string app, string args)
        {            
            Msg.LogInfo("Run app " + app + " " + args);
            // The full path locates the executable; UseShellExecute must stay
            // false for the output redirection to work.
            var info = new ProcessStartInfo(app, args);
            info.WorkingDirectory = Path.GetDirectoryName(app);

            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            info.WindowStyle = ProcessWindowStyle.Hidden;

            var process = Process.Start(info);
            string data = process.StandardOutput.ReadToEnd();
            string errors = process.StandardError.ReadToEnd();
            process.WaitForExit();
            return data + errors;                        
        }
        /// <summary>
        /// Lists instance names with 'i', then queries each returned line with 'i &lt;line&gt;' and
        /// numbers the sections from 1. Lines are split on '\n' only, so any '\r' stays at the end
        /// of the name passed on.
        /// </summary>
        public static string LoadInstances()
        {
            var r = RunApp(ExeLocalDBPath, "i");
            var sb = new System.Text.StringBuilder();
            sb.Append("Instances:\r\n");
            sb.Append(r + "\r\n");
            sb.Append("===============================================================");
            var lines = r.Split('\n');
            int i = 0;
            foreach (var line in lines)
            {
                var d = LoadInstance(line);
                sb.Append(string.Format("{0}.{1}:\r\n", ++i, line));
                sb.Append(d);
                sb.Append("---------------------------------------------------------------");
            }
            return sb.ToString();            
        }
        public static string LoadInstance(string instanceName)
        {
            return RunApp(ExeLocalDBPath, "i " + instanceName);            
        }
        /// <summary>
        /// Returns whether the instance reports Running. If it does not, output containing "doesn't
        /// exist" leads to 'c &lt;name&gt; -s' to create and start it; otherwise 'start
        /// &lt;name&gt;' is used. The state is then read again with no pause between reads.
        /// </summary>
        public static bool StartInstance(string instanceName)
        {
            Msg.LogInfo("Start instance " + instanceName);
            var r = RunApp(ExeLocalDBPath, "i" + " " + instanceName);

            var lines = r.Split('\n');
            if (!IsRunning(lines))
            {
                if (r.Contains("doesn't exist"))
                {
                    RunApp(ExeLocalDBPath, " c " + instanceName + " -s");
                }
                else
                {
                    RunApp(ExeLocalDBPath, "start " + instanceName);
                }

                r = RunApp(ExeLocalDBPath, "i " + instanceName);
                lines = r.Split('\n');

                // With i starting at 1 and the bound i < 3, the loop adds at most two more reads
                // after the first re-read, three in all.
                var i = 1;
                while (!IsRunning(lines) && i < 3)
                {
                    r = RunApp(ExeLocalDBPath, "i " + instanceName);
                    lines = r.Split('\n');
                    i++;
                }
            }
            Msg.LogInfo("Instance " + instanceName + ". " + r);
            
            return IsRunning(lines);
        }
        /// <summary>
        /// Only the first line beginning with 'State:' decides the result; output with no such line
        /// counts as not running.
        /// </summary>
        static bool IsRunning(string[] lines)
        {
            foreach (var line in lines)
            {
                if (line.StartsWith("State:"))
                {
                    return line.Contains("Running");
                }
            }
            return false;
        }   
    }
}
