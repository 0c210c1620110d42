/*
 * Holds a TipoDocCTe type, two text fields, two dates, a decimal and two unit records.
 */
using System;
using DorraVo.Enum;

namespace DorraVo.CTe
{
    public class InfOutrosCTe
    {
        public TipoDocCTe tpDoc { get; set; }
        public string descOutros { get; set; }
        public string nDoc { get; set; }
        /// <summary>
        /// Unset dates stay DateTime.MinValue, since DateTime cannot be null.
        /// </summary>
        public DateTime dEmi { get; set; }
        public decimal vDocFisc { get; set; }
        public DateTime dPrev { get; set; }
        public InfUnidCargaCTe InfUnidCarga { get; set; }
        public InfUnidTranspCTe InfUnidTransp { get; set; }
    }
}
