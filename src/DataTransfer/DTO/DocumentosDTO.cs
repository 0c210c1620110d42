/*
 * Carried NF-e references and paper NFs; both lists start empty.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class DocumentosDTO
    {
        public List<NFeDTO> NFes { get; set; } = new List<NFeDTO>();
        public List<NFDTO> NFs { get; set; } = new List<NFDTO>();
    }
}
