/*
 * Replacement data: the replaced CT-e's key and whether the payer changes.
 */
namespace DataTransfer.DTO
{
    public class InfoSubstituicaoDTO
    {
        public string ChaveDeAcessoDoCTeSubstituido { get; set; }
        public bool IsAlteracaoDeTomador { get; set; }
    }
}
