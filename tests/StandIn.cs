using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace Quanotra.Tests
{
    /// <summary>
    /// Starts a stand-in from stubs/, feeds its standard input and keeps the lines it writes.
    /// </summary>
    public class StandIn : IDisposable
    {
        private readonly Process process;
        private readonly List<string> lines = new List<string>();

        public static string RepositoryPath
        {
            get
            {
                string path = Path.GetDirectoryName(typeof(StandIn).Assembly.Location);
                while (!Directory.Exists(Path.Combine(path, "stubs")))
                {
                    path = Path.GetDirectoryName(path);
                }
                return path;
            }
        }

        public StandIn(string program, string arguments, string readyLine)
        {
            ProcessStartInfo info = new ProcessStartInfo(Path.Combine(RepositoryPath, program), arguments);
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            this.process = Process.Start(info);
            this.process.OutputDataReceived += (sender, e) =>
            {
                if (e.Data != null)
                {
                    lock (this.lines)
                    {
                        this.lines.Add(e.Data);
                    }
                }
            };
            this.process.BeginOutputReadLine();
            this.WaitFor(readyLine);
        }

        /// <summary>
        /// Puts a weight in grams on the stand-in's platter.
        /// </summary>
        public void SetWeight(int grams)
        {
            this.Send(grams.ToString(), grams + " g");
        }

        /// <summary>
        /// Writes a line to the stand-in's input and waits for its answer.
        /// </summary>
        public void Send(string line, string answer)
        {
            int seen = this.Count;
            this.process.StandardInput.WriteLine(line);
            this.process.StandardInput.Flush();
            this.WaitFor(answer, seen);
        }

        public int Count
        {
            get
            {
                lock (this.lines)
                {
                    return this.lines.Count;
                }
            }
        }

        /// <summary>
        /// The lines written after the first lines already seen
        /// </summary>
        public List<string> Lines(int seen)
        {
            lock (this.lines)
            {
                return this.lines.Skip(seen).ToList();
            }
        }

        /// <summary>
        /// Waits for a line that contains the text, written after the first lines already seen; returns it.
        /// </summary>
        public string WaitFor(string text, int seen = 0)
        {
            for (int time = 0; time < 10000; time += 20)
            {
                lock (this.lines)
                {
                    string line = this.lines.Skip(seen).FirstOrDefault(l => l.Contains(text));
                    if (line != null)
                    {
                        return line;
                    }
                }
                Thread.Sleep(20);
            }
            throw new TimeoutException("the stand-in did not write: " + text);
        }

        public void Dispose()
        {
            if (!this.process.HasExited) this.process.Kill();
            this.process.WaitForExit();
        }
    }
}
