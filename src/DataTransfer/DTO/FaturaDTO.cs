/*
 * Invoice totals: original value, discount and net value.
 */
namespace DataTransfer.DTO
{
    public class FaturaDTO
    {
        public decimal ValorOriginal { get; set; }
        public decimal ValorDoDesconto { get; set; }
        public decimal ValorLiquido { get; set; }
    }
}
