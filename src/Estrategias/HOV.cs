/*
 * Runs the same staircase on the central points only, starting from a value chosen by tipoLimiar,
 * and draws them. The constructor marks each central point in the shared programa.Pontos with
 * STATUSHOV. AnalisarResposta steps a point from that status just as FullThreshold steps from
 * STATUSPADRAO. IniciaExame sets the start values, hands the central points to the base
 * TestarPontos, then returns every central point to STATUSPADRAO. DesenharMapa draws the points
 * without counter lines.
 */
using ServiceSolaris.Mapeamento;
using System.Drawing;
using System.Threading.Tasks;

namespace ServiceSolaris.Estrategias
{
    /// <summary>
    /// Class that determines the central testing strategy.
    /// </summary>
    class HOV : Exame
    {
        #region Const
        /// <summary>
        /// Choices for tipoLimiar: age-based, the LimiarCustom property, or a fixed 25; any other
        /// value makes DeterminarLimiar throw.
        /// </summary>
        public const int LIMIARBASE = 0;
        public const int LIMIARCUSTOM = 1;
        public const int LIMIARFIXO = 2;

        private const int RESPNEGATIVA = 1;
        private const int RESPPOSITIVA = 2;
        /// <summary>
        /// A seen answer at or above 45 ends a point at its current value.
        /// </summary>
        private const double LIMIARMAXIMO = 45;

        private const uint STATUSPADRAO = 0;
        private const uint STATUSLIMIAR = 1;
        private const uint STATUSSUSPEITO = 2;
        private const uint STATUSCEGO = 3;
        /// <summary>
        /// Marks central points not yet answered in this pass; AnalisarResposta's first step starts
        /// from it and DesenharMapa shows it in gray.
        /// </summary>
        private const uint STATUSHOV = 6;
        private const uint STATUSSUBINDO = 7;
        private const uint STATUSDESCENDO = 8;
        private const uint STATUSCRUZOU = 9;
        #endregion
        #region Fields
        /// <summary>
        /// Read only by DeterminarLimiar, so an invalid value goes unnoticed until IniciaExame.
        /// </summary>
        private int tipoLimiar;
        #endregion
        #region Properties
        /// <summary>
        /// Used only with LIMIARCUSTOM and must be set before IniciaExame, since DeterminarLimiar
        /// copies it then.
        /// </summary>
        public int LimiarCustom { get; set; }
        #endregion
        #region Ctor
        /// <summary>
        /// Instantiate central test with base limiar.
        /// </summary>
        /// <param name="programa">Test program.</param>
        /// <param name="tipoLimiar">Chosen type of limiar among possible defines.</param>
        public HOV(Programa programa, int tipoLimiar) : base(programa)
        {
            // The base gets only programa here; DeterminarLimiar copies Idade into idade before
            // the age-based call.
            this.tipoLimiar = tipoLimiar;

            // Each central point is looked up in programa.Pontos with BuscaIndice and marked, so
            // PontosCentrais must be non-null and every index must be found.
            for (int i = 0; i < programa.PontosCentrais.Length; i++)
                programa.Pontos[programa.BuscaIndice(programa.PontosCentrais[i].Indice)].Status = STATUSHOV;

        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Start the central testing.
        /// </summary>
        /// <returns>Starts the teste.</returns>
        public override async Task IniciaExame()
        {
            // Start values are set before testing. The status reset afterwards hits every central
            // point, finished ones included, so a following FullThreshold tests them again from
            // STATUSPADRAO.
            DeterminarLimiar();
            await TestarPontos(programa.PontosCentrais);

            for (int i = 0; i < programa.PontosCentrais.Length; i++)
                this.programa.Pontos[programa.BuscaIndice(programa.PontosCentrais[i].Indice)].Status = STATUSPADRAO;
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Sets the test limiar depending on the chosen type. Default = base, custom, fixed.
        /// </summary>
        protected override void DeterminarLimiar()
        {
            switch (tipoLimiar)
            {
                case LIMIARBASE:
                    // The idade field is filled from Idade before DeterminarLimiarIdade runs.
                    idade = Idade;
                    DeterminarLimiarIdade();
                    break;

                // The custom and fixed cases both write one value to every central point.
                case LIMIARCUSTOM:                    
                    for (int i = 0; i < programa.PontosCentrais.Length; i++)
                        programa.PontosCentrais[i].Limiar = LimiarCustom;
                    break;

                case LIMIARFIXO:
                    for (int i = 0; i < programa.PontosCentrais.Length; i++)
                        programa.PontosCentrais[i].Limiar = 25;
                    break;

                default:
                    // An unknown tipoLimiar throws a plain Exception with no message.
                    throw new System.Exception();
            }
        }

        /// <summary>
        /// Method that draw map in printing area on window.
        /// </summary>
        /// <returns>Returns image drawn after analysis.</returns>
        public override Image DesenharMapa()
        {
            // Same layout as FullThreshold's map: the diameter is the height minus 2 and the font
            // a 55th of it, so a height of 552 px gives a font of 10.
            int ajusteRaio = 1;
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

            foreach (Ponto ponto in programa.Pontos)
            {
                #region GrayScale
                // Central points not yet answered are gray. STATUSPADRAO has no branch, so points
                // with it, including central points after IniciaExame's reset, are not drawn.
                if (ponto.Status == STATUSHOV)
                    g.DrawString(ponto.Limiar.ToString(), new Font("Arial", tamanhoFonte), Brushes.Gray, ponto.LocX - 3, ponto.LocY - 3);
                #endregion

                #region DrawDefinition
                else if (ponto.Status == STATUSSUBINDO || ponto.Status == STATUSDESCENDO || ponto.Status == STATUSCRUZOU)
                    g.DrawString(ponto.Limiar.ToString(), new Font("Arial", tamanhoFonte), Brushes.Purple, ponto.LocX - 3, ponto.LocY - 3);

                else if (ponto.Status == STATUSLIMIAR)
                    g.DrawString(ponto.Limiar.ToString(), new Font("Arial", tamanhoFonte, System.Drawing.FontStyle.Bold), Brushes.Black, ponto.LocX - 3, ponto.LocY - 3);

                else if (ponto.Status == STATUSSUSPEITO)
                    g.DrawString(ponto.Limiar.ToString(), new Font("Arial", tamanhoFonte + (tamanhoFonte / 2)), Brushes.DarkGoldenrod, ponto.LocX - 3, ponto.LocY - 3);

                else if (ponto.Status == STATUSCEGO)
                    g.FillRectangle(Brushes.Red, new Rectangle(ponto.LocX, ponto.LocY, tamanhoFonte, tamanhoFonte));
                #endregion

            }
            g.Dispose();
            // No counter lines are added; the bitmap is only stored in programa.Desenho and
            // returned.
            this.programa.Desenho = mapa;
            return mapa;
        }

        /// <summary>
        /// Sets if the point was a visto or defect based on resp.
        /// </summary>
        /// <param name="indiceReal">Selected index based on OD or OE mapping.</param>
        /// <param name="resp">Given answer.</param>
        protected override void AnalisarResposta(int indiceReal, int resp)
        {
            // Staircase starting from STATUSHOV: the first answer moves ±4, the first reversal ±2
            // and sets Cruzou, the second reversal gives STATUSCRUZOU, then ±1 finishes the point.
            // For example, with Cruzou starting false, 20 not seen → 16, not seen → 12, seen → 14,
            // not seen → 12 (STATUSCRUZOU), seen → 13 final.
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
                        case STATUSHOV:
                            // Downward steps are clamped at 0, so repeated not-seen answers end in
                            // the blind branch.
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
                            // This final step and the 45 ceiling are the only places a point
                            // counts as seen.
                            programa.Pontos[indiceReal].Limiar -= 1;
                            programa.Pontos[indiceReal].Status = STATUSLIMIAR;
                            pontosVistos++;
                            break;
                        default: break;
                    }
                }
            }
            else if (resp == RESPPOSITIVA)
            {
                if (programa.Pontos[indiceReal].Limiar >= LIMIARMAXIMO)
                {
                    programa.Pontos[indiceReal].Status = STATUSLIMIAR;
                    pontosVistos++;
                }
                else
                {
                    switch (programa.Pontos[indiceReal].Status)
                    {
                        case STATUSHOV:
                            programa.Pontos[indiceReal].Limiar += 4;
                            programa.Pontos[indiceReal].Status = STATUSSUBINDO;
                            break;
                        case STATUSSUBINDO:
                            programa.Pontos[indiceReal].Limiar += 4;
                            programa.Pontos[indiceReal].Status = STATUSSUBINDO;
                            break;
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
