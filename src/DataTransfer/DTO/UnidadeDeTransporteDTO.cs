/*
 * Transport unit id and type; Tipo 2 maps to RodoviarioReboque.
 */
namespace DataTransfer.DTO
{
    public class UnidadeDeTransporteDTO
    {
        public string Identificacao { get; set; }
        public int Tipo { get; set; }
    }
}
