using System.Drawing;

namespace ServiceSolaris.Mapeamento
{
    class Macula : Programa
    {
        #region CONSTRUTORES
        public Macula(Size areaDesenho) :
            base("Macula", 16, areaDesenho, Parametros.pathMapeamento + "macula.txt")
        {
         maximizacao = 20;
         DistribuirPontosMapa();
        }
        #endregion

        #region MÉTODOS OVERRIDE
        protected override void DistribuirPontosMapa()
        {
            // The loop bound 16 must match the point count passed to the base constructor; change
            // both together.
            int lado = areaDesenho.Height - 2;
            int distancia = (lado / 10);                          //distância entre os pontos horizontalmente e verticalmente
            int raio = 7; //distancia entre o eixo e o centro do ponto na borda

            /*
             *  LOC X = LADO / 2 - RAIO + DISTÂNCIA / 2 + DISTÂNCIA * (INDICE - COLUNA)
             *  LOC Y = LADO / 2 - RAIO - DISTÂNCIA / 2 * LINHA
             */

            for (int i = 0; i < 16; i++)
                this.pontos[BuscaIndice(i)].LocXY(lado / 2 - raio + distancia / 2 + distancia * (i - LinhaCol(i).X), lado / 2 - raio - (distancia / 2) * LinhaCol(i).Y - (distancia / 2));
        }
        #endregion

        #region MÉTODOS AUXILIARES
        private Point LinhaCol(int i)
        {
            // A 4 x 4 block. Rows Y 2, 0, -2, -4 sit at -1.5, -0.5, 0.5 and 1.5 distancia from the
            // centre, and i - X runs -2..1 in every row.
            if (i < 4)
                return new Point(2, 2);
            else if (i < 8)
                return new Point(6, 0);
            else if (i < 12)
                return new Point(10, -2);
            else if ( i < 16)
                return new Point(14, -4);
            else
                return new Point(0, 0);
        }
        #endregion
    }
}
