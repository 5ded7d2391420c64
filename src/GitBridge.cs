/*
 * Runs git pull, add, commit and push as child processes against one folder. The constructor
 * switches the process-wide current directory to that folder and Dispose restores the previous
 * one, so each git call inherits the folder as its working directory. Push and Commit stage
 * everything with Add first.
 */
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace ServiceSolaris
{
    class GitBridge : IDisposable
    {
        public string Caminho { get; set; }

        string caminhoPadrao;
        public GitBridge(string caminho)
        {
            Caminho = caminho;
            // Saved so Dispose can restore it; the change affects the whole process until then.
            caminhoPadrao = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Caminho;
        }

        public void Pull()
        {
            Process Proc = new Process();
            // The git executable path comes from the GIT environment variable, and each call
            // blocks until git exits.
            Proc.StartInfo.FileName = Environment.GetEnvironmentVariable("GIT");
            Proc.StartInfo.Arguments = "pull";
            Proc.Start();
            Proc.WaitForExit();
            Proc.Dispose();
        }

        public void Push()
        {
            Add();
            Process Proc = new Process();
            Proc.StartInfo.FileName = Environment.GetEnvironmentVariable("GIT");
            Proc.StartInfo.Arguments = "push";
            Proc.Start();
            Proc.WaitForExit();
            Proc.Dispose();
        }

        public void Commit(string comentario)
        {
            Add();
            Process Proc = new Process();
            Proc.StartInfo.FileName = Environment.GetEnvironmentVariable("GIT");
            //Executar Commit
            Proc.StartInfo.Arguments = "commit -am \"" + EscaparArgumento("GitBridge_" + comentario + "_" + Environment.UserName) + "\"";
            Proc.Start();
            Proc.WaitForExit();
            Proc.Dispose();
        }

        public void Add()
        {
            Process Proc = new Process();
            Proc.StartInfo.FileName = Environment.GetEnvironmentVariable("GIT");
            Proc.StartInfo.Arguments = "add .";
            Proc.Start();
            Proc.WaitForExit();
            Proc.Dispose();
        }

        private static string EscaparArgumento(string texto)
        {
            // Doubles backslashes that precede a quote and escapes the quote, so a"b becomes a\"b.
            string escapado = Regex.Replace(texto, @"(\\*)""", @"$1$1\""");
            // Trailing backslashes are doubled so the closing quote that Commit adds stays a
            // quote: dir\ becomes dir\\.
            return Regex.Replace(escapado, @"(\\+)$", @"$1$1");
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = caminhoPadrao;
            GC.SuppressFinalize(this);
        }
    }
}
