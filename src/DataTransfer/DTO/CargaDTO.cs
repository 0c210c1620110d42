/*
 * Cargo data: total and insured values, main product, and measured quantities, whose list starts
 * empty rather than null.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class CargaDTO
    {
        public decimal ValorTotal { get; set; }
        public decimal ValorTotalAverbacao { get; set; }
        public string ProdutoPredominante { get; set; }
        public string OutrasCaracteristicas { get; set; }
        public List<QuantidadeDaCargaDTO> Quantidades { get; set; } = new List<QuantidadeDaCargaDTO>();
    }
}
