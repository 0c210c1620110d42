/*
 * Input model for one CT-e, read by CTeBuilder.BuildCTe. It holds the identification, the start
 * and end municipalities, up to five parties, service values, ICMS, IBS/CBS, cargo, carried
 * documents and billing.
 */
namespace DataTransfer.DTO
{
    public class CTeDTO
    {
        public int Id { get; set; }
        public int TipoDeTomador { get; set; }
        public IdentificacaoCTeDTO Identificacao { get; set; }
        public MunicipioDTO MunicipioInicio { get; set; }
        public MunicipioDTO MunicipioFim { get; set; }
        public PessoaDTO Tomador { get; set; }
        public PessoaDTO Remetente { get; set; }
        public PessoaDTO Expedidor { get; set; }
        public PessoaDTO Destinatario { get; set; }
        public PessoaDTO Recebedor { get; set; }
        public string InfoComplementaresContribuinte { get; set; }
        public string InfoAdicionaisFisco { get; set; }
        public ValoresDaPrestacaoDeServicoDTO ValoresDaPrestacaoDeServico { get; set; }
        public IcmsCTeDTO Icms { get; set; }
        /// <summary>
        /// Raw JSON text of the IBS/CBS calculator's result; when it is null, the tests expect the
        /// IBSCBS group and vTotDFe to stay null.
        /// </summary>
        public string IbsCbsIs { get; set; }
        public CargaDTO Carga { get; set; }
        public DocumentosDTO Documentos { get; set; }
        public CobrancaDTO Cobranca { get; set; }
    }
}
