/*
 * Service total, amount to receive and price components; per the tests, an empty component list
 * gives a null Componentes.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class ValoresDaPrestacaoDeServicoDTO
    {
        public decimal ValorTotalPrestacaoServico { get; set; }
        public decimal ValorAReceber { get; set; }
        public List<ComponenteDaPrestacaoDTO> Componentes { get; set; } = new List<ComponenteDaPrestacaoDTO>();
    }
}
