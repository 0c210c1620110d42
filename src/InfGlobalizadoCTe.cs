/*
 * Carries a single free-text string, xObs, with no behavior attached.
 */
namespace DorraVo.CTe
{
    public class InfGlobalizadoCTe
    {
        public string xObs { get; set; }
    }
}
