/*
 * One instalment; per the tests, its receivable id becomes the number nDup.
 */
using System;

namespace DataTransfer.DTO
{
    public class DuplicataDTO
    {
        public DateTime DataDeVencimento { get; set; }
        public int IdContaAReceber { get; set; }
        public decimal Valor { get; set; }
    }
}
