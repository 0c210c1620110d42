/*
 * Links to a single InfCTeMultimodalCTe record through one settable property.
 */
namespace DorraVo.CTe
{
    public class InfServVincCTe
    {
        public InfCTeMultimodalCTe infCTeMultimodal { get; set; }
    }
}
