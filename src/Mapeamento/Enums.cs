/*
 * Declares which eye, right or left, an exam is run on.
 */
namespace ServiceSolaris.Mapeamento
{
    public enum Oculus
    {
        Direito, Esquerdo
    }
}
