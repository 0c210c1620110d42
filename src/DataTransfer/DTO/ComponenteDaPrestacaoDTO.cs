/*
 * Name and amount of one part of the service price.
 */
namespace DataTransfer.DTO
{
    public class ComponenteDaPrestacaoDTO
    {
        public string Nome { get; set; }
        public decimal Valor { get; set; }
    }
}
