/*
 * Groups two lists of InfNFeCTe items and one InfOutrosCTe entry.
 */
using System.Collections.Generic;

namespace DorraVo.CTe
{
    public class InfDocCTe
    {
        public List<InfNFeCTe> infNFes { get; set; }
        public List<InfNFeCTe> infNFs { get; set; }
        public InfOutrosCTe infOutros { get; set; }
    }
}
