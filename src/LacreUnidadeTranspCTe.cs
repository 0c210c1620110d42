/*
 * Holds one nLacre string, matching LacreUnidadeCargaCTe field for field.
 */
using System;

namespace DorraVo.CTe
{
    public class LacreUnidadeTranspCTe
    {
        public String nLacre { get; set; }
    }
}
