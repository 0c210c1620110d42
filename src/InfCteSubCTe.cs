using System;

namespace DorraVo.CTe
{
    /// <summary>
    /// Substitution data; chCte is a string while refCteAnu is a long.
    /// </summary>
    public class InfCteSubCTe
    {
        public String chCte { get; set; }
        public long refCteAnu { get; set; }
        public TomaICMSCTe tomaICMS { get; set; }
        public int indAlteraToma { get; set; }

    }
}
