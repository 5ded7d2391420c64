/*
 * Runs a visual field exam over the points of a Programa. Subclasses choose the starting
 * thresholds, judge each response and draw the map, while this base class drives the shared test
 * loop. TestarPontos picks unfinished points at random, projects each one through SistemaProjecao
 * at its threshold, passes the answer to AnalisarResposta and redraws the map. It repeats until
 * every point has a final status. Between stimuli it runs fixation-loss, false-positive and
 * false-negative checks, whose counts feed the drawn indices. The static cancel flag, the global
 * Fluxo pause and connection flags, and the retest queue filled by RetestarPonto are read on every
 * pass of the loop.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Timers;
using ServiceSolaris.Mapeamento;
using System.Drawing;
using System.IO;

namespace ServiceSolaris.Estrategias
{
    abstract class Exame
    {
        #region Atributos

        protected Programa programa;
        protected Oculus olho; 
        protected uint pontosPlotados;

        /// <summary>
        /// Each array is a pair: [0] counts failed checks and [1] counts answered checks. A
        /// response other than VIU or NAOVIU changes neither.
        /// </summary>
        protected uint[] falsoPositivos;
        protected uint[] falsoNegativos;
        protected uint[] perdaFixacao;

        protected Coordenada centroMassa;
        /// <summary>
        /// This flag is static, so CancelarExame stops every running exam at once. The
        /// three-argument constructor clears it, so creating a new exam undoes an earlier cancel.
        /// </summary>
        protected static bool cancelado;
        protected bool pause;
        protected int idade;

        protected const int LIMIARMAXIMO = 45;
        #endregion

        #region Métodos
        /// <summary>
        /// TwoZone draws these tallies, and RetestarPonto decrements them when it resets a point.
        /// </summary>
        protected int pontosDefeituosos;
        protected int pontosVistos;
        /// <summary>
        /// Holds points queued by RetestarPonto. TestarPontos moves them into its working list
        /// after each stimulus and then empties this list.
        /// </summary>
        private List<Ponto> pontosRetesteManual;


        /// <summary>
        /// These are the response codes returned by SistemaProjecao.TestaEstimuloRCFix. PAUSOU is
        /// never counted by the checks here.
        /// </summary>
        protected const int  NAOVIU = 1, VIU = 2, PAUSOU = 3;

        /// <summary>
        /// These are the status codes stored in Ponto.Status. ENCONTRADO, DEFEITUOSO and
        /// DEFEITORELATIVO are final, and the test loops drop any point that has one of them.
        /// </summary>
        protected const int NAOTESTADO = 0, ENCONTRADO = 1, PLOTANDO = 2, DEFEITUOSO = 3, DEFEITORELATIVO = 4, TESTANDO = 5, HOVPOINT = 6,
            ACIMALIMIAR = 7, ABAIXOLIMIAR = 8, CROSS = 9;

        public Exame(Programa programa, Oculus olho, int idade)
        {
            this.programa = programa;
            this.pause = false;
            this.pontosRetesteManual = new List<Ponto>();

            this.falsoPositivos = new uint[2];
            this.falsoNegativos = new uint[2];
            this.perdaFixacao = new uint[2];

            cancelado = false;

            this.olho = olho;
            this.idade = idade;
        }

        /// <summary>
        /// Sets only the program and the retest queue. The fields olho, idade and cancelado keep
        /// their default values, and the three counter arrays stay null.
        /// </summary>
        public Exame(Programa programa)
        {
            this.programa = programa;
            this.pontosRetesteManual = new List<Ponto>();
        }

        public abstract Task IniciaExame();

        /// <summary>
        /// Gives every point the same starting threshold of 25. TwoZone overrides this with 0.
        /// </summary>
        protected virtual void DeterminarLimiar()
        {
            for (int i = 0; i < programa.QtdePontos; i++)
                programa.Pontos[i].Limiar = 25;
        }

        protected virtual void DeterminarLimiarIdade()
        {
            int id = 20;
            try
            {
                using(StreamReader sr = new StreamReader("NormalRef\\" + programa.Nome + "\\" + id.ToString() + ".txt"))
                {
                    string linha = "";
                    int cont = 0;
                   while((linha = sr.ReadLine()) != null)
                    {
                        programa.Pontos[programa.BuscaIndice(cont)].Limiar = Convert.ToDouble(linha);
                        cont++;
                    }
                }
            }
            catch(Exception)
            {
                for (int i = 0; i < programa.QtdePontos; i++)
                    programa.Pontos[i].Limiar = 25;
            }

        }

        /// <summary>
        /// Puts every point in region 1.
        /// </summary>
        protected virtual void DeterminarRegião()
        {
            for (int i = 0; i < programa.QtdePontos; i++)
                programa.Pontos[i].Regiao = 1;
        }

        // Testa ocorrência de falsos positivos
        protected async Task TestaFalsoPositivo()
        {
            // Picks a random target up to 200 units either side of CoordenadaRC; Next(-200, 200)
            // yields -200 to 199. It redraws until the target plus CentroFix lies inside
            // 0..MaxCoordX and 0..MaxCoordY, then presents it at attenuation 100.
            DesenharTestesIndices("Testando falso positivo.",Brushes.OrangeRed);
            int x,y;

            do
            {
                Random rand = new Random();
                x = SistemaProjecao.CoordenadaRC.X + rand.Next(-200, 200);
                y = SistemaProjecao.CoordenadaRC.Y + rand.Next(-200, 200);
    
            }while(x + SistemaProjecao.CentroFix.X > SistemaProjecao.MaxCoordX || y + SistemaProjecao.CentroFix.Y > SistemaProjecao.MaxCoordY
                || x + SistemaProjecao.CentroFix.X < 0 || y + SistemaProjecao.CentroFix.Y < 0);

            int resp = await SistemaProjecao.TestaEstimuloRCFix(new Coordenada(x,y), 100);
            // A seen response counts as a false positive in [0], and both answers count as a trial
            // in [1].
            if (resp == VIU)
            {
                falsoPositivos[0]++;
                falsoPositivos[1]++;
            }
            else if (resp == NAOVIU)
                falsoPositivos[1]++;
        }

        protected async Task TestaPerdaFixacao()
        {
            // Presents a stimulus at CentroMassa with attenuation 0. A seen answer counts as a
            // fixation loss in perdaFixacao[0].
            DesenharTestesIndices("Testando perda de fixação.", Brushes.Red);
            int resp = await SistemaProjecao.TestaEstimuloRCFix(CentroMassa,0);
            if (resp == VIU)
            {
                perdaFixacao[0]++;
                perdaFixacao[1]++; 
            }
            else if (resp == NAOVIU)
                perdaFixacao[1]++;
        }

        protected async Task TestaFalsoNegativo()
        {
            DesenharTestesIndices("Testando falso negativo.", Brushes.Brown);

            //buscar ponto encontrado
            List<Ponto> pontosEncontrados = new List<Ponto>();
            // Only points already seen with a threshold above 10 qualify, so the value shown below
            // stays above 1. If no point qualifies, no check runs and nothing is counted.
            foreach (Ponto p in programa.Pontos)
                if (p.Status == ENCONTRADO && p.Limiar > 10)
                    pontosEncontrados.Add(p);

            if (pontosEncontrados.Count > 0)
            {
                Random rand = new Random();
                int indice = rand.Next(pontosEncontrados.Count);
                // Shows the chosen point 9 below its threshold; for example, a threshold of 25 is
                // shown at 16. Missing it counts as a false negative in [0].
                double limiar = pontosEncontrados[indice].Limiar - 9;
                int resp = await SistemaProjecao.TestaEstimuloRCFix(pontosEncontrados[indice].Coordenada, limiar);
                if (resp == VIU)
                    falsoNegativos[1]++;
                else if (resp == NAOVIU)
                {
                    falsoNegativos[0]++;
                    falsoNegativos[1]++;
                }
            }
        }

        /// <summary>
        /// The test loops call this after each stimulus with the point's array index and the
        /// response code. A point it leaves in a non-final status is picked again later.
        /// </summary>
        protected abstract void AnalisarResposta(int indiceReal, int resp);

        protected virtual void DesenharIndices()
        {
            throw new NotImplementedException("Função não implementada");
        }

        /// <summary>
        /// Sets the static flag that every running exam reads. Each test loop returns at its next
        /// pass, before presenting the next stimulus.
        /// </summary>
        public static void CancelarExame()
        {
            Exame.cancelado = true;
        }

        public bool Pause
        {
            get
            {
                return this.pause;
            }
            set
            {
                this.pause = value;
            }
        }

        public uint PontosPlotados
        {
            get { return pontosPlotados; }
        }

        public uint[] FalsoPositivos
        {
            get
            {
                return this.falsoPositivos;
            }
        }

        public uint[] FalsoNegativos
        {
            get
            {
                return this.falsoNegativos;
            }
        }

        public uint[] PerdaFixacao
        {
            get
            {
                return this.perdaFixacao;
            }
        }

        public Programa Programa { get => programa; set => programa = value; }
        public Coordenada CentroMassa { get => centroMassa; set => centroMassa = value; }
        public int Idade { get => idade; set => idade = value; }
        public bool PerdaFixacaoAtivada { get; set; }
        public bool FalsoPositivoAtivado { get; set; }
        public bool FalsoNegativoAtivado { get; set; }

        public async Task<int> TestarLimiarFoveal()
        {
            // Shows diamond fixation and beeps three times, then bisects the attenuation at (0,
            // -3) between 0 and 40.
            Fixacao.FixacaoDiamante();
            for (int i = 0; i < 3; i++)
            {
                await Hardware.Bipar(200);
                await Task.Delay(200);
            }

            var limiteInferior = 0d;
            var limiteSuperior = 40d;

            // Halves the range until it is at most 2 wide. A seen answer raises the lower bound, a
            // missed one lowers the upper bound, and any other response repeats the same value.
            // For example, 20 seen, 30 missed, 25 seen, 27.5 seen and 28.75 missed ends with the
            // range 27.5 to 28.75.
            while (limiteSuperior - limiteInferior > 2)
            {
                var atenuacao = limiteInferior +
                    ((limiteSuperior - limiteInferior) / 2);

                int resp = await SistemaProjecao.TestaEstimuloRCFix(new Coordenada(0, -3), atenuacao);

                if (resp == VIU)
                    limiteInferior = atenuacao;
                else if (resp == NAOVIU)
                    limiteSuperior = atenuacao;

                await Task.Delay(500);
            }

            // Truncates the midpoint; in that example 28.125 becomes 28.
            var limiar = (int)Math.Truncate((limiteSuperior + limiteInferior) / 2);

            // Steps down by 1 until the stimulus is seen or 0 is reached. A PAUSOU response also
            // stops the descent.
            while (limiar > 0 && await SistemaProjecao.TestaEstimuloRCFix(new Coordenada(0, -3), limiar) == NAOVIU)
                limiar--;

            return limiar;
        }
        #endregion

        protected virtual void DeterminarLimiarQuadrantes()
        {
            // The base class throws here, so only strategies that override it can derive quadrant
            // thresholds.
            throw new NotImplementedException("Não é possível determinar os quadrantes na estratégia " + GetType().ToString() + ".");
        }

        public virtual Ponto[] RandomizarPontos(Ponto[] pontos)
        {
            // Builds a random permutation by rejection sampling: each slot keeps drawing indices
            // until it gets one not already used.
            Ponto[] pontosAutomatizados = new Ponto[pontos.Length];
            int[] indicesRandomizados = new int[pontos.Length];

            // Starts every slot at -1 so an empty slot never matches a real index, including index
            // 0.
            for (int i = 0; i < pontos.Length; i++)
                indicesRandomizados[i] = -1;

            for (int i = 0; i < pontos.Length; i++)
            {
                Random rand = new Random();
                while (true)
                {
                    var aleatorio = rand.Next(pontos.Length);
                    if (!indicesRandomizados.Contains(aleatorio))
                    {
                        pontosAutomatizados[i] = pontos[aleatorio];
                        indicesRandomizados[i] = aleatorio;
                        break;
                    }
                }
            }
            return pontosAutomatizados;
        }

        protected async Task VerificaPausaExame()
        {
            while (Fluxo.Pause)
                await Task.Delay(100);
        }

        protected virtual async Task TestarPontos(Ponto[] pontos)
        {
            // Works on a copy of the points. A point leaves the copy only when it is found in a
            // final status, so a point whose answer leaves it non-final is presented again.
            List<Ponto> pontosTestar = pontos.ToList();

            Random rand = new Random();
            while (pontosTestar.Count != 0)
            {
                int indiceRandom = rand.Next(pontosTestar.Count);

                int indiceReal = programa.BuscaIndice(pontosTestar[indiceRandom].Indice);
                // Final points are dropped without a stimulus and without advancing
                // pontosPlotados.
                if (programa.Pontos[indiceReal].Status == ENCONTRADO || programa.Pontos[indiceReal].Status == DEFEITUOSO || programa.Pontos[indiceReal].Status == DEFEITORELATIVO)
                {
                    pontosTestar.Remove(pontosTestar[indiceRandom]);
                    continue;
                }

                // Waits while the global pause flag is set. It then returns at once if the
                // connection dropped or the exam was cancelled, leaving the remaining points
                // untested.
                await VerificaPausaExame();

                if (!Fluxo.Conexao || cancelado)
                    return;


                // Each check runs once, before the stimulus, when pontosPlotados reaches one of
                // its multiples. For example, with FreqIndices 10, fixation is checked at 20 and
                // 40, false positives at 12 and 24, and false negatives at 8 and 16.
                if (pontosPlotados % 20 == 0 && pontosPlotados != 0 && this.PerdaFixacaoAtivada)
                    await TestaPerdaFixacao();

                if (pontosPlotados % (this.freqIndices + 2)== 0 && pontosPlotados != 0 && this.FalsoPositivoAtivado)
                    await TestaFalsoPositivo();

                if (pontosPlotados % (this.freqIndices - 2)== 0 && pontosPlotados != 0 && this.FalsoNegativoAtivado)
                    await TestaFalsoNegativo();

                uint estadoInicial = programa.Pontos[indiceReal].Status;
                // Marks the point PLOTANDO only while drawing. It restores the old status before
                // the stimulus so that AnalisarResposta sees the status the point had.
                programa.Pontos[indiceReal].Status = PLOTANDO;
                DesenharMapa();

                programa.Pontos[indiceReal].Status = estadoInicial;


                int resp = await SistemaProjecao.TestaEstimuloRCFix(programa.Pontos[indiceReal].Coordenada, programa.Pontos[indiceReal].Limiar);
                pontosPlotados++;
                AnalisarResposta(indiceReal, resp);

                // Queued manual retests join the working list after the stimulus. Because they are
                // back in NAOTESTADO, they are presented again.
                for (int i = 0; i < pontosRetesteManual.Count; i++)
                {
                    int ir = programa.BuscaIndice(pontosRetesteManual[i].Indice);
                    pontosTestar.Add(programa.Pontos[ir]);
                }

                pontosRetesteManual.Clear();

                DesenharMapa();
            }
        }

        public void RetestarPonto(Ponto ponto)
        {
            // Resets the point to NAOTESTADO and undoes its count in pontosVistos or
            // pontosDefeituosos. It then queues the point for TestarPontos to pick up after its
            // next stimulus.
            int Ir = programa.BuscaIndice(ponto.Indice);
            if (programa.Pontos[Ir].Status == ENCONTRADO)
                pontosVistos--;
            if (programa.Pontos[Ir].Status == DEFEITUOSO)
                pontosDefeituosos--;

            programa.Pontos[Ir].Status = NAOTESTADO;
            pontosRetesteManual.Add(ponto);
            DesenharMapa();
        }

        /// <summary>
        /// Subclasses render the whole map, store it in programa.Desenho and return it. The test
        /// loops call this before and after each stimulus.
        /// </summary>
        public abstract Image DesenharMapa();
        
        private void DesenharTestesIndices(string info,Brush cor)
        {
            // Overwrites a 180 by 20 white box at the top left of programa.Desenho with the given
            // text. The cast requires Desenho to be a Bitmap.
            Bitmap bmp = (Bitmap)programa.Desenho;
            Graphics g = Graphics.FromImage(bmp);

            g.FillRectangle(Brushes.White, new Rectangle(0, 0, 180, 20));
            g.DrawString(info, new Font("Arial", 10), cor, new Point(0, 0));
            g.Dispose();

            programa.Desenho = bmp;

        }
        
        private async Task TestarHOV()
        {
            // Runs the same loop as TestarPontos, but only over the program's central points.
            List<Ponto> pontosTestar = this.programa.PontosCentrais.ToList();
            Random rand = new Random();

            while (pontosTestar.Count != 0)
            {
                int indiceRandom = rand.Next(pontosTestar.Count);

                int indiceReal = programa.BuscaIndice(pontosTestar[indiceRandom].Indice);

                if (programa.Pontos[indiceReal].Status == ENCONTRADO || programa.Pontos[indiceReal].Status == DEFEITUOSO || programa.Pontos[indiceReal].Status == DEFEITORELATIVO)
                {
                    pontosTestar.Remove(pontosTestar[indiceRandom]);
                    continue;
                }

                await VerificaPausaExame();

                if (!Fluxo.Conexao || cancelado)
                    return;


                if (pontosPlotados % 20 == 0 && pontosPlotados != 0 && this.PerdaFixacaoAtivada)
                    await TestaPerdaFixacao();

                if (pontosPlotados % (this.freqIndices + 2)== 0 && pontosPlotados != 0 && this.FalsoPositivoAtivado)
                    await TestaFalsoPositivo();

                if (pontosPlotados % (this.freqIndices - 2)== 0 && pontosPlotados != 0 && this.FalsoNegativoAtivado)
                    await TestaFalsoNegativo();

                uint estadoInicial = programa.Pontos[indiceReal].Status;
                programa.Pontos[indiceReal].Status = PLOTANDO;
                DesenharMapa();

                programa.Pontos[indiceReal].Status = estadoInicial;


                int resp = await SistemaProjecao.TestaEstimuloRCFix(programa.Pontos[indiceReal].Coordenada, programa.Pontos[indiceReal].Limiar);
                pontosPlotados++;
                AnalisarResposta(indiceReal, resp);

                for (int i = 0; i < pontosRetesteManual.Count; i++)
                {
                    int ir = programa.BuscaIndice(pontosRetesteManual[i].Indice);
                    pontosTestar.Add(programa.Pontos[ir]);
                }

                pontosRetesteManual.Clear();

                DesenharMapa();
            }
        }

        public virtual Ponto[] ReordenaPontos(Ponto[] pontos)
        {
            // Places each point at the position equal to its Indice. A point whose Indice lies
            // outside 0..Length-1 is left out, a position with no matching point stays null, and
            // when two points share an Indice the later one wins.
            Ponto[] reordenados = new Ponto[pontos.Length];
            for (int i = 0; i < pontos.Length; i++)
            {
                for (int j = 0; j < pontos.Length; j++)
                {
                    if (pontos[j].Indice == i)
                        reordenados[i] = pontos[j];
                }
            }

            return reordenados;
        }

        private int freqIndices;
        /// <summary>
        /// Sets the spacing of the index checks: false positives use FreqIndices+2 and false
        /// negatives use FreqIndices-2.
        /// </summary>
        public int FreqIndices { get => freqIndices; set => freqIndices = value; }
        public Oculus Olho { get => olho; set => olho = value; }
    }
}
