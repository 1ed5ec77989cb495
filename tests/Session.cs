using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit.Sdk;

namespace RentacarCS.Tests
{
    // The example host, started with a settings file, as the player's side of one game.
    sealed class Session : IDisposable
    {
        readonly Process process;
        readonly List<string> lines = new List<string>();
        int seen;

        public Session(string ini)
        {
            process = Process.Start(new ProcessStartInfo("mono", "example.exe \"" + ini + "\"")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            // The handler runs on another thread, so every use of lines takes the same lock. Null
            // data marks the end of output.
            process.OutputDataReceived += (sender, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            process.BeginOutputReadLine();
        }

        // A settings file of count cars: CARn=MODELn, named "Car n", at n x $100.
        public static string Ini(int count, string config = "")
        {
            StringBuilder text = new StringBuilder("[CONFIG]\n" + config + "\n[SHOP1]\nCARCOUNT=" + count + "\n");
            for (int i = 1; i <= count; i++)
                text.Append("CAR" + i + "=MODEL" + i + "\nCAR" + i + "NAME=Car " + i + "\nCAR" + i + "PRICE=" + i * 100 + "\n");
            string file = Path.GetTempFileName();
            File.WriteAllText(file, text.ToString());
            return file;
        }

        public void Do(string command)
        {
            process.StandardInput.WriteLine(command);
        }

        // Waits for the next line that matches, giving the command again every half second where there is one.
        public string Until(string pattern, string command = null)
        {
            for (DateTime end = DateTime.Now.AddSeconds(60); DateTime.Now < end; Thread.Sleep(500))
            {
                if (command != null) Do(command);
                lock (lines)
                    while (seen < lines.Count)
                        if (Regex.IsMatch(lines[seen++], pattern)) return lines[seen - 1];
            }
            lock (lines) throw new XunitException("No line matched " + pattern + " in:\n" + string.Join("\n", lines));
        }

        // Waits until the world, as "status" prints it, is as wanted.
        public string Status(Predicate<string> wanted)
        {
            // There is no loop test: the deadline is checked only after a status was read, so a
            // failure shows the last world seen.
            for (DateTime end = DateTime.Now.AddSeconds(60); ; Thread.Sleep(500))
            {
                Do("status");
                // The echo of this command marks where the status output ends.
                Do("wait 0");
                Until("^> status$");
                int from = seen;
                Until("^> wait 0$");
                string status;
                // seen is one past the "> wait 0" echo, so the range holds only the lines printed
                // between the two echoes.
                lock (lines) status = string.Join("\n", lines.GetRange(from, seen - 1 - from));
                if (wanted(status)) return status;
                if (DateTime.Now > end) throw new XunitException("The world stayed:\n" + status);
            }
        }

        public void Dispose()
        {
            process.Kill();
        }
    }
}
