/*
 * Unit tests for the core of the program. They cover how device commands are formatted, how
 * attenuation becomes a PWM value, how a reply is checked against the command sent, how the ini
 * file is read and written, how sensors load, the point layout of each map, and how each strategy
 * reacts to "seen" and "not seen" answers. Several classes change static state such as Estimulo,
 * BelbelixHID and Parametros. IniTests works on a temporary copy of Solaris.ini and puts
 * Parametros.pathFile back on dispose. The strategy tests call the private AnalisarResposta by
 * reflection to play a simulated patient.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using ServiceSolaris;
using ServiceSolaris.Estrategias;
using ServiceSolaris.Mapeamento;
using Xunit;

public class ComandoDoDispositivoTests
{
    [Fact]
    public void Coordenada_VaiComSinalEQuatroDigitos()
    {
        // X 123 becomes the ASCII bytes "+0123", a sign followed by four zero-padded digits; -45
        // becomes "-0045". Y keeps the signed integer.
        var c = new Coordenada(123, -45);
        Assert.Equal("+0123", Encoding.ASCII.GetString(c.BX));
        Assert.Equal("-0045", Encoding.ASCII.GetString(c.BY));
        Assert.Equal(-45, c.Y);
    }

    [Fact]
    public void Atenuacao_UsaPrimeiroEstagioAbaixoDaMudancaESegundoAPartirDela()
    {
        // These static stage values must be set before CorBranca, which is where white takes them
        // up for the PWM checks below.
        Estimulo.BrancoEstagio1 = 1000;
        Estimulo.BrancoEstagio2 = 800;
        Estimulo.MudancaEstagio = 22;
        Estimulo.CorBranca();

        // 10 dB is below the stage change of 22, so the first stage gives 1000 / 10^(10/10) = 100,
        // with a plus sign. At 22 the second stage starts with a minus sign: 800 / 10^0 = 800. At
        // 32 it gives 800 / 10^((32 - 22)/10) = 80.
        Estimulo.Atenuacao = 10;
        Assert.Equal("+0100", Encoding.ASCII.GetString(Estimulo.AtenuacaoPWM));
        Estimulo.Atenuacao = 22;
        Assert.Equal("-0800", Encoding.ASCII.GetString(Estimulo.AtenuacaoPWM));
        Estimulo.Atenuacao = 32;
        Assert.Equal("-0080", Encoding.ASCII.GetString(Estimulo.AtenuacaoPWM));
    }

    [Fact]
    public void Verify_RespostaDoPConfereOEcoSemOByteDoJoystick()
    {
        // LST_SND holds the last command sent. The reply sits in a 25-byte buffer and differs from
        // it only in its final character ('1' against '2'). Verify still returns 1, so that last
        // byte is not compared.
        BelbelixHID.LST_SND = Encoding.ASCII.GetBytes("\0P+0010-0020+01001");
        byte[] resposta = new byte[25];
        Encoding.ASCII.GetBytes("\0P+0010-0020+01002").CopyTo(resposta, 0);
        Assert.Equal(1, BelbelixHID.Verify(resposta));
        // Byte 5 is the '1' of "+0010" in the echoed X field. Changing it makes Verify return 0.
        resposta[5] = (byte)'9';
        Assert.Equal(0, BelbelixHID.Verify(resposta));
    }
}

public class IniTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own temporary copy of the
    /// ini, taken from Solaris.ini in the working directory.
    /// </summary>
    private readonly string caminho = Path.GetTempFileName();
    /// <summary>
    /// The previous static path is kept here so Dispose can restore it for the other test classes.
    /// </summary>
    private readonly string anterior = Parametros.pathFile;

    public IniTests()
    {
        File.Copy("Solaris.ini", caminho, true);
        Parametros.pathFile = caminho;
        // The flag is reset so tests that assert IniAlterado start from false.
        Parametros.IniAlterado = false;
    }

    public void Dispose()
    {
        Parametros.pathFile = anterior;
        Parametros.IniAlterado = false;
        File.Delete(caminho);
    }

    [Fact]
    public void SearchValue_LeOValorEPulaComentarios()
    {
        // The file is replaced by three lines. Lines starting with '#' are skipped, including
        // "#X0F=1". The value " 300 " comes back trimmed, both from the current path and from an
        // explicit one.
        File.WriteAllLines(caminho, new[] { "#cabecalho", "#X0F=1", "X0F= 300 " });
        Assert.Equal("300", Parametros.SearchValue("X0F"));
        Assert.Equal("300", Parametros.SearchValue("X0F", caminho));
    }

    [Fact]
    public void UpdateIni_TrocaALinhaMarcaAlteradoEDataNoCabecalho()
    {
        bool avisou = false;
        EventNull aviso = () => avisou = true;
        // The static event is unsubscribed in finally, so the handler does not stay attached for
        // later tests even when UpdateIni throws.
        Parametros.OnChangeIni += aviso;
        try
        {
            Assert.True(Parametros.UpdateIni("X0F", "310"));
        }
        finally
        {
            Parametros.OnChangeIni -= aviso;
        }
        Assert.Equal("310", Parametros.SearchValue("X0F"));
        Assert.True(Parametros.IniAlterado && avisou);
        // Only the '#' at the start of the header line is checked, which shows the rewritten
        // header stays a comment.
        Assert.StartsWith("#", File.ReadAllLines(caminho)[0]);
    }

    [Fact]
    public void UpdateIni_ChaveInexistenteNaoMexeNoArquivo()
    {
        string antes = File.ReadAllText(caminho);
        // An unknown key returns false, leaves the file text unchanged and does not raise
        // IniAlterado.
        Assert.False(Parametros.UpdateIni("ChaveQueNaoExiste", "1"));
        Assert.Equal(antes, File.ReadAllText(caminho));
        Assert.False(Parametros.IniAlterado);
    }

    [Fact]
    public void Sensores_CoordenadaDoIniComXZeroValeSoZeroEZeroUsaOPadraoDoCodigo()
    {
        // With both left coordinates at 0, CarregaSensorIni('f') uses the built-in (-400, 115).
        // Down keeps its X of 0 because its Y of -305 is not zero.
        Parametros.UpdateIni("Sensor_LeftCXF", "0");
        Parametros.UpdateIni("Sensor_LeftCYF", "0");
        Sensor.CarregaSensorIni('f');
        Assert.Equal(new[] { -400, 115 }, new[] { Sensor.Left.X, Sensor.Left.Y });
        Assert.Equal(new[] { 0, -305 }, new[] { Sensor.Down.X, Sensor.Down.Y });
    }
}

public class MapasTests
{
    /// <summary>
    /// All maps are built for the same 460x460 drawing area.
    /// </summary>
    private static readonly Size area = new Size(460, 460);

    /// <summary>
    /// There are eight maps; Central24 and ManchaCega appear once per eye. The order matches the
    /// counts in the test below.
    /// </summary>
    internal static Programa[] TodosOsMapas()
    {
        return new Programa[] {
            new Central30(area), new Central24(Oculus.Direito, area), new Central24(Oculus.Esquerdo, area),
            new C10(area), new Macula(area), new Periferico(area),
            new ManchaCega(Oculus.Direito, area), new ManchaCega(Oculus.Esquerdo, area) };
    }

    [Fact]
    public void CadaMapa_CarregaSeusPontosNaOrdemDoDesenho()
    {
        var quantidades = new[] { 76, 54, 54, 68, 16, 52, 11, 11 };
        var mapas = TodosOsMapas();
        for (int m = 0; m < mapas.Length; m++)
        {
            var pontos = mapas[m].Pontos;
            Assert.Equal(quantidades[m], pontos.Length);
            // The Indice values must be exactly 0 to n-1, each used once, whatever the stored
            // order.
            Assert.Equal(Enumerable.Range(0, pontos.Length), pontos.Select(p => p.Indice).OrderBy(i => i));
            foreach (var a in pontos)
            {
                // Device X and Y are five times Teta and Fi; for example Teta 3 gives X 15.
                Assert.Equal(new[] { 5 * a.Teta, 5 * a.Fi }, new[] { a.X, a.Y });
                foreach (var b in pontos)
                {
                    // A larger Teta must draw further right. A larger Fi must draw higher, which
                    // means a smaller LocY because screen Y grows downward. The message names the
                    // map and both points when this fails.
                    if (a.Teta < b.Teta) Assert.True(a.LocX < b.LocX, mapas[m].Nome + " " + a + " / " + b);
                    if (a.Fi > b.Fi) Assert.True(a.LocY < b.LocY, mapas[m].Nome + " " + a + " / " + b);
                }
            }
        }
    }

    [Fact]
    public void Central30_RegioesEQuadrantes()
    {
        var c30 = new Central30(area);
        // Single throws when no point, or more than one, sits at (t, f).
        Func<int, int, Ponto> ponto = (t, f) => c30.Pontos.Single(p => p.Teta == t && p.Fi == f);
        Assert.Equal(new[] { 0, 1, 2, 3 }, new[] { ponto(3, 3).Regiao, ponto(-9, 3).Regiao, ponto(-21, -15).Regiao, ponto(27, -3).Regiao });
        Assert.Equal(new uint[] { 0, 1, 2, 3 }, new[] { ponto(3, 3).Quadrante, ponto(-3, 27).Quadrante, ponto(-9, -9).Quadrante, ponto(27, -3).Quadrante });
        // The four central points are expected in this order: upper left, upper right, lower left,
        // lower right.
        Assert.Equal(new[] { "-9,9", "9,9", "-9,-9", "9,-9" }, c30.PontosCentrais.Select(p => p.Teta + "," + p.Fi));
    }

    [Fact]
    public void GerarMapas24_TiraOsPontosDeC30IgualAosMapasC24()
    {
        // Index 0 is the right-eye list and index 1 the left-eye list. Each is compared field by
        // field as joined strings with the matching Central24. The right eye drops the Teta 27
        // column and the left eye drops -27.
        var mapas = new Central30(area).GerarMapas24();
        var od = new Central24(Oculus.Direito, area);
        var os = new Central24(Oculus.Esquerdo, area);
        Func<Ponto, string> linha = p => string.Join(",", p.Indice, p.Teta, p.Fi, p.X, p.Y);
        Assert.Equal(od.Pontos.Select(linha), mapas[0].Select(linha));
        Assert.Equal(os.Pontos.Select(linha), mapas[1].Select(linha));
        Assert.DoesNotContain(mapas[0], p => p.Teta == 27);
        Assert.DoesNotContain(mapas[1], p => p.Teta == -27);
    }
}

public class RespostasDasEstrategiasTests
{
    private static readonly Size area = new Size(460, 460);

    // Responde como um paciente que vê até o limiar dado, até o ponto ter resultado.
    internal static Ponto Examinar(Exame exame, int indice, double limiarPaciente, uint[] finais)
    {
        // AnalisarResposta is not public, so the test fetches it by reflection to feed one answer
        // at a time.
        MethodInfo analisar = exame.GetType().GetMethod("AnalisarResposta", BindingFlags.Instance | BindingFlags.NonPublic);
        // At most 20 answers are given, so a strategy that never reaches a final status fails the
        // assertion instead of looping forever.
        for (int i = 0; i < 20 && !finais.Contains(exame.Programa.Pontos[indice].Status); i++)
        {
            // Answer 2 means "seen" and is given when the point's current Limiar is at or below
            // the patient's limit: with Limiar 25 and patient 30 the answer is 2. A patient limit
            // of -1 is never reached, so every answer is 1.
            int resp = exame.Programa.Pontos[indice].Limiar <= limiarPaciente ? 2 : 1;
            analisar.Invoke(exame, new object[] { indice, resp });
        }
        return exame.Programa.Pontos[indice];
    }

    /// <summary>
    /// This sets the starting Limiar of point 0 before the exam. Without it the map's own default
    /// is used.
    /// </summary>
    private static Exame ComLimiar(Exame exame, double limiar)
    {
        exame.Programa.Pontos[0].Limiar = limiar;
        return exame;
    }

    [Fact]
    public void TwoZone_VistoEncontradoNaoVistoDefeituoso()
    {
        // A seen point ends with status 1. A patient who never sees ends with status 3.
        Assert.Equal(1u, Examinar(new TwoZone(new Macula(area), Oculus.Direito, 40), 0, 10, new uint[] { 1, 3 }).Status);
        Assert.Equal(3u, Examinar(new TwoZone(new Macula(area), Oculus.Direito, 40), 0, -1, new uint[] { 1, 3 }).Status);
    }

    [Fact]
    public void ThreeZone_ReforcaONaoVistoAntesDeDecidir()
    {
        // ThreeZone has three final statuses. From 25 dB, a patient seeing to 30 ends with 1, one
        // seeing to 10 ends with 4, and one who never sees ends with 3.
        var finais = new uint[] { 1, 3, 4 };
        Assert.Equal(1u, Examinar(ComLimiar(new ThreeZone(new Macula(area), Oculus.Direito, 40), 25), 0, 30, finais).Status);
        Assert.Equal(4u, Examinar(ComLimiar(new ThreeZone(new Macula(area), Oculus.Direito, 40), 25), 0, 10, finais).Status);
        Assert.Equal(3u, Examinar(ComLimiar(new ThreeZone(new Macula(area), Oculus.Direito, 40), 25), 0, -1, finais).Status);
    }

    [Fact]
    public void FullThreshold_EscadaDe4E2dBAteOLimiarDoPaciente()
    {
        var finais = new uint[] { 1, 3 };
        // From 25 dB, a patient seeing to 32 ends seen (status 1) with Limiar exactly 32. A
        // patient who never sees ends with status 3 and Limiar 0.
        var visto = Examinar(ComLimiar(new FullThreshold(new Macula(area), Oculus.Direito, 40), 25), 0, 32, finais);
        Assert.Equal(new[] { 1.0, 32 }, new[] { visto.Status, visto.Limiar });
        var cego = Examinar(ComLimiar(new FullThreshold(new Macula(area), Oculus.Direito, 40), 25), 0, -1, finais);
        Assert.Equal(new[] { 3.0, 0 }, new[] { cego.Status, cego.Limiar });
    }

    [Fact]
    public void QuantifyDefect_DesceDe6EmAteVerESobe3()
    {
        var finais = new uint[] { 1, 3 };
        // From 25 dB, a patient seeing to 15 ends at 13, which is 25 minus two 6 dB steps. A
        // patient seeing to 30 sees the start value, and 25 is kept.
        var defeito = Examinar(ComLimiar(new QuantifyDefect(new Macula(area), Oculus.Direito, 40), 25), 0, 15, finais);
        Assert.Equal(new[] { 1.0, 13 }, new[] { defeito.Status, defeito.Limiar });
        var normal = Examinar(ComLimiar(new QuantifyDefect(new Macula(area), Oculus.Direito, 40), 25), 0, 30, finais);
        Assert.Equal(new[] { 1.0, 25 }, new[] { normal.Status, normal.Limiar });
    }
}
