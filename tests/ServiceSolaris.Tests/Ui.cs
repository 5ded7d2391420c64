using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

// Usa as janelas como um usuário: processa as mensagens, clica, e responde às caixas de mensagem
// (na ordem de Respostas; OK quando não há mais) guardando o que elas disseram em Mensagens.
static class Ui
{
    public static readonly List<string> Mensagens = new List<string>();
    public static readonly Queue<DialogResult> Respostas = new Queue<DialogResult>();
    [ThreadStatic]
    private static System.Windows.Forms.Timer relogio;
    private const BindingFlags Privado = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    public static readonly string Raiz = System.IO.Path.GetFullPath(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../"));

    public static void Preparar(params DialogResult[] respostas)
    {
        // Como o início do README: SolarisIniMap é o clone do servidor de ini, com GIT definido.
        if (!System.IO.Directory.Exists("SolarisIniMap"))
            Process.Start("sh", "\"" + Raiz + "stubs/ini-server/ini-server.sh\" .").WaitForExit();
        Environment.SetEnvironmentVariable("GIT", "git");
        Mensagens.Clear();
        Respostas.Clear();
        foreach (var r in respostas)
            Respostas.Enqueue(r);
        if (relogio != null)
            return;
        relogio = new System.Windows.Forms.Timer { Interval = 50 };
        relogio.Tick += (s, e) => ResponderCaixas();
        relogio.Start();
    }

    private static void ResponderCaixas()
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            if (f.GetType().Name == "MessageBoxForm" && f.Visible && f.DialogResult == DialogResult.None)
            {
                Mensagens.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", Privado).GetValue(f));
                f.DialogResult = Respostas.Count > 0 ? Respostas.Dequeue() : DialogResult.OK;
            }
    }

    public static void Esperar(Func<bool> condicao, int ms = 20000)
    {
        var cron = Stopwatch.StartNew();
        while (!condicao())
        {
            if (cron.ElapsedMilliseconds > ms)
                throw new TimeoutException("A janela não chegou ao estado esperado. Mensagens: " + string.Join(" | ", Mensagens));
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    public static void Pausa(int ms)
    {
        var cron = Stopwatch.StartNew();
        Esperar(() => cron.ElapsedMilliseconds >= ms, ms + 5000);
    }

    public static T Campo<T>(object objeto, string nome)
    {
        return (T)objeto.GetType().GetField(nome, Privado).GetValue(objeto);
    }

    public static void Clicar(object objeto, string nome)
    {
        object controle = objeto.GetType().GetField(nome, Privado).GetValue(objeto);
        controle.GetType().GetMethod("OnClick", Privado, null, new[] { typeof(EventArgs) }, null).Invoke(controle, new object[] { EventArgs.Empty });
    }

    public static void Mouse(object objeto, string nome, string evento, MouseButtons botao, int y = 0)
    {
        var controle = Campo<Control>(objeto, nome);
        controle.GetType().GetMethod("On" + evento, Privado, null, new[] { typeof(MouseEventArgs) }, null)
            .Invoke(controle, new object[] { new MouseEventArgs(botao, 1, 0, y, 0) });
    }

    public static void FecharTudo()
    {
        Respostas.Clear();
        for (int i = 0; i < 10; i++)
            Respostas.Enqueue(DialogResult.Yes);
        foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
            f.Close();
        Application.DoEvents();
    }
}
