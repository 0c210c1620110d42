/*
 * A state, given by its two-letter code, with its country.
 */
namespace DataTransfer.DTO
{
    public class UnidadeDaFederacaoDTO
    {
        public string Sigla { get; set; }
        public PaisDTO Pais { get; set; }
    }
}
