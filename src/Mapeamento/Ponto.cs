/*
 * Holds one test point: its file-loaded index, angles and projection coordinates, its screen
 * position, and the per-test state (status, thresholds, region, quadrant) that the maps and tests
 * update.
 */
namespace ServiceSolaris.Mapeamento
{
    /// <summary>
    /// A struct: reading it from an array copies it, so updates must go through the array slot, as
    /// in pontos[k].LocXY(...).
    /// </summary>
    public struct Ponto
    {
        public int Indice { get; set; }
        public int Teta { get; set; }
        public int Fi { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public int LocX { get; set; }
        public int LocY { get; set; }
        public int Regiao { get; set; }
        public uint Status { get; set; }
        public double Limiar { get; set; }
        public double LimiarInicial { get; set; }
        public uint Quadrante { get; set; }
        public bool LimiarEncontrado { get; set; }
        public bool Cruzou { get; set; }

        public Coordenada Coordenada {
            get { return new Coordenada(this.X, this.Y); }
            set
            {
                this.X = value.X;
                this.Y = value.Y;
            }
        }

        public void LocXY(int locX, int locY)
        {
            this.LocX = locX;
            this.LocY = locY;
        }

        public override string ToString()
        {
            return this.Indice + " \tAngular (" + this.Teta + "," + this.Fi + ")  \tCoordenada (" + 
                this.X + "," + this.Y + ")";
        }
    }
}
