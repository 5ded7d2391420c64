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
    /// <summary>
    /// A WinForms timer ticks on the thread that created it, so each thread needs its own timer.
    /// </summary>
    [ThreadStatic]
    private static System.Windows.Forms.Timer relogio;
    private const BindingFlags Privado = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    /// <summary>
    /// This climbs five folders up from the test binaries to the repository root.
    /// </summary>
    public static readonly string Raiz = System.IO.Path.GetFullPath(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../"));

    /// <summary>
    /// The directory is captured once, at type load, so Preparar can undo any change a test makes
    /// to the current directory.
    /// </summary>
    private static readonly string pastaDeTrabalho = Environment.CurrentDirectory;

    public static void Preparar(params DialogResult[] respostas)
    {
        // Cada teste parte da pasta de trabalho dos testes.
        Environment.CurrentDirectory = pastaDeTrabalho;
        // Como o início do README: SolarisIniMap é o clone do servidor de ini, com GIT definido.
        if (!System.IO.Directory.Exists("SolarisIniMap"))
            Process.Start("sh", "\"" + Raiz + "stubs/ini-server/ini-server.sh\" .").WaitForExit();
        Environment.SetEnvironmentVariable("GIT", "git");
        Mensagens.Clear();
        Respostas.Clear();
        foreach (var r in respostas)
            Respostas.Enqueue(r);
        Responder();
    }

    // Um relógio por thread responde às caixas de mensagem abertas nela.
    private static void Responder()
    {
        // Without this check, every Preparar call would add another timer answering the same
        // boxes.
        if (relogio != null)
            return;
        relogio = new System.Windows.Forms.Timer { Interval = 50 };
        relogio.Tick += (s, e) => ResponderCaixas();
        relogio.Start();
    }

    private static void ResponderCaixas()
    {
        // The list is copied because answering a box closes it, which changes OpenForms while it
        // is being iterated.
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            if (f.GetType().Name == "MessageBoxForm" && f.Visible && f.DialogResult == DialogResult.None)
            {
                Mensagens.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", Privado).GetValue(f));
                f.DialogResult = Respostas.Count > 0 ? Respostas.Dequeue() : DialogResult.OK;
            }
    }

    // Os testes de janela rodam todos numa mesma thread, como as janelas do programa: no Mono o
    // contexto de sincronização das janelas (onde continuam os awaits) é um só, o da primeira thread.
    private static Thread threadDasJanelas;
    private static readonly System.Collections.Concurrent.BlockingCollection<Action> trabalhos = new System.Collections.Concurrent.BlockingCollection<Action>();

    public static void Rodar(Action corpo)
    {
        // The lock ensures that concurrent test runners start only one window thread.
        lock (trabalhos)
            if (threadDasJanelas == null)
            {
                threadDasJanelas = new Thread(() =>
                {
                    while (true)
                    {
                        Action trabalho;
                        // When the queue is idle, the thread keeps pumping messages so timers and
                        // continuations still run between tests.
                        if (trabalhos.TryTake(out trabalho, 20))
                            trabalho();
                        else
                            Application.DoEvents();
                    }
                }) { IsBackground = true };
                // WinForms requires an STA thread.
                threadDasJanelas.SetApartmentState(ApartmentState.STA);
                threadDasJanelas.Start();
            }
        Exception erro = null;
        var feito = new ManualResetEventSlim();
        trabalhos.Add(() =>
        {
            try
            {
                Preparar();
                corpo();
            }
            catch (Exception e)
            {
                erro = e;
            }
            finally
            {
                try { FecharTudo(); }
                catch (Exception e) { erro = erro ?? e; }
                feito.Set();
            }
        });
        if (!feito.Wait(240000))
            throw new TimeoutException("O teste de janela não terminou. Mensagens: " + string.Join(" | ", Mensagens));
        if (erro != null)
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(erro).Throw();
    }

    public static void Esperar(Func<bool> condicao, int ms = 20000)
    {
        var cron = Stopwatch.StartNew();
        while (!condicao())
        {
            if (cron.ElapsedMilliseconds > ms)
                throw new TimeoutException("A janela não chegou ao estado esperado. Mensagens: " + string.Join(" | ", Mensagens));
            // Esperar runs on the window thread, so without DoEvents the awaited state would never
            // be reached.
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    // Espera o dispositivo ficar quieto: nenhum comando na fila por 700 ms (o HomeXY manda dois H
    // com 300 ms entre eles), como um usuário que espera o motor parar antes do próximo clique.
    public static void Calmo()
    {
        var calmo = Stopwatch.StartNew();
        Esperar(() => { if (ServiceSolaris.Fluxo.listaComandoEnviar.Count > 0) calmo.Restart(); return calmo.ElapsedMilliseconds > 700; });
    }

    public static void Pausa(int ms)
    {
        var cron = Stopwatch.StartNew();
        // The extra 5 s keeps Esperar from timing out before the pause itself has finished.
        Esperar(() => cron.ElapsedMilliseconds >= ms, ms + 5000);
    }

    public static T Campo<T>(object objeto, string nome)
    {
        return (T)objeto.GetType().GetField(nome, Privado).GetValue(objeto);
    }

    public static void Tecla(Form janela, Keys tecla)
    {
        janela.GetType().GetMethod("OnKeyDown", Privado).Invoke(janela, new object[] { new KeyEventArgs(tecla) });
    }

    public static void Clicar(object objeto, string nome)
    {
        object controle = objeto.GetType().GetField(nome, Privado).GetValue(objeto);
        controle.GetType().GetMethod("OnClick", Privado, null, new[] { typeof(EventArgs) }, null).Invoke(controle, new object[] { EventArgs.Empty });
    }

    public static void Mouse(object objeto, string nome, string evento, MouseButtons botao, int x = 0, int y = 0)
    {
        var controle = Campo<Control>(objeto, nome);
        controle.GetType().GetMethod("On" + evento, Privado, null, new[] { typeof(MouseEventArgs) }, null)
            .Invoke(controle, new object[] { new MouseEventArgs(botao, 1, x, y, 0) });
    }

    public static void FecharTudo()
    {
        Respostas.Clear();
        // Up to ten confirmation boxes raised while closing are answered "Yes".
        for (int i = 0; i < 10; i++)
            Respostas.Enqueue(DialogResult.Yes);
        Responder();
        // Windows are closed in reverse order, so the most recently opened close before the main
        // window.
        foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
            f.Close();
        Application.DoEvents();
    }
}
