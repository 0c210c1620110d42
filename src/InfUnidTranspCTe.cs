/*
 * One transport unit: its id and its type as a TipoUnidTranspCTe value.
 */
using DorraVo.Enum;

namespace DorraVo.CTe
{
    public class InfUnidTranspCTe
    {
        public string idUnidTransp { get; set; }
        public TipoUnidTranspCTe tpUnidTransp { get; set; }
    }
}
