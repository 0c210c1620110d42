namespace DorraVo.Enum
{
    /// <summary>
    /// Type of the other documents (infOutros/tpDoc) in the CT-e layout.
    /// </summary>
    public enum TipoDocCTe
    {
        Declaracao = 0,
        Dutoviario = 10,
        CfeSat = 59,
        Nfce = 65,
        Outros = 99
    }
}
