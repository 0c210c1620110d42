/*
 * Pairs two strings, xCampo and xTexto, the same shape as ObsFiscoCTe.
 */
namespace DorraVo.CTe
{
    public class ObsContCTe
    {
        public string xCampo { get; set; }
        public string xTexto { get; set; }
    }
}
