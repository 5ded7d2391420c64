namespace ServiceSolaris
{
    /// <summary>
    /// Enumerador para o tipo da Fixação do paciente
    /// </summary>
    public enum TipoFixacao
    {
        /// <summary>
        /// Central is value 0, so an unset TipoFixacao field reads as Central.
        /// </summary>
        Central,
        Diamante,
        LateralEsquerda,
        LateralDireita,
        Desativada
    }

    public enum CorCupula
    {
        Branca,Amarela
    }
}
