// Stand-in for ACBrLib's C# CT-e model (ACBrLib.Core), which no package registry serves.
// The real library hands this object to its native library and on to the tax authority's web
// services; neither runs here and nothing in this project calls them, so this is the model alone,
// with only the members that CTeBuilder fills. Where a name resolves to the project's own
// DorraVo.CTe type, the property takes that type.
using System;
using System.Collections.Generic;
using ACBrLib.Core.DFe;
using DorraVo.CTe;
using GRIbsCbs.CalculadoraIbsCbs;

namespace ACBrLib.Core.CTe
{
    public class CTe
    {
        public InfCTe InfCTe { get; set; }
        public IdentificacaoCTe Identificacao { get; set; }
        public ComplementoCTe Complemento { get; set; }
        public EmitenteCTe Emitente { get; set; }
        public RemetenteCTe Remetente { get; set; }
        public ExpedidorCTe Expedidor { get; set; }
        public DestinatarioCTe Destinatario { get; set; }
        public RecebedorCTe Recebedor { get; set; }
        public ValoresPrestacaoServicoCTe ValoresPrestacaoServico { get; set; }
        public InformacoesRelativasImpostosCTe InformacoesRelativasImpostos { get; set; }
        public GrupoInformacoesNormalSubstitutoCTe GrupoInformacoesNormalSubstituto { get; set; }
        public List<AutXML> AutXML { get; set; }
    }

    public class IdentificacaoCTe
    {
        public string cUF { get; set; }
        public int cCT { get; set; }
        public int CFOP { get; set; }
        public string NatOp { get; set; }
        public int mod { get; set; }
        public int serie { get; set; }
        public int nCT { get; set; }
        public DateTime dhEmi { get; set; }
        public TipoDACTE tpImp { get; set; }
        public TipoEmissao tpEmis { get; set; }
        public TipoAmbiente tpAmb { get; set; }
        public TipoCTe tpCte { get; set; }
        public ProcessoEmissao ProcEmi { get; set; }
        public string verProc { get; set; }
        public int indGlobalizado { get; set; }
        public int cMunEnv { get; set; }
        public string xMunEnv { get; set; }
        public string UFEnv { get; set; }
        public ModalCTe modal { get; set; }
        public TipoServicoCTe tpServ { get; set; }
        public int cMunIni { get; set; }
        public string xMunIni { get; set; }
        public string UFIni { get; set; }
        public int cMunFim { get; set; }
        public string xMunFim { get; set; }
        public string UFFim { get; set; }
        public int retira { get; set; }
        public string xDetRetira { get; set; }
        public IndicadorTomadorCTe indIEToma { get; set; }
        public int toma3 { get; set; }
        public TomadorCTe toma4 { get; set; }
    }

    /// <summary>
    /// The fields that every party other than the issuer shares.
    /// </summary>
    public abstract class ParticipanteCTe
    {
        public string CNPJCPF { get; set; }
        public string IE { get; set; }
        public string xNome { get; set; }
        public string fone { get; set; }
    }

    public class TomadorCTe : ParticipanteCTe
    {
        public int toma { get; set; }
        public string xFant { get; set; }
        public EnderecoTomadorCTe enderToma { get; set; }
    }

    /// <summary>
    /// The fields that every address group shares.
    /// </summary>
    public abstract class EnderecoCTe
    {
        public string xLgr { get; set; }
        public string nro { get; set; }
        public string xCpl { get; set; }
        public string xBairro { get; set; }
        public int cMun { get; set; }
        public string xMun { get; set; }
        public int CEP { get; set; }
        public string UF { get; set; }
    }

    /// <summary>
    /// The address groups of the parties other than the issuer, which also carry the country.
    /// </summary>
    public abstract class EnderecoComPaisCTe : EnderecoCTe
    {
        public int cPais { get; set; }
        public string xPais { get; set; }
    }

    public class EnderecoTomadorCTe : EnderecoComPaisCTe { }

    public class EnderRemeCTe : EnderecoComPaisCTe { }

    public class EnderExpedCTe : EnderecoComPaisCTe { }

    public class EnderDestCTe : EnderecoComPaisCTe { }

    public class EnderRecebCTe : EnderecoComPaisCTe { }

    public class EnderEmitCTe : EnderecoCTe
    {
        public string fone { get; set; }
    }

    public class ComplementoCTe
    {
        public string xObs { get; set; }
    }

    public class EmitenteCTe
    {
        public string CNPJ { get; set; }
        public long IE { get; set; }
        public long IEST { get; set; }
        public string xNome { get; set; }
        public string xFant { get; set; }
        public EnderEmitCTe enderEmit { get; set; }
        public string CRT { get; set; }
    }

    public class RemetenteCTe : ParticipanteCTe
    {
        public string xFant { get; set; }
        public EnderRemeCTe enderReme { get; set; }
    }

    public class ExpedidorCTe : ParticipanteCTe
    {
        public string email { get; set; }
        public List<EnderExpedCTe> enderExped { get; } = new List<EnderExpedCTe>();
    }

    public class DestinatarioCTe : ParticipanteCTe
    {
        public string ISUF { get; set; }
        public EnderDestCTe enderDest { get; set; }
    }

    public class RecebedorCTe : ParticipanteCTe
    {
        public string email { get; set; }
        public List<EnderRecebCTe> enderReceb { get; } = new List<EnderRecebCTe>();
    }

    public class InformacoesRelativasImpostosCTe
    {
        public ICMSCTe ICMS00 { get; set; }
        public ICMSCTe ICMS20 { get; set; }
        public ICMSCTe ICMS45 { get; set; }
        public ICMSCTe ICMS60 { get; set; }
        public ICMSCTe ICMS90 { get; set; }
        public ICMSCTe ICMSSN { get; set; }
        public string infAdFisco { get; set; }
        public decimal vTotTrib { get; set; }
        public decimal? vTotDFe { get; set; }
        public IBSCBS IBSCBS { get; set; }
    }

    public class ICMSCTe
    {
        public string cst { get; set; }
        public decimal vBC { get; set; }
        public decimal pRedBC { get; set; }
        public decimal pICMS { get; set; }
        public decimal vICMS { get; set; }
        public decimal vBCSTRet { get; set; }
        public decimal vICMSSTRet { get; set; }
        public decimal pICMSSTRet { get; set; }
        public decimal vCred { get; set; }
        public int indSN { get; set; }
    }

    public class GrupoInformacoesNormalSubstitutoCTe
    {
        public InfCargaCTe infCarga { get; set; }
        public InfModalCTe infModal { get; set; }
        public InfDocCTe infDoc { get; set; }
        public CobrCTe cobr { get; set; }
        public InfCteSubCTe infCTeSub { get; set; }
    }

    public class InfCargaCTe
    {
        public decimal vCarga { get; set; }
        public string proPred { get; set; }
        public string xOutCat { get; set; }
        public decimal vCargaAverb { get; set; }
        public List<InfQCTe> infQ { get; set; }
    }

    public class InfQCTe
    {
        public string cUnid { get; set; }
        public string tpMed { get; set; }
        public decimal qCarga { get; set; }
        public decimal vCargaAverb { get; set; }
    }

    public class CobrCTe
    {
        public FatCTe fat { get; set; }
        public List<DupCTe> duplicatas { get; set; }
    }

    public class FatCTe
    {
        public string nFat { get; set; }
        public decimal vOrig { get; set; }
        public decimal vDesc { get; set; }
        public decimal vLiq { get; set; }
    }

    public class DupCTe
    {
        public string nDup { get; set; }
        public DateTime dVenc { get; set; }
        public decimal vDup { get; set; }
    }

    public class AutXML
    {
        public string CNPJCPF { get; set; }
    }

    /// <summary>
    /// These enums declare no members here, so any value of theirs can only be a cast number; in
    /// ACBrLib each of them defines named members.
    /// </summary>
    public enum TipoDACTE { }

    public enum TipoCTe { }

    public enum ModalCTe { }

    public enum TipoServicoCTe { }

    public enum IndicadorTomadorCTe { }
}

namespace ACBrLib.Core.DFe
{
    /// <summary>
    /// Only two emission types are defined here, while ACBrLib's TipoEmissao also defines further
    /// contingency modes.
    /// </summary>
    public enum TipoEmissao
    {
        teNormal,
        teContingencia
    }

    public enum TipoAmbiente
    {
        taProducao,
        taHomologacao
    }

    public enum ProcessoEmissao
    {
        peAplicativoContribuinte
    }
}
