/*
 * One cargo measure; per the tests, unit code 1 becomes cUnid "01".
 */
namespace DataTransfer.DTO
{
    public class QuantidadeDaCargaDTO
    {
        public int CodigoDaUnidadeDeMedida { get; set; }
        public decimal Quantidade { get; set; }
        public decimal ValorAverbado { get; set; }
        public string TipoDaMedida { get; set; }
    }
}
