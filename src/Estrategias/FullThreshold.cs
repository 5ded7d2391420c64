/*
 * Runs a threshold staircase over every point of the shared programa and draws the results as a
 * bitmap. IniciaExame sets age-based starting values. If there are central points, it runs an HOV
 * pass over them and uses their measured values to reseed the starting value of each region, then
 * hands all points to the base TestarPontos. AnalisarResposta moves one point one step per answer
 * through the status codes and counts seen and blind points. DesenharMapa colours each value by
 * status and then calls DesenharIndices, which writes the counters onto the same bitmap, so
 * programa.Desenho must hold that bitmap first.
 */
using ServiceSolaris.Mapeamento;
using System.Drawing;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;

namespace ServiceSolaris.Estrategias
{
    /// <summary>
    /// Class that determines the full testing strategy.
    /// </summary>
    class FullThreshold : Exame
    {
        #region Const
        /// <summary>
        /// Answer codes that AnalisarResposta compares against; any other value leaves the point
        /// unchanged because neither branch runs.
        /// </summary>
        private const int RESPNEGATIVA = 1;
        private const int RESPPOSITIVA = 2;
        /// <summary>
        /// Ceiling of the staircase: a positive answer at or above 45 ends the point at its current
        /// value instead of raising it further.
        /// </summary>
        private const double LIMIARMAXIMO = 45;
        /// <summary>
        /// Pause in milliseconds passed to Task.Delay before testing starts.
        /// </summary>
        private const int TEMPOESPERA = 2000;

        /// <summary>
        /// Compared with Ponto.Regiao in DeterminarLimiarQuadrantes to pick each region's offset
        /// from the central mean.
        /// </summary>
        private const int REGIAONASAL = 0;
        private const int REGIAOTEMPORAL = 1;
        private const int REGIAOINFERIOR = 2;
        private const int REGIAOSUPERIOR = 3;

        /// <summary>
        /// Status codes written to the shared Ponto objects. They match HOV's codes, which matters
        /// because HOV marks and then resets the same central points this class later tests, and
        /// DesenharMapa picks colours by them. Codes 7 and 8 mean the value is moving up or down,
        /// and 9 means the direction has reversed twice.
        /// </summary>
        private const uint STATUSPADRAO = 0;
        private const uint STATUSLIMIAR = 1;
        private const uint STATUSSUSPEITO = 2;
        private const uint STATUSCEGO = 3;
        private const uint STATUSSUBINDO = 7;
        private const uint STATUSDESCENDO = 8;
        private const uint STATUSCRUZOU = 9;
        #endregion
        #region Ctor
        /// <summary>
        /// Instantiates the test with the given program, eye and age.
        /// </summary>
        /// <param name="programa">Test program.</param>
        public FullThreshold(Programa programa, Oculus olho, int idade) : base(programa, olho, idade)
        {
            // With all three flags on, DesenharIndices prints the false-positive, false-negative
            // and fixation-loss lines.
            FalsoNegativoAtivado = true;
            FalsoPositivoAtivado = true;
            PerdaFixacaoAtivada = true;
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Start the full testing.
        /// </summary>
        /// <returns>Starts the teste.</returns>
        public override async Task IniciaExame()
        {
            // Starting values come from age first; if an HOV pass runs, DeterminarLimiarQuadrantes
            // overwrites them for every point whose region is 0 to 3.
            DeterminarLimiarIdade();
            await Task.Delay(TEMPOESPERA);
            // Without central points the HOV pass and the reseeding are skipped, and all points
            // start from the age-based values.
            if (programa.PontosCentrais != null)
            {
                // HOV starts the central points at a fixed 25 and, when done, resets their status
                // to STATUSPADRAO, so TestarPontos below tests them again from the reseeded start.
                HOV pontosCentrais = new HOV(programa, HOV.LIMIARFIXO);
                await pontosCentrais.IniciaExame();
                // Must run after the HOV await, since it reads the final values of the central
                // points.
                DeterminarLimiarQuadrantes();
            }
            // Every point, central ones included, is tested from its current starting value.
            await TestarPontos(programa.Pontos);
            await Hardware.Bipar(100);
        }

        /// <summary>
        /// Method that draw map in printing area on window.
        /// </summary>
        /// <returns>Returns image drawn after analysis.</returns>
        public override Image DesenharMapa()
        {
            int ajusteRaio = 1;
            // The circle spans the drawing area's height minus 2 px, drawn at offset 1, and the
            // font size is a 55th of it. For example, a height of 552 gives a diameter of 550 and
            // a font of 550 / 11 / 5 = 10 with integer division.
            int diametroCirculo = programa.AreaDesenho.Height - 2;
            int tamanhoFonte = (diametroCirculo / 11) / 5;
            Bitmap mapa = new Bitmap(programa.AreaDesenho.Width, programa.AreaDesenho.Height);

            #region Plot Printing Area
            // Instantiate the background area for drawing
            Graphics g = Graphics.FromImage(mapa);
            g.FillRectangle(Brushes.White, new Rectangle(0, 0, programa.AreaDesenho.Width, programa.AreaDesenho.Height)); // White background
            g.DrawLine(new Pen(Brushes.Black, ajusteRaio), 2, diametroCirculo / 2, diametroCirculo, diametroCirculo / 2); // Center Horizontal Line
            g.DrawLine(new Pen(Brushes.Black, ajusteRaio), diametroCirculo / 2, 0, diametroCirculo / 2, diametroCirculo); // Center Vertical Line
            g.DrawEllipse(new Pen(Brushes.Black, ajusteRaio), new Rectangle(1, 1, diametroCirculo, diametroCirculo)); // Circle 
            #endregion
            foreach (Ponto ponto in Programa.Pontos)
            {

                #region GrayScale
                // Status picks the style: untested values in gray, in-progress staircase values in
                // purple, final values in bold black, suspected values larger in dark goldenrod,
                // and blind points as a red square. Other status codes are not drawn, and text is
                // shifted 3 px up and left of the point's location.
                if (ponto.Status == STATUSPADRAO)
                    g.DrawString(ponto.Limiar.ToString(), new Font("Arial", tamanhoFonte), Brushes.Gray, ponto.LocX - 3, ponto.LocY - 3);
                #endregion
                #region DrawDefinition
                else if (ponto.Status == STATUSSUBINDO || ponto.Status == STATUSDESCENDO || ponto.Status == STATUSCRUZOU)
                {
                    g.DrawString(ponto.Limiar.ToString(), new Font("Arial", tamanhoFonte), Brushes.Purple, ponto.LocX - 3, ponto.LocY - 3);
                }
                else if (ponto.Status == STATUSLIMIAR)
                    g.DrawString(ponto.Limiar.ToString(), new Font("Arial", tamanhoFonte, FontStyle.Bold), Brushes.Black, ponto.LocX - 3, ponto.LocY - 3);

                else if (ponto.Status == STATUSSUSPEITO)
                    g.DrawString(ponto.Limiar.ToString(), new Font("Arial", tamanhoFonte + (tamanhoFonte / 2)), Brushes.DarkGoldenrod, ponto.LocX - 3, ponto.LocY - 3);

                else if (ponto.Status == STATUSCEGO)
                    g.FillRectangle(Brushes.Red, new Rectangle(ponto.LocX, ponto.LocY, tamanhoFonte, tamanhoFonte));
                #endregion

            }
            // The bitmap is stored in programa.Desenho before DesenharIndices because that method
            // draws onto programa.Desenho, not onto a parameter.
            g.Dispose();
            programa.Desenho = mapa;
            DesenharIndices();
            programa.Desenho = mapa;
            return mapa;
        }
        /// <summary>
        /// Seeds region starting values from the central points: take their four values, drop one
        /// highest and one lowest, and average the two left. For example, 28, 30, 25, 31 loses 31
        /// and 25, giving (28 + 30) / 2 = 29, so nasal starts at 32, temporal at 29, inferior at 26
        /// and superior at 23. Needs at least four central points, each found by BuscaIndice.
        /// </summary>
        protected override void DeterminarLimiarQuadrantes()
        {
            List<double> mapeados = new List<double>();

            mapeados.Add(programa.Pontos[programa.BuscaIndice(programa.PontosCentrais[1].Indice)].Limiar);
            mapeados.Add(programa.Pontos[programa.BuscaIndice(programa.PontosCentrais[0].Indice)].Limiar);
            mapeados.Add(programa.Pontos[programa.BuscaIndice(programa.PontosCentrais[2].Indice)].Limiar);
            mapeados.Add(programa.Pontos[programa.BuscaIndice(programa.PontosCentrais[3].Indice)].Limiar);

            // List.Remove drops only the first match, so tied values still leave two entries.
            mapeados.Remove(mapeados.Max());
            mapeados.Remove(mapeados.Min());

            int soma = 0;
            // Each value is cut to int before summing, and the division is integer too, so 28.9
            // and 30.9 give (28 + 30) / 2 = 29.
            foreach (double media in mapeados)
                soma += (int)media;
            int mediaReal = soma / mapeados.Count;

            for (int i = 0; i < programa.QtdePontos; i++)
            {
                // nasal -> media + 3dB
                if (programa.Pontos[i].Regiao == REGIAONASAL)
                {
                    programa.Pontos[i].Limiar = mediaReal + 3;
                }
                // temporal -> media
                else if (programa.Pontos[i].Regiao == REGIAOTEMPORAL)
                {
                    programa.Pontos[i].Limiar = mediaReal;
                }
                // inferior -> media - 3dB
                else if (programa.Pontos[i].Regiao == REGIAOINFERIOR)
                {
                    // Lower regions are clamped at 0; for example, a mean of 4 gives inferior 1
                    // and superior 0. Points with any other region keep their current value.
                    programa.Pontos[i].Limiar = (mediaReal - 3) < 0 ? 0 : mediaReal - 3;
                }
                // superior -> media - 6dB
                else if (programa.Pontos[i].Regiao == REGIAOSUPERIOR)
                {
                    programa.Pontos[i].Limiar = (mediaReal - 6) < 0 ? 0 : mediaReal - 6;
                }
            }
        }

        /// <summary>
        /// Writes the counters as text lines to the right of the circle (x = bitmap height + 5), 20
        /// px apart starting at y = 10, onto programa.Desenho, which DesenharMapa must set first.
        /// </summary>
        protected override void DesenharIndices()
        {
            int ajuste = programa.Desenho.Height + 5;
            int espacamento = 10;
            int contadorLinhas = 1;

            Graphics g = Graphics.FromImage(programa.Desenho);

            string txtPlotados= "Pontos Plotados: " + pontosPlotados.ToString();
            g.DrawString(txtPlotados, new Font("Arial", 10), Brushes.Black, ajuste, espacamento*contadorLinhas);
            contadorLinhas += 2;
            // The tested count adds seen and blind points and shows them out of the program's
            // total number of points.
            string txtTestados = "Pontos Testados: " + (pontosVistos + pontosDefeituosos).ToString() + "/" + programa.QtdePontos.ToString();
            g.DrawString(txtTestados, new Font("Arial", 10), Brushes.Black, ajuste, espacamento * contadorLinhas);
            contadorLinhas += 2;
            string txtVistos = "Pontos Vistos: " + pontosVistos.ToString() + "/" + programa.QtdePontos.ToString();
            g.DrawString(txtVistos, new Font("Arial", 10), Brushes.Black, ajuste, espacamento * contadorLinhas);
            contadorLinhas += 2;
            string txtDefeitos = "Defeitos: " + pontosDefeituosos.ToString() + "/" + programa.QtdePontos.ToString();
            g.DrawString(txtDefeitos, new Font("Arial", 10), Brushes.Black, ajuste, espacamento * contadorLinhas);
            contadorLinhas += 2;

            // Optional lines take a row only when their flag is on, so later lines move up when
            // one is off; each shows its two-element counter as first/second.
            if (FalsoPositivoAtivado)
            {
                string txtFp = "Falso Positivos: " + falsoPositivos[0].ToString() + "/" + falsoPositivos[1].ToString();
                g.DrawString(txtFp, new Font("Arial", 10), Brushes.Black, ajuste, espacamento * contadorLinhas);
                contadorLinhas += 2;
            }
            
            if (FalsoNegativoAtivado)
            {
                string txtFn = "Falso Negativos: " + falsoNegativos[0].ToString() + "/" + falsoNegativos[1].ToString();
                g.DrawString(txtFn, new Font("Arial", 10), Brushes.Black, ajuste, espacamento * contadorLinhas);
                contadorLinhas += 2;
            }

            if (PerdaFixacaoAtivada)
            {
                string txtPf = "Perda de Fixação: " + perdaFixacao[0].ToString() + "/" + perdaFixacao[1].ToString();
                g.DrawString(txtPf, new Font("Arial", 10), Brushes.Black, ajuste, espacamento * contadorLinhas);
            }

            g.Dispose();
        }

        /// <summary>
        /// Sets if the point was a visto or defect based on resp.
        /// </summary>
        /// <param name="indiceReal">Selected index based on OD or OE mapping.</param>
        /// <param name="resp">Given answer.</param>
        protected override void AnalisarResposta(int indiceReal, int resp)
        {
            // One staircase step per answer. From STATUSPADRAO the first answer moves 4 down or
            // up; a first reversal moves 2 and sets Cruzou; a reversal after that gives
            // STATUSCRUZOU, and the next answer moves 1 and finishes the point. For example, 25
            // seen → 29, seen → 33, not seen → 31, seen → 33 (STATUSCRUZOU), not seen → 32 final.
            if (resp == RESPNEGATIVA)
            {
                // A not-seen answer at 0 marks the point blind and counts a defect.
                if (programa.Pontos[indiceReal].Limiar == 0)
                {
                    programa.Pontos[indiceReal].Status = STATUSCEGO;
                    pontosDefeituosos++;
                }
                else
                {
                    switch (programa.Pontos[indiceReal].Status)
                    {
                        case STATUSPADRAO:
                            // Downward steps are clamped at 0, so a later not-seen answer at 0
                            // reaches the blind branch.
                            programa.Pontos[indiceReal].Limiar = programa.Pontos[indiceReal].Limiar - 4 < 0 ? 0 : programa.Pontos[indiceReal].Limiar - 4;
                            programa.Pontos[indiceReal].Status = STATUSDESCENDO;
                            break;
                        case STATUSSUBINDO:
                            programa.Pontos[indiceReal].Limiar = programa.Pontos[indiceReal].Limiar - 2 < 0 ? 0 : programa.Pontos[indiceReal].Limiar - 2;
                            if (programa.Pontos[indiceReal].Cruzou)
                                programa.Pontos[indiceReal].Status = STATUSCRUZOU;
                            else
                            {
                                programa.Pontos[indiceReal].Cruzou = true;
                                programa.Pontos[indiceReal].Status = STATUSDESCENDO;
                            }
                            break;
                        case STATUSDESCENDO:
                            programa.Pontos[indiceReal].Limiar = programa.Pontos[indiceReal].Limiar - 4 < 0 ? 0 : programa.Pontos[indiceReal].Limiar - 4;
                            programa.Pontos[indiceReal].Status = STATUSDESCENDO;
                            break;
                        case STATUSCRUZOU:
                            // Only this final step and the ceiling branch count a point as seen.
                            programa.Pontos[indiceReal].Limiar -= 1;
                            programa.Pontos[indiceReal].Status = STATUSLIMIAR;
                            pontosVistos++;
                            break;
                        // Statuses without a case, such as STATUSLIMIAR, leave the point
                        // unchanged.
                        default: break;
                    }
                }
            }
            else if (resp == RESPPOSITIVA)
            {
                // At or above 45 a seen answer ends the point from any status without changing its
                // value.
                if (programa.Pontos[indiceReal].Limiar >= LIMIARMAXIMO)
                {
                    programa.Pontos[indiceReal].Status = STATUSLIMIAR;
                    pontosVistos++;
                }
                else
                {
                    switch (programa.Pontos[indiceReal].Status)
                    {
                        case STATUSPADRAO:
                            programa.Pontos[indiceReal].Limiar += 4;
                            programa.Pontos[indiceReal].Status = STATUSSUBINDO;
                            break;
                        case STATUSSUBINDO:
                            programa.Pontos[indiceReal].Limiar += 4;
                            programa.Pontos[indiceReal].Status = STATUSSUBINDO;
                            break;
                        // The upward reversal mirrors the downward one: +2, and STATUSCRUZOU only
                        // if a reversal already happened.
                        case STATUSDESCENDO:
                            programa.Pontos[indiceReal].Limiar += 2;
                            if (programa.Pontos[indiceReal].Cruzou)
                                programa.Pontos[indiceReal].Status = STATUSCRUZOU;
                            else
                            {
                                programa.Pontos[indiceReal].Cruzou = true;
                                programa.Pontos[indiceReal].Status = STATUSSUBINDO;
                            }
                            break;
                        case STATUSCRUZOU:
                            programa.Pontos[indiceReal].Limiar += 1;
                            programa.Pontos[indiceReal].Status = STATUSLIMIAR;
                            pontosVistos++;
                            break;
                        default: break;
                    }
                }
            }
        }
        #endregion
    }
}
