/*
 * One NF-e, referenced by its access key, with a SUFRAMA PIN, an expected delivery date and
 * transport units.
 */
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class NFeDTO
    {
        public string ChaveDeAcesso { get; set; }
        public string PinSuframa { get; set; }
        public DateTime DataPrevistaDeEntrega { get; set; }
        public List<UnidadeDeTransporteDTO> UnidadesDeTransporte { get; set; } = new List<UnidadeDeTransporteDTO>();
    }
}
