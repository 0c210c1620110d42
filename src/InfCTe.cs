/*
 * Holds two text values, an ID and a version string.
 */
namespace DorraVo.CTe
{
    public sealed class InfCTe
    {
        public string ID { get; set; }
        public string Versao { get; set; }
    }
}
