/*
 * Builds the 54-point map for one eye, loading C24OD.txt for the right eye and C24OS.txt
 * otherwise. The base constructor reads the file before olho is assigned, so only
 * DistribuirPontosMapa, called last, depends on the eye. It places each point using the row and
 * column offsets that LinhaCol returns for its running index.
 */
using System.Drawing;

namespace ServiceSolaris.Mapeamento
{
    class Central24 : Programa
    {
        #region ATRIBUTOS
        /// <summary>
        /// Fixed at construction: setting Olho later reloads nothing and moves no point.
        /// </summary>
        Oculus olho;
        #endregion

        #region PROPRIEDADES
        public Oculus Olho
        {
            get { return olho; }
            set { olho = value; }
        }
        #endregion

        #region CONSTRUTORES
        public Central24(Oculus olho, Size areaDesenho) :
            base("Central24", 54, areaDesenho, olho == Oculus.Direito ? Parametros.pathMapeamento + "C24OD.txt" : Parametros.pathMapeamento + "C24OS.txt")
        {
            this.olho = olho;
            this.maximizacao = 10;
            this.DistribuirPontosMapa();
        }
        #endregion

        #region MÉTODOS
        /// <summary>
        /// Maps a running index to its row: index minus X is the signed column, and Y is the row
        /// step. Rows hold 4, 6, 8, 9, 9, 8, 6 and 4 points. In the two 9-point rows the right eye
        /// gets X one larger, shifting that row one column left: index 18 gives column -5 for the
        /// right eye and -4 for the left. Indices of 54 or more get (0, 0).
        /// </summary>
        public Point LinhaCol(int i)
        {
            if (i < 4)
                return new Point(2, 6);
            else if (i < 10)
                return new Point(7, 4);
            else if (i < 18)
                return new Point(14, 2);
            else if (i < 27)
            {
                if(olho == Oculus.Direito)
                    return new Point(23, 0);
                else
                    return new Point(22, 0);
            }
            else if (i < 36)
            {
                if(olho == Oculus.Direito)
                    return new Point(32, -2);
                else
                    return new Point(31, -2);
            }
            else if (i < 44)
                return new Point(40, -4);
            else if (i < 50)
                return new Point(47, -6);
            else if (i < 54)
                return new Point(52, -8);
            return new Point(0, 0);

        }
        #endregion

        #region OVERRIDE
        /// <summary>
        /// Both branches apply the same formula, so the eye matters here only through LinhaCol.
        /// </summary>
        protected override void DistribuirPontosMapa()
        {

            int lado = areaDesenho.Height - 2;
            int distancia = (lado / 10);                          //distância entre os pontos horizontalmente e verticalmente
            int raio = 7; //distancia entre o eixo e o centro do ponto na borda

            /*
             *  LOC X = LADO / 2 - RAIO + DISTÂNCIA / 2 + DISTÂNCIA * (INDICE - COLUNA)
             *  LOC Y = LADO / 2 - RAIO - DISTÂNCIA / 2 * LINHA
             */
            if (olho == Oculus.Direito)
                for (int i = 0; i < this.qtdePontos; i++)
                    this.pontos[BuscaIndice(i)].LocXY(lado / 2 - raio + distancia / 2 + distancia * (i - LinhaCol(i).X), lado / 2 - raio - distancia / 2 * LinhaCol(i).Y - (distancia / 2));
            else
                for (int i = 0; i < this.qtdePontos; i++)
                    this.pontos[BuscaIndice(i)].LocXY(lado / 2 - raio + distancia / 2 + distancia * (i - LinhaCol(i).X), lado / 2 - raio - distancia / 2 * LinhaCol(i).Y - (distancia / 2));
        }
        #endregion
    }
}
