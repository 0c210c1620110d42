/*
 * Identification fields, mostly codes and strings that BuildCTe converts. Per the tests,
 * NumeroDoCTe "1001" becomes the int 1001 and an unset CodigoDoCTe gives cCT 0. The sending
 * municipality name is cut to 60 characters, and Ambiente "Produção" selects taProducao.
 */
using System;

namespace DataTransfer.DTO
{
    public class IdentificacaoCTeDTO
    {
        public int CodigoDaUFEmitente { get; set; }
        public int IdCfop { get; set; }
        public int ModeloDoDocumento { get; set; }
        public int FormatoDeImpressao { get; set; }
        public int FormaDeEmissao { get; set; }
        public int TipoDeCTe { get; set; }
        public int Modal { get; set; }
        public int TipoDeServico { get; set; }
        public int IndicadorIcmsTomador { get; set; }
        public string CodigoDoCTe { get; set; }
        public string SerieDoCTe { get; set; }
        public string NumeroDoCTe { get; set; }
        public string CodigoDoMunicipioEnvio { get; set; }
        public string NomeDoMunicipioEnvio { get; set; }
        public string SiglaDaUFEnvio { get; set; }
        public string DescricaoDaNaturezaDaOperacao { get; set; }
        public string VersaoDoProcessoDeEmissao { get; set; }
        public string DetalhesRetirada { get; set; }
        public string Ambiente { get; set; }
        public DateTime DataDeEmissao { get; set; }
        public bool IsGlobalizado { get; set; }
        public bool IsRetira { get; set; }
        /// <summary>
        /// When this is null, the tests expect infCTeSub to stay null; when it is set, infCTeSub is
        /// filled.
        /// </summary>
        public InfoSubstituicaoDTO InfoSubstituicao { get; set; }
    }
}
