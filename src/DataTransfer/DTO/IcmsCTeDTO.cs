/*
 * ICMS input for one CT-e. Per the tests, Cst chooses which ICMS group BuildCTe fills, and an
 * IndicadorSimplesNacional of 1 adds the ICMSSN group beside it.
 */
namespace DataTransfer.DTO
{
    public class IcmsCTeDTO
    {
        public string Cst { get; set; }
        public int IndicadorSimplesNacional { get; set; }
        public decimal AliquotaIcms { get; set; }
        public decimal ValorBcIcms { get; set; }
        public decimal ValorIcms { get; set; }
        public decimal PercReducaoBcIcms { get; set; }
        public decimal ValorBcIcmsStRetido { get; set; }
        public decimal ValorIcmsStRetido { get; set; }
        public decimal AliquotaIcmsStRetido { get; set; }
        public decimal ValorCreditoIcms { get; set; }
        public decimal ValorIcmsOutraUF { get; set; }
    }
}
