/*
 * Value type for one sensor: an X/Y position plus an on/off status.
 */
namespace ServiceSolaris
{
    public struct EstSensor {

        private int x;
        private int y;
        private bool status;
        public EstSensor(int x, int y, bool status) {
            this.x = x;
            this.y = y;
            this.status = status;
        }

        public int X {
            get {
                return x;
            }

            set {
                x = value;
            }
        }

        public int Y {
            get {
                return y;
            }

            set {
                y = value;
            }
        }

        public bool Status {
            get {
                return status;
            }

            set {
                status = value;
            }
        }

        /// <summary>
        /// Builds a new Coordenada on each read, so values outside -9999..9999 come back truncated
        /// by Coordenada's four-digit encoding.
        /// </summary>
        public Coordenada Coordenada {
            get {
                return new Coordenada(x, y);
            }

            set {
                x = value.X;
                y = value.Y;
            }
        }
    }
}
