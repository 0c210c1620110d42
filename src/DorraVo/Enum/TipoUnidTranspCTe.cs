namespace DorraVo.Enum
{
    /// <summary>
    /// Type of the transport unit (infUnidTransp/tpUnidTransp) in the CT-e layout.
    /// </summary>
    public enum TipoUnidTranspCTe
    {
        RodoviarioTracao = 1,
        RodoviarioReboque = 2,
        Navio = 3,
        Balsa = 4,
        Aeronave = 5,
        Vagao = 6,
        Outros = 7
    }
}
