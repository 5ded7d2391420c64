/*
 * Holds an X/Y pair as the five-byte ASCII fields used in device commands, a sign followed by four
 * digits, and parses each field back to an integer when read.
 */
using System;
using System.Text;

namespace ServiceSolaris {
    public struct Coordenada {
        byte[] x;
        byte[] y;

        public Coordenada(int _x, int _y) {
            this.x = ConverterCoordenada(_x);
            this.y = ConverterCoordenada(_y);
        }

        public int X {
            get {
                // Convert.ToInt32 accepts the leading sign, so "+0115" reads back as 115. This
                // throws on a default value, whose arrays are null.
                return Convert.ToInt32(Encoding.UTF8.GetString(x));
            }
            set {
                x = ConverterCoordenada(value);
            }
        }

        public int Y {
            get {
                return Convert.ToInt32(Encoding.UTF8.GetString(y));
            }
            set {
                y = ConverterCoordenada(value);
            }
        }

        /// <summary>
        /// Returns the stored array itself, so it can be copied into command buffers.
        /// </summary>
        public byte[] BX {
            get {
                return x;
            }
        }

        public byte[] BY {
            get {
                return y;
            }
        }

        private static byte[] ConverterCoordenada(int coord) {
            byte[] b = new byte[5];
            // For example, 115 gives "0115" and then "+0115"; -300 formats as "-0300", so the loop
            // skips the string's own minus sign. Values beyond four digits lose their trailing
            // digits, so 12345 becomes "+1234".
            string c = coord.ToString("0000");
            if (coord >= 0) {
                b[0] = (byte)'+';
                for (int i = 1; i < 5; i++) {
                    b[i] = (byte)c[i - 1];
                }
            }
            else {
                b[0] = (byte)'-';
                for (int i = 1; i < 5; i++) {
                    b[i] = (byte)c[i];
                }
            }
            return b;
        }

        public override string ToString() {
            return "(" + Encoding.UTF8.GetString(x) + ", " + Encoding.UTF8.GetString(y) + ")";
        }
    }
}
