using System;

namespace DorraVo.CTe
{
    /// <summary>
    /// Substitution data; chCte and refCteAnu are 44-digit access keys, held as strings.
    /// </summary>
    public class InfCteSubCTe
    {
        public String chCte { get; set; }
        public String refCteAnu { get; set; }
        public TomaICMSCTe tomaICMS { get; set; }
        public int indAlteraToma { get; set; }

    }
}
