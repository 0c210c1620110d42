namespace DorraVo.CTe
{
    /// <summary>
    /// Name and value of one component of the service price.
    /// </summary>
    public class ComponenteValorPrestacaoCTe
    {
        public string xNome { get; set; }
        public decimal vComp { get; set; }
    }
}
