/*
 * Municipality with its IBGE code as text, its name and its UF.
 */
namespace DataTransfer.DTO
{
    public class MunicipioDTO
    {
        public string CodigoIbge { get; set; }
        public string Nome { get; set; }
        public UnidadeDaFederacaoDTO UnidadeDaFederacao { get; set; }
    }
}
