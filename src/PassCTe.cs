/*
 * Holds one string, xPass, as a plain settable property.
 */
namespace DorraVo.CTe
{
    public class PassCTe
    {
        public string xPass { get; set; }
    }
}
