/*
 * One paper NF carried by the CT-e: model, number, series, dates, weight, tax totals and transport
 * units. Per the tests, ModeloDaNF 1 becomes mod "01", and the CFOP text "5102" becomes the int
 * 5102.
 */
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class NFDTO
    {
        public string PinSuframa { get; set; }
        public string CfopPredominante { get; set; }
        public string Numero { get; set; }
        public string NumeroDoPedido { get; set; }
        public string NumeroDoRomaneio { get; set; }
        public string Serie { get; set; }
        public DateTime DataPrevistaDeEntrega { get; set; }
        public DateTime DataDeEmissao { get; set; }
        public int ModeloDaNF { get; set; }
        public decimal PesoTotalEmKg { get; set; }
        public decimal ValorBcIcms { get; set; }
        public decimal ValorBcIcmsSt { get; set; }
        public decimal ValorIcms { get; set; }
        public decimal ValorIcmsSt { get; set; }
        public decimal ValorTotalDaNota { get; set; }
        public decimal ValorTotalDosProdutos { get; set; }
        public List<UnidadeDeTransporteDTO> UnidadesDeTransporte { get; set; } = new List<UnidadeDeTransporteDTO>();
    }
}
