/*
 * Pairs a version string with a Rodo record holding one rntrc string.
 */
namespace DorraVo.CTe
{
    public class InfModalCTe
    {
        public string versaoModal { get; set; }
        public Rodo rodo { get; set; }
    }

    public class Rodo
    {
        public string rntrc { get; set; }
    }
}
