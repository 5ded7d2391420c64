/*
 * Runs a three-zone screening whose starting thresholds come from a normal-reference file. When
 * the program has central points, those are tested first, and their results set thresholds per
 * quadrant and region before all points are tested. A point seen at its threshold becomes healthy.
 * A missed point is retested at threshold 0 and becomes a relative defect if then seen, or an
 * absolute defect if missed again. The map shows untested points as threshold numbers and results
 * as icons, with counters beside it. False positives and fixation loss are checked; false
 * negatives are not.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using ServiceSolaris.Mapeamento;

namespace ServiceSolaris.Estrategias
{
    class ThreeZone : Exame
    {
        /// <summary>
        /// AnalisarResposta keeps these tallies for the drawn indices; RetestarPonto does not
        /// change them.
        /// </summary>
        private int pontosSaudaveis;
        private int defeitosRelativos;
        private int defeitosAbsolutos;

        public ThreeZone(Programa programa, Oculus olho, int idade) : base(programa, olho, idade)
        {
            // Replaces the base class's array with a fresh zeroed one.
            this.perdaFixacao = new uint[2];
            this.FalsoNegativoAtivado = false;
            this.FalsoPositivoAtivado = true;
            this.PerdaFixacaoAtivada = true;
        }

        public override async Task IniciaExame()
        {
            DesenharMapa();
            DeterminarLimiarIdade();

            // Without central points the quadrant step is skipped, and all points keep the
            // thresholds from the file.
            if (programa.PontosCentrais != null)
            {
                await TestarPontos(programa.PontosCentrais);
                DeterminarLimiarQuadrantes();
            }

            // Central points already in a final status are dropped at once in this pass.
            await TestarPontos(programa.Pontos);

        }

        protected override void DeterminarLimiarQuadrantes()
        {
            // Derives one base per quadrant from a central point's threshold minus 3: central
            // point 1 feeds quadrant 0, point 0 feeds 1, point 2 feeds 2 and point 3 feeds 3.
            // Region 0 gets the base, region 1 the base minus 3 and region 2 the base minus 6,
            // with the last two clamped at 0. For example, a threshold of 28 gives 25, 22 and 19.
            // A central point that was missed once has threshold 0 here, which gives a base of -3.
            double limiarQSup = programa.Pontos[programa.BuscaIndice(programa.PontosCentrais[1].Indice)].Limiar - 3;
            double limiarQInf = programa.Pontos[programa.BuscaIndice(programa.PontosCentrais[0].Indice)].Limiar - 3;
            double limiarQNasal = programa.Pontos[programa.BuscaIndice(programa.PontosCentrais[2].Indice)].Limiar - 3;
            double limiarQTemporal = programa.Pontos[programa.BuscaIndice(programa.PontosCentrais[3].Indice)].Limiar - 3;

            // Points with any other quadrant or region value keep their current threshold.
            for(int i=0; i<programa.QtdePontos;i++)
                switch(programa.Pontos[i].Quadrante)
                {
                    case 0:
                        {
                            if(programa.Pontos[i].Regiao == 0)
                                programa.Pontos[i].Limiar = limiarQSup;
                            else if(programa.Pontos[i].Regiao == 1)
                            programa.Pontos[i].Limiar = (limiarQSup-3 < 0)? 0:limiarQSup-3;
                            else if (programa.Pontos[i].Regiao == 2)
                                programa.Pontos[i].Limiar = (limiarQSup - 6 < 0) ? 0 : limiarQSup - 6;
                            break;
                        }
                    case 1:
                        {
                            if (programa.Pontos[i].Regiao == 0)
                                programa.Pontos[i].Limiar = limiarQInf;
                            else if (programa.Pontos[i].Regiao == 1)
                                programa.Pontos[i].Limiar = (limiarQInf - 3 < 0) ? 0 : limiarQInf - 3;
                            else if (programa.Pontos[i].Regiao == 2)
                                programa.Pontos[i].Limiar = (limiarQInf - 6 < 0) ? 0 : limiarQInf - 6;
                            break;

                        }
                    case 2:
                        {
                            if (programa.Pontos[i].Regiao == 0)
                                programa.Pontos[i].Limiar = limiarQNasal;
                            else if (programa.Pontos[i].Regiao == 1)
                                programa.Pontos[i].Limiar = (limiarQNasal - 3 < 0) ? 0 : limiarQNasal - 3;
                            else if (programa.Pontos[i].Regiao == 2)
                                programa.Pontos[i].Limiar = (limiarQNasal - 6 < 0) ? 0 : limiarQNasal - 6;
                            break;

                        }
                    case 3:
                        {
                            if (programa.Pontos[i].Regiao == 0)
                                programa.Pontos[i].Limiar = limiarQTemporal;
                            else if (programa.Pontos[i].Regiao == 1)
                                programa.Pontos[i].Limiar = (limiarQTemporal - 3 < 0) ? 0 : limiarQTemporal - 3;
                            else if (programa.Pontos[i].Regiao == 2)
                                programa.Pontos[i].Limiar = (limiarQTemporal - 6 < 0) ? 0 : limiarQTemporal - 6;
                            break;

                        }
                }
        }

        public override Image DesenharMapa()
        {
            // Point size scales with the drawing height; for example, height 552 gives aux 550 and
            // tamPonto 550/11/5 = 10. The field outline is a circle of diameter aux with
            // crosshairs through its centre.
            int espPonto = 1;
            int aux = Programa.AreaDesenho.Height - 2;
            int tamPonto = aux / 11 / 5;


            Bitmap bmp = new Bitmap(programa.AreaDesenho.Width, programa.AreaDesenho.Height);
            Graphics g = Graphics.FromImage(bmp);

            g.FillRectangle(Brushes.White, new Rectangle(0, 0, programa.AreaDesenho.Width, programa.AreaDesenho.Height));
            g.DrawLine(new Pen(Brushes.Black, espPonto), 2, aux / 2, aux, aux / 2);
            g.DrawLine(new Pen(Brushes.Black, espPonto), aux / 2, 0, aux / 2, aux);
            g.DrawEllipse(new Pen(Brushes.Black, espPonto), new Rectangle(1, 1, aux, aux));

            foreach (Ponto p in Programa.Pontos)
            {
                //Escreve o limiar em cinza claro para pontos não testados
                if (p.Status == NAOTESTADO)
                    g.DrawString(p.Limiar.ToString(), new Font("Arial", tamPonto), Brushes.LightGray, new Point(p.LocX, p.LocY));

                //Escreve o limiar em roxo para pontos testando
                else if (p.Status == TESTANDO)
                    g.DrawString(p.Limiar.ToString(), new Font("Arial", tamPonto), Brushes.Purple, new Point(p.LocX, p.LocY));

                //Escreve o limiar ampliado para pontos plotando
                else if (p.Status == PLOTANDO)
                    g.DrawString(p.Limiar.ToString(), new Font("Arial", tamPonto + (tamPonto/2)), Brushes.DarkGoldenrod, new Point(p.LocX, p.LocY));

                //Desenha círculo verde para pontos saudáveis
                else if (p.Status == ENCONTRADO)
                    g.FillEllipse(Brushes.Green, new Rectangle(p.LocX, p.LocY, tamPonto, tamPonto));

                //Desenha quadrado azul para defeitos absolutos
                else if (p.Status == DEFEITUOSO)
                    g.FillRectangle(Brushes.Blue, new Rectangle(p.LocX, p.LocY, tamPonto, tamPonto));
                //Desenha quadrado azul vazado para defeitos relativos
                else if (p.Status == DEFEITORELATIVO)
                    g.DrawRectangle(Pens.Blue, new Rectangle(p.LocX, p.LocY, tamPonto, tamPonto));
            }

            g.Dispose();

            // The map must be stored here first, because DesenharIndices draws its text onto
            // programa.Desenho.
            programa.Desenho = bmp;
            DesenharIndices();
            return bmp;
        }

        protected override void DesenharIndices()
        {

            // Writes the counters in a column just right of the map at x = height + 5, with rows
            // 20 pixels apart (y = 10, 30, 50 and so on). The optional rows take space only when
            // their check is enabled.
            int desX = programa.AreaDesenho.Height + 5;
            int desY = 10;
            int j = 1;

            Graphics g = Graphics.FromImage(programa.Desenho);
            string pontosPlotadosInfo = "Pontos Plotados: " + pontosPlotados.ToString();
            g.DrawString(pontosPlotadosInfo, new Font("Arial", 10), Brushes.Black, desX, (desY * j));

            j += 2;
            string pontosVistosInfo = "Pontos Vistos: " + pontosSaudaveis.ToString() + "/" + programa.QtdePontos.ToString();
            g.DrawString(pontosVistosInfo, new Font("Arial", 10), Brushes.Black, desX, (desY * j));


            j += 2;
            string defeitosRelativosInfo = "Defeitos Relativos: " + defeitosRelativos.ToString() + "/" + programa.QtdePontos.ToString();
            g.DrawString(defeitosRelativosInfo, new Font("Arial", 10), Brushes.Black, desX, (desY * j));

            j += 2;
            string defeitosAbsolutosInfo = "Defeitos Absolutos: " + defeitosAbsolutos.ToString() + "/" + programa.QtdePontos.ToString();
            g.DrawString(defeitosAbsolutosInfo, new Font("Arial", 10), Brushes.Black, desX, (desY * j));
            j += 2;

            if (this.FalsoPositivoAtivado)
            {
                string falsoPositivosInfo = "Falso Positivos: " + falsoPositivos[0].ToString() + "/" + falsoPositivos[1].ToString();
                g.DrawString(falsoPositivosInfo, new Font("Arial", 12), Brushes.Black, desX, (desY * j));
                j += 2;
            }

            if(this.PerdaFixacaoAtivada)
            {
                string perdaFixacaoInfo = "Perda de Fixação: " + perdaFixacao[0].ToString() + "/" + perdaFixacao[1].ToString();
                g.DrawString(perdaFixacaoInfo, new Font("Arial", 12), Brushes.Black, desX, (desY * j));

            }

            g.Dispose();

        }

        protected override void AnalisarResposta(int indiceReal, int resp)
        {

            // Moves a point through its states. NAOTESTADO seen becomes ENCONTRADO, and NAOTESTADO
            // missed becomes TESTANDO with threshold 0, which TestarPontos keeps and presents
            // again. TESTANDO seen becomes DEFEITORELATIVO, and TESTANDO missed becomes
            // DEFEITUOSO. Any other status or response leaves the point as it is.
            if (resp == VIU)
            {
                switch (this.Programa.Pontos[indiceReal].Status)
                {
                    case (NAOTESTADO):
                        {
                            programa.Pontos[indiceReal].Status = ENCONTRADO;
                            pontosSaudaveis++;
                            break;
                        }

                    case TESTANDO:
                        {
                            programa.Pontos[indiceReal].Status = DEFEITORELATIVO;
                            defeitosRelativos++;
                            break;
                        }

                }
            }
            else if (resp == NAOVIU)
            {
                switch (this.Programa.Pontos[indiceReal].Status)
                {
                    case (NAOTESTADO):
                        {
                            programa.Pontos[indiceReal].Status = TESTANDO;
                            programa.Pontos[indiceReal].Limiar = 0;
                            break;
                        }

                    case TESTANDO:
                        {
                            programa.Pontos[indiceReal].Status = DEFEITUOSO;
                            defeitosAbsolutos++;
                            break;
                        }

                }
            }

        }
    }
}
