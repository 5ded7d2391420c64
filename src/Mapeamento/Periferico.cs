/*
 * Lays out the 52 points read from C3060.txt by hand, in four mirrored quadrants of 13 points
 * each. Within a quadrant the rows hold 3, 3, 4 and 3 points going away from the horizontal axis,
 * and the cells nearest the centre stay empty. Quadrant and region come from the base rules, and
 * no central points are set.
 */
using System.Drawing;

namespace ServiceSolaris.Mapeamento
{
    class Periferico : Programa
    {
        #region CONSTRUTORES
        public Periferico(Size areaDesenho) :
            base("C3060", 52, areaDesenho, Parametros.pathMapeamento + "C3060.txt")
        {
            this.maximizacao = 10;
            this.DistribuirPontosMapa();

            // Readers of PontosCentrais get null for this map.
            this.pontosCentrais = null;
        }
        #endregion

        #region MÉTODOS OVERRIDE
        /// <summary>
        /// Uses a pitch of d = lado/11 and no edge offset. Right-side x is lado/2 + d/2 + k*d and
        /// left-side x is lado/2 - d/2 - k*d, so column k sits symmetrically. For example, height
        /// 400 gives lado 398 and d 36, and k = 2 lands at 289 or 109.
        /// </summary>
        protected override void DistribuirPontosMapa()
        {
            int lado = areaDesenho.Height - 2;
            int distancia = lado / 11;

            // Upper right, row nearest the axis: indices 23 to 25 at columns 2 to 4, with y =
            // lado/2 - d/2 (181 in the example).
            pontos[BuscaIndice(23)].LocXY(lado / 2 + distancia / 2 + distancia * 2, lado / 2 - distancia / 2);
            pontos[BuscaIndice(24)].LocXY(lado / 2 + distancia / 2 + distancia * 3, lado / 2 - distancia / 2);
            pontos[BuscaIndice(25)].LocXY(lado / 2 + distancia / 2 + distancia * 4, lado / 2 - distancia / 2);

            // Each row sits at an odd multiple of d/2 from the horizontal axis (1, 3, 5, 7). Row
            // spacing is therefore 2*(d/2), one pixel less than the column spacing when d is odd.
            pontos[BuscaIndice(17)].LocXY(lado / 2 + distancia / 2 + distancia * 2, lado / 2 - (distancia / 2) * 2 - distancia / 2);
            pontos[BuscaIndice(18)].LocXY(lado / 2 + distancia / 2 + distancia * 3, lado / 2 - (distancia / 2) * 2 - distancia / 2);
            pontos[BuscaIndice(19)].LocXY(lado / 2 + distancia / 2 + distancia * 4, lado / 2 - (distancia / 2) * 2 - distancia / 2);

            // The four-point rows start at column 0, filling the cells next to the vertical axis
            // only from the third row outward.
            pontos[BuscaIndice(10)].LocXY(lado / 2 + distancia / 2, lado / 2 - (distancia / 2) * 4 - distancia / 2);
            pontos[BuscaIndice(11)].LocXY(lado / 2 + distancia / 2 + distancia, lado / 2 - (distancia / 2) * 4 - distancia / 2);
            pontos[BuscaIndice(12)].LocXY(lado / 2 + distancia / 2 + distancia * 2, lado / 2 - (distancia / 2) * 4 - distancia / 2);
            pontos[BuscaIndice(13)].LocXY(lado / 2 + distancia / 2 + distancia * 3, lado / 2 - (distancia / 2) * 4 - distancia / 2);

            pontos[BuscaIndice(3)].LocXY(lado / 2 + distancia / 2, lado / 2 - (distancia / 2) * 6 - distancia / 2);
            pontos[BuscaIndice(4)].LocXY(lado / 2 + distancia / 2 + distancia, lado / 2 - (distancia / 2) * 6 - distancia / 2);
            pontos[BuscaIndice(5)].LocXY(lado / 2 + distancia / 2 + distancia * 2, lado / 2 - (distancia / 2) * 6 - distancia / 2);

            // Upper left mirrors the upper right with negative columns. Indices run right to left
            // in each row, so the lowest index is the outermost point.
            pontos[BuscaIndice(22)].LocXY(lado / 2 - distancia / 2 + distancia * -2, lado / 2 - distancia / 2);
            pontos[BuscaIndice(21)].LocXY(lado / 2 - distancia / 2 + distancia * -3, lado / 2 - distancia / 2);
            pontos[BuscaIndice(20)].LocXY(lado / 2 - distancia / 2 + distancia * -4, lado / 2 - distancia / 2);

            pontos[BuscaIndice(16)].LocXY(lado / 2 - distancia / 2 + distancia * -2, lado / 2 - (distancia / 2) * 2 - distancia / 2);
            pontos[BuscaIndice(15)].LocXY(lado / 2 - distancia / 2 + distancia * -3, lado / 2 - (distancia / 2) * 2 - distancia / 2);
            pontos[BuscaIndice(14)].LocXY(lado / 2 - distancia / 2 + distancia * -4, lado / 2 - (distancia / 2) * 2 - distancia / 2);

            pontos[BuscaIndice(9)].LocXY(lado / 2 - distancia / 2, lado / 2 - (distancia / 2) * 4 - distancia / 2);
            pontos[BuscaIndice(8)].LocXY(lado / 2 - distancia / 2 + distancia * -1, lado / 2 - (distancia / 2) * 4 - distancia / 2);
            pontos[BuscaIndice(7)].LocXY(lado / 2 - distancia / 2 + distancia * -2, lado / 2 - (distancia / 2) * 4 - distancia / 2);
            pontos[BuscaIndice(6)].LocXY(lado / 2 - distancia / 2 + distancia * -3, lado / 2 - (distancia / 2) * 4 - distancia / 2);

            // Top row: 0 at column -2, 1 at -1 and 2 at 0. With lado 398, y is 199 - 126 = 73.
            pontos[BuscaIndice(2)].LocXY(lado / 2 - distancia / 2, lado / 2 - (distancia / 2) * 6 - distancia / 2);
            pontos[BuscaIndice(1)].LocXY(lado / 2 - distancia / 2 + distancia * -1, lado / 2 - (distancia / 2) * 6 - distancia / 2);
            pontos[BuscaIndice(0)].LocXY(lado / 2 - distancia / 2 + distancia * -2, lado / 2 - (distancia / 2) * 6 - distancia / 2);

            pontos[BuscaIndice(28)].LocXY(lado / 2 - distancia / 2 + distancia * -2, lado / 2 + distancia / 2);
            pontos[BuscaIndice(27)].LocXY(lado / 2 - distancia / 2 + distancia * -3, lado / 2 + distancia / 2);
            pontos[BuscaIndice(26)].LocXY(lado / 2 - distancia / 2 + distancia * -4, lado / 2 + distancia / 2);

            // (d/2)*4 - d/2 equals the (d/2)*2 + d/2 used above, so this row mirrors 14 to 19
            // exactly even for odd d (d 35 gives 51 both ways).
            pontos[BuscaIndice(34)].LocXY(lado / 2 - distancia / 2 + distancia * -2, lado / 2 + (distancia / 2) * 4 - distancia / 2);
            pontos[BuscaIndice(33)].LocXY(lado / 2 - distancia / 2 + distancia * -3, lado / 2 + (distancia / 2) * 4 - distancia / 2);
            pontos[BuscaIndice(32)].LocXY(lado / 2 - distancia / 2 + distancia * -4, lado / 2 + (distancia / 2) * 4 - distancia / 2);

            pontos[BuscaIndice(41)].LocXY(lado / 2 - distancia / 2, lado / 2 + (distancia / 2) * 6 - distancia / 2);
            pontos[BuscaIndice(40)].LocXY(lado / 2 - distancia / 2 + distancia * -1, lado / 2 + (distancia / 2) * 6 - distancia / 2);
            pontos[BuscaIndice(39)].LocXY(lado / 2 - distancia / 2 + distancia * -2, lado / 2 + (distancia / 2) * 6 - distancia / 2);
            pontos[BuscaIndice(38)].LocXY(lado / 2 - distancia / 2 + distancia * -3, lado / 2 + (distancia / 2) * 6 - distancia / 2);

            pontos[BuscaIndice(48)].LocXY(lado / 2 - distancia / 2, lado / 2 + (distancia / 2) * 8 - distancia / 2);
            pontos[BuscaIndice(47)].LocXY(lado / 2 - distancia / 2 + distancia * -1, lado / 2 + (distancia / 2) * 8 - distancia / 2);
            pontos[BuscaIndice(46)].LocXY(lado / 2 - distancia / 2 + distancia * -2, lado / 2 + (distancia / 2) * 8 - distancia / 2);

            // Lower right: indices rise from left to right, the reverse of the left half.
            pontos[BuscaIndice(29)].LocXY(lado / 2 + distancia / 2 + distancia * 2, lado / 2 + distancia / 2);
            pontos[BuscaIndice(30)].LocXY(lado / 2 + distancia / 2 + distancia * 3, lado / 2 + distancia / 2);
            pontos[BuscaIndice(31)].LocXY(lado / 2 + distancia / 2 + distancia * 4, lado / 2 + distancia / 2);

            pontos[BuscaIndice(35)].LocXY(lado / 2 + distancia / 2 + distancia * 2, lado / 2 + (distancia / 2) * 2 + distancia / 2);
            pontos[BuscaIndice(36)].LocXY(lado / 2 + distancia / 2 + distancia * 3, lado / 2 + (distancia / 2) * 2 + distancia / 2);
            pontos[BuscaIndice(37)].LocXY(lado / 2 + distancia / 2 + distancia * 4, lado / 2 + (distancia / 2) * 2 + distancia / 2);

            pontos[BuscaIndice(42)].LocXY(lado / 2 + distancia / 2, lado / 2 + (distancia / 2) * 4 + distancia / 2);
            pontos[BuscaIndice(43)].LocXY(lado / 2 + distancia / 2 + distancia * 1, lado / 2 + (distancia / 2) * 4 + distancia / 2);
            pontos[BuscaIndice(44)].LocXY(lado / 2 + distancia / 2 + distancia * 2, lado / 2 + (distancia / 2) * 4 + distancia / 2);
            pontos[BuscaIndice(45)].LocXY(lado / 2 + distancia / 2 + distancia * 3, lado / 2 + (distancia / 2) * 4 + distancia / 2);

            // The bottom row ends the array at index 51, 7*(d/2) below the axis (y 325 with lado
            // 398).
            pontos[BuscaIndice(49)].LocXY(lado / 2 + distancia / 2, lado / 2 + (distancia / 2) * 6 + distancia / 2);
            pontos[BuscaIndice(50)].LocXY(lado / 2 + distancia / 2 + distancia * 1, lado / 2 + (distancia / 2) * 6 + distancia / 2);
            pontos[BuscaIndice(51)].LocXY(lado / 2 + distancia / 2 + distancia * 2, lado / 2 + (distancia / 2) * 6 + distancia / 2);
        }
        #endregion
    }
}
