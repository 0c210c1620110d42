using System;
using System.Collections.Generic;

namespace DorraVo.CTe
{
    /// <summary>
    /// One NF-e (by its key) or one paper NF (by its model and values) carried by the CT-e.
    /// </summary>
    public class InfNFeCTe
    {
        public string chave { get; set; }
        public string PIN { get; set; }
        public DateTime dPrev { get; set; }
        public DateTime dEmi { get; set; }
        public string mod { get; set; }
        public int nCFOP { get; set; }
        public string nDoc { get; set; }
        public string nPed { get; set; }
        public decimal nPeso { get; set; }
        public string nRoma { get; set; }
        public string serie { get; set; }
        public decimal vBC { get; set; }
        public decimal vBCST { get; set; }
        public decimal vICMS { get; set; }
        public decimal vNF { get; set; }
        public decimal vProd { get; set; }
        public decimal vST { get; set; }
        public List<InfUnidTranspCTe> infUnidsTransp { get; set; }
    }
}
