using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ServiceSolaris;
using ServiceSolaris.Estrategias;
using ServiceSolaris.Mapeamento;
using Xunit;

// Mapeamento Avançado, aberto pelo menu da janela principal, no dispositivo simulado.
public class MapeamentoTests
{
    private static MapeamentoAvancado Abrir()
    {
        var principal = JanelasTests.AbrirPrincipal();
        Ui.Clicar(principal, "mapeamentoAvançadoToolStripMenuItem");
        return (MapeamentoAvancado)Application.OpenForms["MapeamentoAvancado"];
    }

    /// <summary>
    /// Choosing the combo item switches the strategy's program, and the returned Programa is the
    /// one the form now uses.
    /// </summary>
    private static Programa Escolher(MapeamentoAvancado mapeamento, string mapa)
    {
        Ui.Campo<ComboBox>(mapeamento, "comboBoxPrograma").SelectedItem = mapa;
        return Ui.Campo<Exame>(mapeamento, "estrategia").Programa;
    }

    private static string Posicao(MapeamentoAvancado mapeamento)
    {
        // Lets pending UI work settle before the position boxes are read.
        Ui.Calmo();
        return Ui.Campo<TextBox>(mapeamento, "textBoxX").Text + "," + Ui.Campo<TextBox>(mapeamento, "textBoxY").Text;
    }

    [Fact]
    public void CadaMapa_ListaEDesenhaSeusPontos()
    {
        Ui.Rodar(() =>
        {
            var mapeamento = Abrir();
            // These counts pair with the names below by position.
            var quantidades = new[] { 11, 11, 76, 54, 54, 52, 68, 16 };
            var mapas = new[] { "MCD", "MCE", "C30", "C24OD", "C24OS", "C3060", "C10", "MACULA" };
            for (int i = 0; i < mapas.Length; i++)
            {
                Assert.Equal(quantidades[i], Escolher(mapeamento, mapas[i]).QtdePontos);
                Assert.Equal(quantidades[i], Ui.Campo<ListBox>(mapeamento, "listBoxCoordenadas").Items.Count);
                Assert.NotNull(Ui.Campo<PictureBox>(mapeamento, "pictureBoxMapa").Image);
            }
        });
    }

    [Fact]
    public void CliqueNumPonto_MostraOEstimuloEDesenhaAResposta()
    {
        Ui.Rodar(() =>
        {
            var mapeamento = Abrir();
            var mapa = Escolher(mapeamento, "MCD");
            foreach (int indice in new[] { 5, 3 })
            {
                var ponto = mapa.Pontos[indice];
                Ui.Mouse(mapeamento, "pictureBoxMapa", "MouseClick", MouseButtons.Left, ponto.LocX, ponto.LocY);
            }
            // Point 5 is clicked first and point 3 last. The first ends with Status 3, and the
            // last ends with 2 and its index in textBoxIndice.
            Ui.Esperar(() => mapa.Pontos[3].Status == 2);
            Assert.Equal(3u, mapa.Pontos[5].Status);
            Assert.Equal("3", Ui.Campo<TextBox>(mapeamento, "textBoxIndice").Text);
        });
    }

    [Fact]
    public void Gravar_PoeXYNoArquivoEMostraOProximoPonto()
    {
        Ui.Rodar(() =>
        {
            var mapeamento = Abrir();
            var mapa = Escolher(mapeamento, "C10");
            Ui.Campo<ListBox>(mapeamento, "listBoxCoordenadas").SelectedIndex = 0;
            Assert.Equal(new[] { "0", "-1", "9" }, new[] { "textBoxIndice", "textBoxTeta", "textBoxFi" }.Select(t => Ui.Campo<TextBox>(mapeamento, t).Text));
            Ui.Campo<TextBox>(mapeamento, "textBoxX").Text = "-6";
            Ui.Campo<TextBox>(mapeamento, "textBoxY").Text = "44";
            Ui.Clicar(mapeamento, "buttonGravar");
            // The saved line is Indice,Teta,Fi,X,Y, and after saving the form moves on to index 1.
            Assert.Equal("0,-1,9,-6,44", File.ReadLines(mapa.Arquivo).First());
            Assert.Equal("1", Ui.Campo<TextBox>(mapeamento, "textBoxIndice").Text);
            Assert.Equal("5,45", Posicao(mapeamento));

            // depois do Plotar aleatório a lista segue a nova ordem: grava-se o ponto clicado
            Ui.Clicar(mapeamento, "buttonPlotarRandom");
            Ui.Clicar(mapeamento, "buttonParar");
            Ui.Calmo();
            var pontos = mapa.Pontos;
            // Picks a point the random plot moved away from its own index, skipping indices 0 and
            // 1 used above. First throws if no point moved.
            int i = Enumerable.Range(0, pontos.Length).First(k => pontos[k].Indice > 1 && pontos[k].Indice != k);
            Ui.Mouse(mapeamento, "pictureBoxMapa", "MouseClick", MouseButtons.Left, pontos[i].LocX, pontos[i].LocY);
            Assert.Equal(pontos[i].Indice.ToString(), Ui.Campo<TextBox>(mapeamento, "textBoxIndice").Text);
            Ui.Calmo();
            Ui.Campo<TextBox>(mapeamento, "textBoxX").Text = "7";
            Ui.Campo<TextBox>(mapeamento, "textBoxY").Text = "8";
            Ui.Clicar(mapeamento, "buttonGravar");
            // The line carries the point's Indice, not its place in the list.
            Assert.Contains(string.Join(",", pontos[i].Indice, pontos[i].Teta, pontos[i].Fi, 7, 8), File.ReadLines(mapa.Arquivo));
            Assert.Equal(new[] { 7, 8 }, new[] { mapa.Pontos[i].X, mapa.Pontos[i].Y });
        });
    }

    [Fact]
    public void Mover_IrPassosSetasTecladoHomeEAjuda()
    {
        Ui.Rodar(() =>
        {
            var mapeamento = Abrir();
            Escolher(mapeamento, "C30");
            Ui.Campo<TextBox>(mapeamento, "textBoxX").Text = "10";
            Ui.Campo<TextBox>(mapeamento, "textBoxY").Text = "20";
            Ui.Clicar(mapeamento, "buttonIrPassos");
            Assert.Equal("10,20", Posicao(mapeamento));
            Ui.Mouse(mapeamento, "buttonMapRight", "MouseDown", MouseButtons.Left);
            // The step depends on the mouse button: left 1, right 10, middle 100. So down-left
            // with middle goes from 11,30 to -89,-70.
            Assert.Equal("11,20", Posicao(mapeamento));
            Ui.Mouse(mapeamento, "buttonMapUp", "MouseDown", MouseButtons.Right);
            Assert.Equal("11,30", Posicao(mapeamento));
            Ui.Mouse(mapeamento, "buttonLeftDown", "MouseDown", MouseButtons.Middle);
            Assert.Equal("-89,-70", Posicao(mapeamento));

            Ui.Tecla(mapeamento, Keys.Space);
            Ui.Tecla(mapeamento, Keys.Add);
            Ui.Tecla(mapeamento, Keys.Multiply);
            // After these keys the step is 4, so NumPad9 moves both axes by 4: -89,-70 becomes
            // -85,-66.
            Assert.Equal("4", Ui.Campo<TextBox>(mapeamento, "textBoxMapRes").Text);
            Ui.Tecla(mapeamento, Keys.NumPad9);
            Assert.Equal("-85,-66", Posicao(mapeamento));
            Ui.Tecla(mapeamento, Keys.Divide);
            Ui.Tecla(mapeamento, Keys.Subtract);
            Ui.Tecla(mapeamento, Keys.NumPad4);
            // Divide and Subtract bring the step down to 1, and NumPad4 moves X only, from -85 to
            // -86.
            Assert.Equal("-86,-66", Posicao(mapeamento));

            Ui.Clicar(mapeamento, "buttonHome");
            Assert.Equal("0,0", Posicao(mapeamento));
            Ui.Clicar(mapeamento, "buttonAjuda");
            Assert.Contains(Ui.Mensagens, m => m.StartsWith("Modo teclado"));
        });
    }

    [Fact]
    public void PlotarSequencialAteOFimEAleatorioAteParar()
    {
        Ui.Rodar(() =>
        {
            var mapeamento = Abrir();
            var mapa = Escolher(mapeamento, "MCE");
            Ui.Clicar(mapeamento, "buttonPlotarSeq");
            Ui.Esperar(() => mapa.Pontos.All(p => p.Status >= 2));
            // Points inside the circle of radius 4 around Teta -15, Fi -1.5 end with Status 3. All
            // others end with 2.
            Assert.All(mapa.Pontos, p => Assert.Equal(Math.Pow(p.Teta + 15, 2) + Math.Pow(p.Fi + 1.5, 2) <= 16 ? 3u : 2u, p.Status));

            mapa = Escolher(mapeamento, "C30");
            Ui.Clicar(mapeamento, "buttonPlotarRandom");
            Ui.Esperar(() => mapa.Pontos.Count(p => p.Status >= 2) >= 5);
            Ui.Clicar(mapeamento, "buttonParar");
            Ui.Calmo();
            // Counted after Parar. Holding steady for 500 ms and staying below all 76 C30 points
            // shows the plot really stopped.
            int testados = mapa.Pontos.Count(p => p.Status >= 2);
            Ui.Pausa(500);
            Assert.Equal(testados, mapa.Pontos.Count(p => p.Status >= 2));
            Assert.True(testados < 76);
        });
    }

    [Fact]
    public void Gerar24_EscreveOsMapasC24DosDoisOlhosAPartirDoC30()
    {
        Ui.Rodar(() =>
        {
            var mapeamento = Abrir();
            string od = Parametros.pathMapeamento + "C24OD.txt", os = Parametros.pathMapeamento + "C24OS.txt";
            foreach (string arquivo in new[] { od, os })
                File.WriteAllLines(arquivo, File.ReadLines(arquivo).Select(l => string.Join(",", l.Split(',').Take(3)) + ",0,0").ToList());
            Ui.Clicar(mapeamento, "buttonGerar24");
            Assert.Equal(File.ReadAllLines("Mapeamentos/C24OD.txt"), File.ReadAllLines(od));
            Assert.Equal(File.ReadAllLines("Mapeamentos/C24OS.txt"), File.ReadAllLines(os));
        });
    }

    [Fact]
    public void TesteSemFim_PassaDeMapaEmMapaAteParar()
    {
        Ui.Rodar(() =>
        {
            var mapeamento = Abrir();
            var programa = Ui.Campo<ComboBox>(mapeamento, "comboBoxPrograma");
            Ui.Clicar(mapeamento, "button1");
            // The endless test cycles through maps until it comes back to MCD, which may take up
            // to 60 s.
            Ui.Esperar(() => programa.Text == "MCD", 60000);
            Assert.Equal("Estímulo Tamanho III", Ui.Campo<Label>(mapeamento, "lbTamEst").Text);
            Ui.Clicar(mapeamento, "buttonParar");
            Ui.Calmo();
            string parou = programa.Text;
            int testados = Ui.Campo<Exame>(mapeamento, "estrategia").Programa.Pontos.Count(p => p.Status >= 2);
            // After Parar, neither the map nor the tested count may change for 1.5 s.
            Ui.Pausa(1500);
            Assert.Equal(parou, programa.Text);
            Assert.Equal(testados, Ui.Campo<Exame>(mapeamento, "estrategia").Programa.Pontos.Count(p => p.Status >= 2));
        });
    }
}
