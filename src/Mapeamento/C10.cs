using System.Drawing;

namespace ServiceSolaris.Mapeamento
{
    class C10 : Programa
    {
        #region CONSTRUTORES
        public C10(Size areaDesenho) :
            base("Central10", 68, areaDesenho, Parametros.pathMapeamento + "C10.txt")
        {
            this.maximizacao = 10;
            this.DistribuirPontosMapa();
        }
        #endregion

        #region MÉTODOS (OVERRIDE)
        protected override void DistribuirPontosMapa()
        {
           
            // Worked example: Height 302 gives lado 300 and distancia 30. Point 0 (row Y 8, X 1)
            // lands at (128, 8) and point 1 at (158, 8), symmetric about lado / 2 - raio = 143.
            int lado = areaDesenho.Height - 2;
            int distancia = (lado / 10);                          //distância entre os pontos horizontalmente e verticalmente
            int raio = 7; //distancia entre o eixo e o centro do ponto na borda

            /*
             *  LOC X = LADO / 2 - RAIO + DISTÂNCIA / 2 + DISTÂNCIA * (INDICE - COLUNA)
             *  LOC Y = LADO / 2 - RAIO - DISTÂNCIA / 2 * LINHA
             */

            for (int i = 0; i < this.qtdePontos; i++)
                this.pontos[BuscaIndice(i)].LocXY(lado / 2 - raio + distancia / 2 + distancia * (i - LinhaCol(i).X), lado / 2 - raio - (distancia / 2) * LinhaCol(i).Y - (distancia / 2));
        }
        #endregion

        #region MÉTODOS AUXILIARES
        /// <summary>
        /// Comparando o indice do ponto com a matriz 10x10
        /// </summary>
        /// <param name="i">Índice do ponto</param>
        /// <returns>Retorna um Vetor com os valores das linhas e colunas</returns>
        private Point LinhaCol(int i)
        {

            // X is the number of points before the row plus half the row's length, so i - X runs
            // symmetrically around zero. Each step of 2 in Y moves one distancia down. Rows hold
            // 2, 6, 8, 8, 10, 10, 8, 8, 6, 2 points, 68 in all. Any higher index gets (0, 0).
            if (i < 2)
                return new Point(1, 8);
            else if (i < 8)
                return new Point(5, 6);
            else if (i < 16)
                return new Point(12, 4);
            else if ( i < 24)
                return new Point(20, 2);
            else if ( i < 34)
                return new Point(29, 0);
            else if (i < 44)
                return new Point(39, -2);
            else if (i < 52)
                return new Point(48, -4);
            else if (i < 60)
                return new Point(56, -6);
            else if (i < 66)
                return new Point(63, -8);
            else if (i < 68)
                return new Point(67, -10);
            else
                return new Point(0, 0);
        }
        #endregion
    }
}
