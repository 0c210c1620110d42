/*
 * Billing input: one invoice and its instalments, with the instalment list starting empty.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class CobrancaDTO
    {
        public FaturaDTO Fatura { get; set; }
        public List<DuplicataDTO> Duplicatas { get; set; } = new List<DuplicataDTO>();
    }
}
