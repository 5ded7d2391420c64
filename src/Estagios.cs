/*
 * A plain value pair holding a low and a high level, read and written through Low and High.
 */
namespace ServiceSolaris
{
    struct Estagios
    {
        uint estagio1;
        uint estagio2;
        public uint Low { get { return estagio1; } set { estagio1 = value; } }
        public uint High { get { return estagio2; } set { estagio2 = value; } }
        public Estagios(uint est1, uint est2) {
            estagio1 = est1;
            estagio2 = est2;
        }
    }

   
}
