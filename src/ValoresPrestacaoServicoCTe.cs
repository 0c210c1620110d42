/*
 * Holds two decimal amounts plus a list of ComponenteValorPrestacaoCTe entries, and the list
 * starts null.
 */
using System.Collections.Generic;

namespace DorraVo.CTe
{
    public class ValoresPrestacaoServicoCTe
    {
        public decimal vTPrest { get; set; }
        public decimal vRec { get; set; }

        public List<ComponenteValorPrestacaoCTe> Componentes { get; set; }
    }
}
