/*
 * Holds one nLacre string, shaped exactly like LacreUnidadeTranspCTe.
 */
using System;

namespace DorraVo.CTe
{
    public class LacreUnidadeCargaCTe
    {
        public String nLacre { get; set; }
    }
}
