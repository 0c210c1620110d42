/*
 * Wraps one text value, UFPer, as a plain settable property.
 */
namespace DorraVo.CTe
{
    public class InfPercursoCTe
    {
        public string UFPer { get; set; }
    }
}
