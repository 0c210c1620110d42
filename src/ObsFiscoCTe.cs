/*
 * Pairs two strings, xCampo and xTexto, like ObsContCTe but separate.
 */
namespace DorraVo.CTe
{
    public class ObsFiscoCTe
    {
        public string xCampo { get; set; }
        public string xTexto { get; set; }
    }
}
