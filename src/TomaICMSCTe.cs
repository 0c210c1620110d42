/*
 * Holds two long references and one RefNFCTe reference, all settable.
 */
namespace DorraVo.CTe
{
    public class TomaICMSCTe
    {
        public long refNFe { get; set; }
        public RefNFCTe refNF { get; set; }
        public long refCTe { get; set; }
    }
}
