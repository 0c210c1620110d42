/*
 * Holds a single string, qrCodCTe, with no validation or logic.
 */
namespace DorraVo.CTe
{
    public class InformacoesSuplementaresCTe
    {
        public string qrCodCTe { get; set; }
    }
}
