/*
 * Runs a blind-spot search over an 11-point cluster for one eye, loading MCE.txt for the left eye
 * and MCD.txt otherwise. IniciaManchaCega resets and shuffles the points, gives each the same
 * threshold, then presents them one by one through SistemaProjecao. Each answer is recorded in
 * Status, and the map is redrawn after every change. Points answered with 1 feed CalcularCM, whose
 * centre is retested at the end. The search throws if no point answers 1 or if the centre fails.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;

namespace ServiceSolaris.Mapeamento
{
    class ManchaCega : Programa
    {

        #region ATRIBUTOS
        Oculus olho;
        /// <summary>
        /// Holds the latest result of CalcularCM.
        /// </summary>
        Coordenada centroMassa;
        #endregion

        #region PROPRIEDADES
        public Oculus Olho
        {
            get { return olho; }
            set { olho = value; }
        }
        public Coordenada CentroMassa
        {
            get { return centroMassa; }
            set { centroMassa = value; }
        }
        #endregion

        #region CONSTRUTORES
        public ManchaCega(Oculus olho, Size areaDesenho) :
            base("MCE", 11, areaDesenho, olho == Oculus.Esquerdo ? Parametros.pathMapeamento + "MCE.txt" : Parametros.pathMapeamento + "MCD.txt")
        {
            this.olho = olho;
            this.maximizacao = 8;
            this.DistribuirPontosMapa();
        }
        #endregion

        #region MÉTODOS OVERRIDE
        /// <summary>
        /// The cluster is laid out by hand around a centre a fifth of the height left (left eye) or
        /// right of the middle, and 20 px below it. For example, height 400 gives (120, 220) or
        /// (280, 220). Rows of 3, 5 and 3 points sit 15 px apart.
        /// </summary>
        protected override void DistribuirPontosMapa()
        {

            int distancia = 15;
            Point centro;
            if (olho == Oculus.Esquerdo)
                centro = new Point(areaDesenho.Height / 2 - areaDesenho.Height / 5, areaDesenho.Height / 2 + 20);
            else
                centro = new Point(areaDesenho.Height / 2 + areaDesenho.Height / 5, areaDesenho.Height / 2 + 20);

            pontos[BuscaIndice(0)].LocXY(centro.X - distancia, centro.Y - distancia);
            pontos[BuscaIndice(1)].LocXY(centro.X, centro.Y - distancia);
            pontos[BuscaIndice(2)].LocXY(centro.X + distancia, centro.Y - distancia);

            pontos[BuscaIndice(3)].LocXY(centro.X - distancia * 2, centro.Y);
            pontos[BuscaIndice(4)].LocXY(centro.X - distancia, centro.Y);
            pontos[BuscaIndice(5)].LocXY(centro.X, centro.Y);
            pontos[BuscaIndice(6)].LocXY(centro.X + distancia, centro.Y);
            pontos[BuscaIndice(7)].LocXY(centro.X + distancia * 2, centro.Y);

            pontos[BuscaIndice(8)].LocXY(centro.X - distancia, centro.Y + distancia);
            pontos[BuscaIndice(9)].LocXY(centro.X, centro.Y + distancia);
            pontos[BuscaIndice(10)].LocXY(centro.X + distancia, centro.Y + distancia);

        }
        #endregion

        #region MÉTODOS PÚBLICOS
        /// <summary>
        /// Averages X and Y over points with Status 3 and rounds the result. It divides by their
        /// count; IniciaManchaCega calls it only after at least one such point has been found.
        /// </summary>
        public Coordenada CalcularCM()
        {
            float somaX = 0;
            float somaY = 0;
            float qtde = 0;
            foreach(Ponto p in this.pontos)
            {
                if(p.Status == 3)
                {
                    somaX = somaX + p.X;
                    somaY = somaY + p.Y;
                    qtde++;
                }
            }
            centroMassa.X = (int)Math.Round(somaX / qtde);
            centroMassa.Y = (int)Math.Round(somaY / qtde);
            return centroMassa;
        }
        #endregion

        #region MÉTODOS AUXILIARES
        /// <summary>
        /// Redraws from scratch on each call: white background, axes, a circle of diameter lado,
        /// then each point as a dot lado/11/5 pixels wide (height 400 gives 398/11/5 = 7). Dots are
        /// gray for Status 0, yellow for 1, green for 2 and red for anything else. Assigning
        /// Desenho raises OnAtualizouMapa.
        /// </summary>
        private Image DesenharMapa()
        {
            int borda = 1; 
            int lado = areaDesenho.Height - 2;
            int dimensao = lado / 11 / 5;

            Bitmap mapa = new Bitmap(areaDesenho.Width, areaDesenho.Height);
            Graphics grafico = Graphics.FromImage(mapa);

            grafico.FillRectangle(Brushes.White, new Rectangle(0, 0, areaDesenho.Width, areaDesenho.Height));
            grafico.DrawLine(new Pen(Brushes.Black, borda), 2, lado / 2, lado, lado / 2);
            grafico.DrawLine(new Pen(Brushes.Black, borda), lado / 2, 0, lado / 2, lado);
            grafico.DrawEllipse(new Pen(Brushes.Black, borda), new Rectangle(1, 1, lado, lado));

            foreach (Ponto p in pontos)
            {
                if (p.Status == 0)
                {
                    grafico.FillEllipse(Brushes.Gray, new Rectangle(p.LocX, p.LocY, dimensao, dimensao));
                }
                else if (p.Status == 1)
                {
                    grafico.FillEllipse(Brushes.Yellow, new Rectangle(p.LocX, p.LocY, dimensao, dimensao));
                }
                else if (p.Status == 2)
                {
                    grafico.FillEllipse(Brushes.Green, new Rectangle(p.LocX, p.LocY, dimensao, dimensao));
                }
                else
                {
                    grafico.FillEllipse(Brushes.Red, new Rectangle(p.LocX, p.LocY, dimensao, dimensao));
                }
            }

            grafico.Dispose();
            this.Desenho = mapa;
            return mapa;
        }
        public async Task IniciaManchaCega()
        {
            for (int i = 0; i < this.qtdePontos; i++)
                this.pontos[i].Status = 0;



            bool temMC = false;

            // Replaces the array with a shuffled order so points are presented randomly. From here
            // on, array positions no longer follow file order.
            pontos = RandomizarPontos(pontos);

            

            DeterminarLimiar();
            DesenharMapa();

            //Verificar cada ponto para achar OS pontos povoados ao redor da mancha cega
            for (int i = 0; i < this.qtdePontos; i++)
            {
                // Status 1 shows the point under test in yellow before the stimulus.
                this.pontos[i].Status = 1;
                DesenharMapa();
                int resp = await SistemaProjecao.TestaEstimuloRCFix(this.pontos[i].Coordenada, this.pontos[i].Limiar);

                // Response 2 turns the point green. Response 1 turns it red and records that the
                // spot was found. Any other value leaves it yellow.
                if (resp == 2)
                {
                    this.pontos[i].Status = 2;
                }
                else if (resp == 1)
                {
                    this.pontos[i].Status = 3;
                    temMC = true;
                }

                DesenharMapa();
            }

            if (!temMC)
                throw new Exception("Não foi encontrado a mancha cega.");


            // At least one Status 3 point exists here, so the average has a non-zero count.
            CalcularCM();

            // The centre is confirmed only if it also gets response 1 at threshold 6.
            int respMC = await SistemaProjecao.TestaEstimuloRCFix(centroMassa, 6);
            if (respMC != 1)
                throw new Exception("A mancha cega foi encontrada porém não foi confirmada.");



        }

        private void DeterminarLimiar()
        {
            for (int i = 0; i < qtdePontos; i++)
            {
                // The same value is used for the confirmation test of the centre.
                pontos[i].Limiar = 6;
            }
        }

        /// <summary>
        /// Método que gera uma nova lista de pontos de forma aleatória.
        /// </summary>
        /// <param name="pontos">recebe o parâmetro da lista para ser alterada para uma nova posição aleatória.</param>
        /// <returns></returns>
        private Ponto[] RandomizarPontos(Ponto[] pontos)
        {
            // Builds a permutation by rejection: for each slot it draws source positions until an
            // unused one appears. The input array is left in its order.
            Ponto[] novo = new Ponto[pontos.Length];

            //Lista falsa usada para saber se os números não se repetem
            int[] y = new int[pontos.Length];
            // Starting at -1 keeps position 0 from looking already used; with zeros, the slot
            // needing 0 could never be filled.
            for (int i1 = 0; i1 < pontos.Length; i1++)
                y[i1] = -1;


            for (int i = 0; i < pontos.Length; i++)
            {
                Random randNum = new Random();

                do
                {
                    int x = randNum.Next(pontos.Length);

                    if (!y.Contains(x))
                    {
                        novo[i] = pontos[x];
                        y[i] = x;
                        break;
                    }
                } while (true);
            }

            return novo;
        }
        #endregion
    }
}
