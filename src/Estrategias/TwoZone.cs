/*
 * Runs a two-zone screening: every point is shown at threshold 0 and marked healthy if seen or
 * defective if missed. The exam beeps, runs the shared test loop with false-positive and
 * fixation-loss checks, redraws the final map and beeps again.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using ServiceSolaris.Mapeamento;

namespace ServiceSolaris.Estrategias
{
    class TwoZone : Exame
    {

        public TwoZone(Mapeamento.Programa programa, Mapeamento.Oculus olho, int idade) : base(programa, olho, idade)
        {
            this.FalsoNegativoAtivado = false;
            this.FalsoPositivoAtivado = true;
            this.PerdaFixacaoAtivada = true;
        }

        public override async Task IniciaExame()
        {
            // Replaces the base class's thresholds with 0 for every point before testing starts.
            DeterminarLimiar();
            await Hardware.Bipar(100);
            await TestarPontos(programa.Pontos);
            // Redraws after the loop so the map shows the final state, or the partial state if the
            // loop returned early.
            DesenharMapa();
            await Hardware.Bipar(100);
        }

        public override Image DesenharMapa()
        {
            int espPonto = 1;
            // Uses the same layout and sizing as ThreeZone, but every status is drawn as a symbol
            // instead of a threshold number.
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
                //Desenha círculo para pontos não testados
                if (p.Status == NAOTESTADO)
                    g.FillEllipse(Brushes.Gray, new Rectangle(p.LocX, p.LocY, tamPonto, tamPonto));
                //Desenha círculo laranja para pontos testando
                else if (p.Status == PLOTANDO)
                    g.FillEllipse(Brushes.DarkGoldenrod, new Rectangle(p.LocX, p.LocY, tamPonto, tamPonto));
                //Desenha círculo verde para pontos saudáveis
                else if (p.Status == ENCONTRADO)
                    g.FillEllipse(Brushes.Green, new Rectangle(p.LocX, p.LocY, tamPonto, tamPonto));
                //Desenha quadrado vermelho para pontos defeituosos
                else if (p.Status == DEFEITUOSO)
                    g.FillRectangle(Brushes.Red, new Rectangle(p.LocX, p.LocY, tamPonto, tamPonto));

            }

            g.Dispose();

            programa.Desenho = bmp;
            DesenharIndices();
            return bmp;
        }

        protected override void DeterminarLimiar()
        {
            for (int i = 0; i < Programa.QtdePontos; i++)
                Programa.Pontos[i].Limiar = 0;

        }

        // Desenha informações sobre o teste
        protected override void DesenharIndices()
        {
            // Draws the rows at fixed y positions from 10 to 90, right of the map. False positives
            // are always drawn and fixation loss only when enabled. The seen and defect totals
            // come from the base class tallies that RetestarPonto adjusts.
            int desX = programa.AreaDesenho.Height + 5;
            Graphics g = Graphics.FromImage(programa.Desenho);
            string pontosPlotadosInfo = "Pontos Plotados: " + pontosPlotados.ToString();
            string pontosVistosInfo = "Pontos Vistos: " + pontosVistos.ToString() + "/" + programa.QtdePontos.ToString();
            string defeitosInfo = "Defeitos: " + pontosDefeituosos.ToString() + "/" + programa.QtdePontos.ToString();
            string falsoPositivosInfo = "Falso Positivos: " + falsoPositivos[0].ToString() + "/" + falsoPositivos[1].ToString();
            string perdaFixacaoInfo = "Perda de Fixação: " + perdaFixacao[0].ToString() + "/" + perdaFixacao[1].ToString();
            g.DrawString(pontosPlotadosInfo, new Font("Arial", 10), Brushes.Black, desX, 10);
            g.DrawString(pontosVistosInfo, new Font("Arial", 10), Brushes.Black, desX, 30);
            g.DrawString(defeitosInfo, new Font("Arial", 10), Brushes.Black, desX, 50);
            g.DrawString(falsoPositivosInfo, new Font("Arial", 10), Brushes.Black, desX, 70);
            if (this.PerdaFixacaoAtivada)
                g.DrawString(perdaFixacaoInfo, new Font("Arial", 10), Brushes.Black, desX, 90);
            g.Dispose();

        }

        protected override void AnalisarResposta(int indiceReal, int resp)
        {
            // Viu -> ponto = verde
            if (resp == VIU)
            {
                this.Programa.Pontos[indiceReal].Status = ENCONTRADO;
                pontosVistos++;
            }
            // Não viu -> ponto = vermelho
            else if (resp == NAOVIU)
            {
                this.Programa.Pontos[indiceReal].Status = DEFEITUOSO;
                pontosDefeituosos++;
            }
        }
    }
}
