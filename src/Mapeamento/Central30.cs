/*
 * Models the 76-point grid loaded from C30.txt and places its points in ten rows. Each point is
 * graded into a region and a quadrant during base construction. After layout it keeps copies of
 * four array slots as central points. GerarMapas24 derives one 54-point list per eye by dropping
 * 22 indices and renumbering the rest.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ServiceSolaris.Mapeamento
{
    class Central30 : Programa
    {
        #region CONSTRUTORES
        public Central30(Size areaDesenho) :
            base("Central30", 76, areaDesenho, Parametros.pathMapeamento + "C30.txt")
        {
            this.maximizacao = 10;
            this.DistribuirPontosMapa();

            // Ponto is a struct, so these are copies of slots 21, 24, 51 and 54 (array positions,
            // not Indice), taken after layout. Later changes to pontos do not reach them.
            pontosCentrais = new Ponto[4];
            pontosCentrais[0] = pontos[21];
            pontosCentrais[1] = pontos[24];
            pontosCentrais[2] = pontos[51];
            pontosCentrais[3] = pontos[54];
        }
        #endregion

        #region OVERRIDE
        /// <summary>
        /// Runs from the base constructor. Regions are nested squares on absolute Teta and Fi: both
        /// under 9 gives 0, under 15 gives 1, under 27 gives 2, else 3. For example, Teta 9 with Fi
        /// -3 is region 1, because 9 is not under 9.
        /// </summary>
        protected override void DeterminarRegiao()
        {
            for(int i = 0; i < qtdePontos; i++)
            {
                if (Math.Abs(pontos[i].Teta) < 9 && Math.Abs(pontos[i].Fi) < 9)
                    pontos[i].Regiao = 0;
                else if (Math.Abs(pontos[i].Teta) < 15 && Math.Abs(pontos[i].Fi) < 15)
                    pontos[i].Regiao = 1;
                else if (Math.Abs(pontos[i].Teta) < 27 && Math.Abs(pontos[i].Fi) < 27)
                    pontos[i].Regiao = 2;
                else
                    pontos[i].Regiao = 3;
            }
        }

        /// <summary>
        /// Rows hold 4, 6, 8, 10, 10, 10, 10, 8, 6 and 4 points. Index minus X is the signed
        /// column, so index 0 gives -2, and Y steps from 8 down to -10.
        /// </summary>
        private Point LinhaCol(int i)
        {

            if (i < 4)
                return new Point(2, 8);
            else if (i < 10)
                return new Point(7, 6);
            else if (i < 18)
                return new Point(14, 4);
            else if (i < 28)
                return new Point(23, 2);
            else if (i < 38)
                return new Point(33, 0);
            else if (i < 48)
                return new Point(43, -2);
            else if (i < 58)
                return new Point(53, -4);
            else if (i < 66)
                return new Point(62, -6);
            else if (i < 72)
                return new Point(69, -8);
            else if (i < 76)
                return new Point(74, -10);
            else
                return new Point(0, 0);
        }

        protected override void DistribuirPontosMapa()
        {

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

        /// <summary>
        /// Same mapping as the base, tested with Fi first. A point with Teta or Fi equal to 0
        /// matches no branch and keeps Quadrante 0.
        /// </summary>
        protected override void DeterminarQuadrante()
        {
            for(int i = 0; i < this.qtdePontos; i++)
            {
                if (this.pontos[i].Fi > 0 && this.pontos[i].Teta > 0)
                    this.pontos[i].Quadrante = 0;
                else if (this.pontos[i].Fi > 0 && this.pontos[i].Teta < 0)
                    this.pontos[i].Quadrante = 1;
                else if (this.pontos[i].Fi < 0 && this.pontos[i].Teta < 0)
                    this.pontos[i].Quadrante = 2;
                else if (this.pontos[i].Fi < 0 && this.pontos[i].Teta > 0)
                    this.pontos[i].Quadrante = 3;
            }
        }
        #endregion

        #region MÉTODOS PÚBLICOS
        public List<Ponto[]> GerarMapas24()
        {
            List<Ponto> cem = pontos.ToList();
            List<Ponto> pontosOD = new List<Ponto>();
            List<Ponto> pontosOS = new List<Ponto>();
            // These are tested against each point's Indice as read from the file. Each list
            // removes 22 of 76, leaving 54. The two lists differ only in 37 and 47 for the right
            // eye versus 28 and 38 for the left.
            int[] retiradosOD = {0, 1, 2, 3, 4, 9, 10, 17, 18, 27, 37, 47, 48, 57, 58, 65, 66, 71, 72, 73, 74, 75};

            int[] retiradosOS = { 0, 1, 2, 3, 4, 9, 10, 17, 18, 27,28, 38, 48, 57, 58, 65, 66, 71, 72, 73, 74, 75 };
            int contOD = 0, contOS = 0;

            for (int i = 0; i < cem.Count; i++)
            {
                if (!retiradosOD.Contains(cem[i].Indice))
                {
                    // p is a copy, so renumbering it leaves pontos unchanged. New indices follow
                    // array order, not file Indice order.
                    Ponto p = cem[i];
                    p.Indice = contOD;
                    pontosOD.Add(p);
                    contOD += 1;
                    
                }
                if(!retiradosOS.Contains(cem[i].Indice))
                {
                    Ponto p = cem[i];
                    p.Indice = contOS;
                    pontosOS.Add(p);
                    contOS += 1;
                }
                
            }
            // Element 0 is the right-eye list and element 1 the left-eye list.
            return new List<Ponto[]>() { pontosOD.ToArray(), pontosOS.ToArray() };
        }
        #endregion
    }
}
