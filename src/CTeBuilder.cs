/*
 * Maps a CT-e transfer object into an ACBrLib CTe object for layout version 4.00. The inputs are
 * the issuing company, its state registration and a semicolon-separated list of authorized
 * CNPJs/CPFs. BuildCTe fills the blocks in a fixed sequence: identification, complement, issuer,
 * parties, service values, taxes, cargo/modal/documents/billing, then authorized readers. It
 * returns the object without sending or saving it. Optional parties are left null when their DTO
 * is null, and repeated groups are built by local functions that capture cteDTO and
 * cnpjsCpfsAutorizados and return null instead of an empty list. The ICMS group that gets filled
 * is chosen by comparing cteDTO.Icms.Cst against the CstIcmsCTeVO codes.
 */
using System.Collections.Generic;
using System.Linq;
using ACBrLib.Core.CTe;
using ACBrLib.Core.DFe;
using DataTransfer.DTO;
using DorraVo.Enum;
using GRIbsCbs.CalculadoraIbsCbs;
using Infra.TypeExtension;

namespace DorraVo.CTe
{
    /// <summary>
    /// Declares no fields, so one instance can serve any number of calls; every BuildCTe call
    /// creates a new object graph and shares nothing between calls.
    /// </summary>
    public class CTeBuilder
    {
        /// <summary>
        /// Precondition: cteDTO.Identificacao, MunicipioInicio, MunicipioFim, Remetente,
        /// Destinatario, ValoresDaPrestacaoDeServico, Icms, Carga, Documentos and Cobranca are all
        /// dereferenced without null checks, as are empresa and inscricaoEstadual with its Endereco
        /// and Municipio. Only Tomador, Expedidor, Recebedor, IbsCbsIs and
        /// Identificacao.InfoSubstituicao may be null.
        /// </summary>
        public ACBrLib.Core.CTe.CTe BuildCTe(EmpresaDTO empresa, InscricaoEstadualDTO inscricaoEstadual, CTeDTO cteDTO, string cnpjsCpfsAutorizados)
        {
            // The version string set here matches the versaoModal given to infModal further down;
            // change both together.
            var ctev4_00 = new ACBrLib.Core.CTe.CTe
            {
                InfCTe = new InfCTe { Versao = "4.00" }
            };

            // tpEmis is normal only when FormaDeEmissao is exactly 1, so 0 or 2 both give
            // teContingencia. tpAmb is production only for the exact string "Produção", so
            // "Producao" without the accent or any other casing gives homologation. tpImp, tpCte,
            // modal, tpServ and indIEToma are direct casts, so each DTO integer must already equal
            // the ACBrLib enum value. toma3 always gets TipoDeTomador, and toma4 repeats it in its
            // toma field whenever a Tomador is present.
            ctev4_00.Identificacao = new IdentificacaoCTe
            {
                cUF = cteDTO.Identificacao.CodigoDaUFEmitente.ToString(),
                cCT = cteDTO.Identificacao.CodigoDoCTe.ToInt(),
                CFOP = cteDTO.Identificacao.IdCfop,
                NatOp = cteDTO.Identificacao.DescricaoDaNaturezaDaOperacao,
                mod = cteDTO.Identificacao.ModeloDoDocumento,
                serie = cteDTO.Identificacao.SerieDoCTe.ToInt(),
                nCT = cteDTO.Identificacao.NumeroDoCTe.ToInt(),
                dhEmi = cteDTO.Identificacao.DataDeEmissao,
                tpImp = (TipoDACTE)cteDTO.Identificacao.FormatoDeImpressao,
                tpEmis = cteDTO.Identificacao.FormaDeEmissao == 1 ? TipoEmissao.teNormal : TipoEmissao.teContingencia,
                tpAmb = cteDTO.Identificacao.Ambiente == "Produção" ? TipoAmbiente.taProducao : TipoAmbiente.taHomologacao,
                tpCte = (TipoCTe) cteDTO.Identificacao.TipoDeCTe,
                ProcEmi = ProcessoEmissao.peAplicativoContribuinte,
                verProc = cteDTO.Identificacao.VersaoDoProcessoDeEmissao,
                indGlobalizado = cteDTO.Identificacao.IsGlobalizado ? 1 : 0,
                cMunEnv = cteDTO.Identificacao.CodigoDoMunicipioEnvio.ToInt(),
                xMunEnv = cteDTO.Identificacao.NomeDoMunicipioEnvio.Truncate(60),
                UFEnv = cteDTO.Identificacao.SiglaDaUFEnvio,
                modal = (ModalCTe)cteDTO.Identificacao.Modal,
                tpServ = (TipoServicoCTe)cteDTO.Identificacao.TipoDeServico,
                cMunIni = cteDTO.MunicipioInicio.CodigoIbge.ToInt(),
                xMunIni = cteDTO.MunicipioInicio.Nome.Truncate(60),
                UFIni = cteDTO.MunicipioInicio.UnidadeDaFederacao.Sigla,
                cMunFim = cteDTO.MunicipioFim.CodigoIbge.ToInt(),
                xMunFim = cteDTO.MunicipioFim.Nome.Truncate(60),
                UFFim = cteDTO.MunicipioFim.UnidadeDaFederacao.Sigla,
                retira = cteDTO.Identificacao.IsRetira ? 1 : 0,
                xDetRetira = cteDTO.Identificacao.DetalhesRetirada,
                indIEToma = (IndicadorTomadorCTe) cteDTO.Identificacao.IndicadorIcmsTomador,
                toma3 = cteDTO.TipoDeTomador,
                toma4 = cteDTO.Tomador == null ? null : new TomadorCTe
                {
                    toma = cteDTO.TipoDeTomador,
                    CNPJCPF = (cteDTO.Tomador.Cnpj.IsNullOrWhiteSpace() ? cteDTO.Tomador.Cpf : cteDTO.Tomador.Cnpj).DesformataCnpjCpf(),
                    IE = cteDTO.Tomador.InscricaoEstadual,
                    xNome = cteDTO.Tomador.Nome,
                    xFant = cteDTO.Tomador.NomeFantasia,
                    fone = cteDTO.Tomador.Telefone.RemoveNonNumericChars(),
                    enderToma = new EnderecoTomadorCTe
                    {
                        xLgr = cteDTO.Tomador.Endereco.Logradouro,
                        nro = cteDTO.Tomador.Endereco.Numero,
                        xCpl = cteDTO.Tomador.Endereco.Complemento,
                        xBairro = cteDTO.Tomador.Endereco.Bairro,
                        cMun = cteDTO.Tomador.Endereco.Municipio.CodigoIbge.ToInt(),
                        xMun = cteDTO.Tomador.Endereco.Municipio.Nome,
                        CEP = cteDTO.Tomador.Endereco.Cep.RemoveNonNumericChars().ToInt(),
                        UF = cteDTO.Tomador.Endereco.Municipio.UnidadeDaFederacao.Sigla,
                        cPais = cteDTO.Tomador.Endereco.Municipio.UnidadeDaFederacao.Pais.CodigoRfb.ToInt(),
                        xPais = cteDTO.Tomador.Endereco.Municipio.UnidadeDaFederacao.Pais.Nome,
                    },
                }
            };

            // Only the contributor's free-text observations go into the complement block; the
            // tax-authority text goes to infAdFisco in the tax block instead.
            ctev4_00.Complemento = new ComplementoCTe
            {
                xObs = cteDTO.InfoComplementaresContribuinte
            };

            // Names, phone and CRT come from empresa, while IE and the address come from the given
            // state registration, so the same company can issue under different registrations. IE
            // is reduced by RemoveNonNumericChars before ToLong, so a formatted number becomes a
            // plain integer. IEST is always 0.
            ctev4_00.Emitente = new EmitenteCTe
            {
                CNPJ = empresa.CnpjCpf.DesformataCnpjCpf(),
                IE = inscricaoEstadual.Numero.RemoveNonNumericChars().ToLong(),
                IEST = 0,
                xNome = empresa.RazaoSocial,
                xFant = empresa.Nome,
                enderEmit = new EnderEmitCTe
                {
                    xLgr = inscricaoEstadual.Endereco.Logradouro,
                    nro = inscricaoEstadual.Endereco.Numero,
                    xCpl = inscricaoEstadual.Endereco.Complemento,
                    xBairro = inscricaoEstadual.Endereco.Bairro,
                    cMun = inscricaoEstadual.Endereco.Municipio.CodigoIbge.ToInt(),
                    xMun = inscricaoEstadual.Endereco.Municipio.Nome,
                    CEP = inscricaoEstadual.Endereco.Cep.RemoveNonNumericChars().ToInt(),
                    UF = inscricaoEstadual.Endereco.Municipio.UnidadeDaFederacao.Sigla,
                    fone = empresa.Telefone.RemoveNonNumericChars()
                },
                CRT = empresa.CodigoRegimeTributario.ToString()
            };

            // The sender is always built. Like every party here, its CNPJCPF takes Cnpj unless
            // that is blank by IsNullOrWhiteSpace, and takes Cpf otherwise; the result then goes
            // through DesformataCnpjCpf.
            ctev4_00.Remetente = new RemetenteCTe
            {
                CNPJCPF = (cteDTO.Remetente.Cnpj.IsNullOrWhiteSpace() ? cteDTO.Remetente.Cpf : cteDTO.Remetente.Cnpj).DesformataCnpjCpf(),
                IE = cteDTO.Remetente.InscricaoEstadual,
                xNome = cteDTO.Remetente.Nome,
                xFant = cteDTO.Remetente.NomeFantasia,
                fone = cteDTO.Remetente.Telefone.RemoveNonNumericChars(),
                enderReme = new EnderRemeCTe
                {
                    xLgr = cteDTO.Remetente.Endereco.Logradouro,
                    nro = cteDTO.Remetente.Endereco.Numero,
                    xCpl = cteDTO.Remetente.Endereco.Complemento,
                    xBairro = cteDTO.Remetente.Endereco.Bairro,
                    cMun = cteDTO.Remetente.Endereco.Municipio.CodigoIbge.ToInt(),
                    xMun = cteDTO.Remetente.Endereco.Municipio.Nome,
                    CEP = cteDTO.Remetente.Endereco.Cep.RemoveNonNumericChars().ToInt(),
                    UF = cteDTO.Remetente.Endereco.Municipio.UnidadeDaFederacao.Sigla,
                    cPais = cteDTO.Remetente.Endereco.Municipio.UnidadeDaFederacao.Pais.CodigoRfb.ToInt(),
                    xPais = cteDTO.Remetente.Endereco.Municipio.UnidadeDaFederacao.Pais.Nome
                }
            };


            // The shipper block is null when the DTO has no Expedidor. Unlike the sender, it
            // carries email but not a trade name.
            ctev4_00.Expedidor = cteDTO.Expedidor == null ? null : new ExpedidorCTe
            {
                CNPJCPF = (cteDTO.Expedidor.Cnpj.IsNullOrWhiteSpace() ? cteDTO.Expedidor.Cpf : cteDTO.Expedidor.Cnpj).DesformataCnpjCpf(),
                IE = cteDTO.Expedidor.InscricaoEstadual,
                email = cteDTO.Expedidor.Email,
                fone = cteDTO.Expedidor.Telefone.RemoveNonNumericChars(),
                xNome = cteDTO.Expedidor.Nome,
                enderExped =
                {
                    new EnderExpedCTe
                        {
                            // enderExped has no "new" before its braces, so this is a collection
                            // initializer: the address is passed to Add on the collection the
                            // ExpedidorCTe instance already exposes, and no new collection is
                            // assigned.
                            xLgr = cteDTO.Expedidor.Endereco.Logradouro,
                            nro = cteDTO.Expedidor.Endereco.Numero,
                            xCpl = cteDTO.Expedidor.Endereco.Complemento,
                            xBairro = cteDTO.Expedidor.Endereco.Bairro,
                            cMun = cteDTO.Expedidor.Endereco.Municipio.CodigoIbge.ToInt(),
                            xMun = cteDTO.Expedidor.Endereco.Municipio.Nome,
                            CEP = cteDTO.Expedidor.Endereco.Cep.RemoveNonNumericChars().ToInt(),
                            UF = cteDTO.Expedidor.Endereco.Municipio.UnidadeDaFederacao.Sigla,
                            cPais = cteDTO.Expedidor.Endereco.Municipio.UnidadeDaFederacao.Pais.CodigoRfb.ToInt(),
                            xPais = cteDTO.Expedidor.Endereco.Municipio.UnidadeDaFederacao.Pais.Nome,
                        }
                }
            };

            // The recipient is always built and, unlike the sender, carries the Suframa
            // registration in ISUF but no trade name.
            ctev4_00.Destinatario = new DestinatarioCTe
            {
                CNPJCPF = (cteDTO.Destinatario.Cnpj.IsNullOrWhiteSpace() ? cteDTO.Destinatario.Cpf : cteDTO.Destinatario.Cnpj).DesformataCnpjCpf(),
                IE = cteDTO.Destinatario.InscricaoEstadual,
                ISUF = cteDTO.Destinatario.InscricaoSuframa,
                xNome = cteDTO.Destinatario.Nome,
                fone = cteDTO.Destinatario.Telefone.RemoveNonNumericChars(),
                enderDest = new EnderDestCTe
                {
                    xLgr = cteDTO.Destinatario.Endereco.Logradouro,
                    nro = cteDTO.Destinatario.Endereco.Numero,
                    xCpl = cteDTO.Destinatario.Endereco.Complemento,
                    xBairro = cteDTO.Destinatario.Endereco.Bairro,
                    cMun = cteDTO.Destinatario.Endereco.Municipio.CodigoIbge.ToInt(),
                    xMun = cteDTO.Destinatario.Endereco.Municipio.Nome,
                    CEP = cteDTO.Destinatario.Endereco.Cep.RemoveNonNumericChars().ToInt(),
                    UF = cteDTO.Destinatario.Endereco.Municipio.UnidadeDaFederacao.Sigla,
                    cPais = cteDTO.Destinatario.Endereco.Municipio.UnidadeDaFederacao.Pais.CodigoRfb.ToInt(),
                    xPais = cteDTO.Destinatario.Endereco.Municipio.UnidadeDaFederacao.Pais.Nome,
                }
            };

            // Same shape as the shipper block: null when Recebedor is absent, email instead of a
            // trade name.
            ctev4_00.Recebedor = cteDTO.Recebedor == null ? null : new RecebedorCTe
            {
                CNPJCPF = (cteDTO.Recebedor.Cnpj.IsNullOrWhiteSpace() ? cteDTO.Recebedor.Cpf : cteDTO.Recebedor.Cnpj).DesformataCnpjCpf(),
                IE = cteDTO.Recebedor.InscricaoEstadual,
                email = cteDTO.Recebedor.Email,
                fone = cteDTO.Recebedor.Telefone.RemoveNonNumericChars(),
                xNome = cteDTO.Recebedor.Nome,
                enderReceb =
                {
                    new EnderRecebCTe
                        {
                            // The address is added to the collection that enderReceb already
                            // holds, because this is a collection initializer rather than an
                            // assignment.
                            xLgr = cteDTO.Recebedor.Endereco.Logradouro,
                            nro = cteDTO.Recebedor.Endereco.Numero,
                            xCpl = cteDTO.Recebedor.Endereco.Complemento,
                            xBairro = cteDTO.Recebedor.Endereco.Bairro,
                            cMun = cteDTO.Recebedor.Endereco.Municipio.CodigoIbge.ToInt(),
                            xMun = cteDTO.Recebedor.Endereco.Municipio.Nome,
                            CEP = cteDTO.Recebedor.Endereco.Cep.RemoveNonNumericChars().ToInt(),
                            UF = cteDTO.Recebedor.Endereco.Municipio.UnidadeDaFederacao.Sigla,
                            cPais = cteDTO.Recebedor.Endereco.Municipio.UnidadeDaFederacao.Pais.CodigoRfb.ToInt(),
                            xPais = cteDTO.Recebedor.Endereco.Municipio.UnidadeDaFederacao.Pais.Nome,
                        }
                }
            };

            // The total service value and the value to receive are copied as given; nothing here
            // checks them against the sum of the components.
            ctev4_00.ValoresPrestacaoServico = new ValoresPrestacaoServicoCTe
            {
                vTPrest = cteDTO.ValoresDaPrestacaoDeServico.ValorTotalPrestacaoServico,
                vRec = cteDTO.ValoresDaPrestacaoDeServico.ValorAReceber,
                Componentes = buildComponentes()
            };
            // A local function declared mid-method; C# lets the initializer above call it before
            // its declaration.
            List<ComponenteValorPrestacaoCTe> buildComponentes()
            {
                // An empty component list gives null rather than an empty list, so the components
                // element is omitted. A null Componentes would make Any throw.
                if (!cteDTO.ValoresDaPrestacaoDeServico.Componentes.Any()) return null;

                var componentes = new List<ComponenteValorPrestacaoCTe>();

                foreach (var componente in cteDTO.ValoresDaPrestacaoDeServico.Componentes)
                {
                    // Each component keeps its own order, name and value; two components with the
                    // same name are both kept.
                    var aux = new ComponenteValorPrestacaoCTe
                    {
                        vComp = componente.Valor,
                        xNome = componente.Nome
                    };
                    componentes.Add(aux);
                }

                return componentes;
            }

            //Informações de impostos
            var informacoesImpostosCtev4_00 = new InformacoesRelativasImpostosCTe();
            // ICMS00 is filled only when the CST equals TributadaIntegralmente00, with rate, base
            // and tax amount copied straight from the DTO and not recomputed.
            informacoesImpostosCtev4_00.ICMS00 = cteDTO.Icms.Cst != Constants.VO.CstIcmsCTeVO.TributadaIntegralmente00.Codigo ? null : new ICMSCTe
            {
                cst = cteDTO.Icms.Cst,
                pICMS = cteDTO.Icms.AliquotaIcms,
                vBC = cteDTO.Icms.ValorBcIcms,
                vICMS = cteDTO.Icms.ValorIcms,
            };

            // ICMS20 adds the base-reduction percentage to the ICMS00 fields; the base and tax in
            // the DTO are expected to already reflect that reduction.
            informacoesImpostosCtev4_00.ICMS20 = cteDTO.Icms.Cst != Constants.VO.CstIcmsCTeVO.BaseReduzida20.Codigo ? null : new ICMSCTe
            {
                cst = cteDTO.Icms.Cst,
                pICMS = cteDTO.Icms.AliquotaIcms,
                vBC = cteDTO.Icms.ValorBcIcms,
                vICMS = cteDTO.Icms.ValorIcms,
                pRedBC = cteDTO.Icms.PercReducaoBcIcms,
            };

            // One group covers three CSTs: Isento40, NaoTributado41 and Diferido51. Only the CST
            // is copied, because no values go with these codes. A CST matching none of the codes
            // checked in these five statements leaves ICMS00, 20, 45, 60 and 90 all null.
            informacoesImpostosCtev4_00.ICMS45 = cteDTO.Icms.Cst != Constants.VO.CstIcmsCTeVO.Isento40.Codigo
                                               && cteDTO.Icms.Cst != Constants.VO.CstIcmsCTeVO.NaoTributado41.Codigo
                                               && cteDTO.Icms.Cst != Constants.VO.CstIcmsCTeVO.Diferido51.Codigo
                    ? null : new ICMSCTe
                    {
                        cst = cteDTO.Icms.Cst
                    };

            // ICMS60 carries the retained substitution values and credit instead of a regular base
            // and tax.
            informacoesImpostosCtev4_00.ICMS60 = cteDTO.Icms.Cst != Constants.VO.CstIcmsCTeVO.SubstituicaoTributaria60.Codigo ? null : new ICMSCTe
            {
                cst = cteDTO.Icms.Cst,
                vBCSTRet = cteDTO.Icms.ValorBcIcmsStRetido,
                vICMSSTRet = cteDTO.Icms.ValorIcmsStRetido,
                pICMSSTRet = cteDTO.Icms.AliquotaIcmsStRetido,
                vCred = cteDTO.Icms.ValorCreditoIcms,
            };

            // ICMS90 combines base reduction, base, rate, tax and credit in one group.
            informacoesImpostosCtev4_00.ICMS90 = cteDTO.Icms.Cst != Constants.VO.CstIcmsCTeVO.Outros90.Codigo ? null : new ICMSCTe
            {
                cst = cteDTO.Icms.Cst,
                pRedBC = cteDTO.Icms.PercReducaoBcIcms,
                vBC = cteDTO.Icms.ValorBcIcms,
                pICMS = cteDTO.Icms.AliquotaIcms,
                vICMS = cteDTO.Icms.ValorIcms,
                vCred = cteDTO.Icms.ValorCreditoIcms,
            };
            // This group depends on the Simples Nacional indicator, not on the CST. When the
            // indicator is 1 it is set alongside whichever CST group above matched. Its CST is
            // always "90".
            informacoesImpostosCtev4_00.ICMSSN = cteDTO.Icms.IndicadorSimplesNacional != 1 ? null : new ICMSCTe
            {
                cst = Constants.VO.CstIcmsCTeVO.Outros90.Codigo,
                indSN = cteDTO.Icms.IndicadorSimplesNacional,
            };
            // Tax-authority text goes here; the contributor's text went to the complement block.
            informacoesImpostosCtev4_00.infAdFisco = cteDTO.InfoAdicionaisFisco;
            // The total is the sum of three ICMS values, whatever the CST. For example, ValorIcms
            // 100, ValorIcmsStRetido 20 and ValorIcmsOutraUF 0 give 120.
            informacoesImpostosCtev4_00.vTotTrib = cteDTO.Icms.ValorIcms + cteDTO.Icms.ValorIcmsStRetido + cteDTO.Icms.ValorIcmsOutraUF;

            // The total document value is set only when IBS/CBS data exists, and it then equals
            // the total service value; otherwise it is null.
            informacoesImpostosCtev4_00.vTotDFe = cteDTO.IbsCbsIs != null ? cteDTO.ValoresDaPrestacaoDeServico.ValorTotalPrestacaoServico : null;
            // The IBS/CBS result is mapped by ResultadoCalculoMapper, and the IBSCBS group of the
            // first entry in objetos is taken. The null-conditional operators give null when the
            // mapper returns null or that entry or its tribCalc is null.
            informacoesImpostosCtev4_00.IBSCBS = cteDTO.IbsCbsIs == null ? null : new ResultadoCalculoMapper().Map(cteDTO.IbsCbsIs)?.objetos[0]?.tribCalc?.IBSCBS;



            // The tax block is built in a local variable and attached only once all of its groups
            // are set.
            ctev4_00.InformacoesRelativasImpostos = informacoesImpostosCtev4_00;

            // This block holds cargo, modal, related documents, billing and substitution data. The
            // modal is always road (rodo), taking only the company's Rntrc, whatever value
            // Identificacao.Modal had. The invoice number nFat is the CT-e Id as text. infCTeSub
            // is null unless InfoSubstituicao exists, and indAlteraToma becomes 1 or 0.
            ctev4_00.GrupoInformacoesNormalSubstituto = new GrupoInformacoesNormalSubstitutoCTe
            {
                infCarga = new InfCargaCTe
                {
                    vCarga = cteDTO.Carga.ValorTotal,
                    proPred = cteDTO.Carga.ProdutoPredominante,
                    xOutCat = cteDTO.Carga.OutrasCaracteristicas,
                    vCargaAverb = cteDTO.Carga.ValorTotalAverbacao,
                    infQ = buildQuantidades()
                },

                
                infModal = new InfModalCTe
                {
                    versaoModal = "4.00",
                    rodo = new Rodo
                    {
                        rntrc = empresa.Rntrc,    
                    }
                },

                infDoc = new InfDocCTe
                {
                    infNFes = buildInfNFes(),
                    infNFs = buildInfNFs(),
                    
                },

                cobr = new CobrCTe
                {
                    fat = new FatCTe
                    {
                        nFat = cteDTO.Id.ToString(),
                        vOrig = cteDTO.Cobranca.Fatura.ValorOriginal,
                        vDesc = cteDTO.Cobranca.Fatura.ValorDoDesconto,
                        vLiq = cteDTO.Cobranca.Fatura.ValorLiquido,
                    },
                    duplicatas = buildDuplicatas(),
                },
                
                infCTeSub = cteDTO.Identificacao.InfoSubstituicao == null ? null : new InfCteSubCTe
                {
                    chCte = cteDTO.Identificacao.InfoSubstituicao.ChaveDeAcessoDoCTeSubstituido,
                    indAlteraToma = cteDTO.Identificacao.InfoSubstituicao.IsAlteracaoDeTomador ? 1 : 0,
                },
                
            };

            // Authorized readers come only from the cnpjsCpfsAutorizados argument, not from the
            // DTO.
            ctev4_00.AutXML = buildAutXml();

            // The local functions declared below stay callable from earlier in the method, so
            // returning here is safe.
            return ctev4_00;

            // Builds the cargo quantity list; an empty Quantidades gives null, so the infQ element
            // is omitted.
            List<InfQCTe> buildQuantidades()
            {
                if (!cteDTO.Carga.Quantidades.Any()) return null;
                
                var quantidades = new List<InfQCTe>();

                foreach (var quantidade in cteDTO.Carga.Quantidades)
                {
                    // cUnid is formatted with at least two digits, so unit code 1 becomes "01" and
                    // 12 stays "12".
                    var aux = new InfQCTe
                    {
                        cUnid = quantidade.CodigoDaUnidadeDeMedida.ToString("00"),
                        qCarga = quantidade.Quantidade,
                        tpMed = quantidade.TipoDaMedida,
                        vCargaAverb = quantidade.ValorAverbado,
                    };
                    quantidades.Add(aux);
                }

                return quantidades;
            }

            // Builds one entry per electronic invoice from its access key, expected delivery date
            // and Suframa PIN; an empty NFes list gives null.
            List<InfNFeCTe> buildInfNFes()
            {
                if (!cteDTO.Documentos.NFes.Any()) return null;

                var nfes = new List<InfNFeCTe>();

                foreach (var nfedto in cteDTO.Documentos.NFes)
                {
                    var nfe = new InfNFeCTe
                    {
                        chave = nfedto.ChaveDeAcesso,
                        dPrev = nfedto.DataPrevistaDeEntrega,
                        PIN = nfedto.PinSuframa,
                        infUnidsTransp = new List<InfUnidTranspCTe>(),
                    };
                    // The entry is added before its transport units are filled in. This works
                    // because the list holds the same object, which the inner loop keeps changing.
                    nfes.Add(nfe);
                    
                    // Each transport unit is cast directly to TipoUnidTranspCTe, so the DTO's Tipo
                    // must match the enum value. An invoice with no units keeps an empty list, not
                    // null.
                    foreach (var unidadeDto in nfedto.UnidadesDeTransporte)
                    {
                        var unidXml = new InfUnidTranspCTe
                        {
                            idUnidTransp = unidadeDto.Identificacao,
                            tpUnidTransp = (TipoUnidTranspCTe)unidadeDto.Tipo,
                        };
                        nfe.infUnidsTransp.Add(unidXml);
                    }
                }

                return nfes;
            }
            // Builds entries for paper invoices, which have no access key, so their identity comes
            // from model, series, number and dates. An empty NFs list gives null.
            List<InfNFeCTe> buildInfNFs()
            {
                if (!cteDTO.Documentos.NFs.Any()) return null;

                var infNfs = new List<InfNFeCTe>();
                foreach (var nfDto in cteDTO.Documentos.NFs)
                {
                    // mod is formatted with at least two digits, so model 1 becomes "01". The CFOP
                    // text is converted with ToInt. Values, weight and the order and packing-list
                    // numbers are copied without checks.
                    var nf = new InfNFeCTe
                    {
                        dPrev = nfDto.DataPrevistaDeEntrega,
                        PIN = nfDto.PinSuframa,
                        dEmi = nfDto.DataDeEmissao,
                        mod = nfDto.ModeloDaNF.ToString("00"),
                        nCFOP = nfDto.CfopPredominante.ToInt(),
                        nDoc = nfDto.Numero,
                        nPed = nfDto.NumeroDoPedido,
                        nPeso = nfDto.PesoTotalEmKg,
                        nRoma = nfDto.NumeroDoRomaneio,
                        serie = nfDto.Serie,
                        vBC = nfDto.ValorBcIcms,
                        vBCST = nfDto.ValorBcIcmsSt,
                        vICMS = nfDto.ValorIcms,
                        vNF = nfDto.ValorTotalDaNota,
                        vProd = nfDto.ValorTotalDosProdutos,
                        vST = nfDto.ValorIcmsSt,
                        infUnidsTransp = new List<InfUnidTranspCTe>(),
                    };
                    // As with the electronic invoices, the entry is listed first and its transport
                    // units are added afterwards through the same reference.
                    infNfs.Add(nf);

                    foreach (var unidadeDto in nfDto.UnidadesDeTransporte)
                    {
                        var unidXml = new InfUnidTranspCTe
                        {
                            idUnidTransp = unidadeDto.Identificacao,
                            tpUnidTransp = (TipoUnidTranspCTe)unidadeDto.Tipo,
                        };
                        nf.infUnidsTransp.Add(unidXml);
                    }
                }

                return infNfs;
            }

            // Builds the installments of the bill; an empty Duplicatas list gives null, while the
            // invoice in fat is always present.
            List<DupCTe> buildDuplicatas()
            {
                if (!cteDTO.Cobranca.Duplicatas.Any()) return null;

                var duplicatas = new List<DupCTe>();
                foreach (var duplicataDto in cteDTO.Cobranca.Duplicatas)
                {
                    // The installment number is the receivable's Id as text, so the same Id would
                    // give two installments the same number.
                    var duplicata = new DupCTe
                    {
                        dVenc = duplicataDto.DataDeVencimento,
                        nDup = duplicataDto.IdContaAReceber.ToString(),
                        vDup = duplicataDto.Valor
                    };
                    duplicatas.Add(duplicata);
                }
                return duplicatas;
            }

            // Turns the semicolon-separated argument into authorized-reader entries; a null, empty
            // or whitespace-only argument gives null.
            List<AutXML> buildAutXml()
            {
                if (string.IsNullOrWhiteSpace(cnpjsCpfsAutorizados)) return null;

                var autorizados = new List<AutXML>();
                // RemoveEmptyEntries drops empty pieces, so "A;;B;" gives only "A" and "B". A
                // piece holding only spaces is not empty, so it is kept.
                var autorizadosAsString = cnpjsCpfsAutorizados.Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
                foreach (var autorizadoString in autorizadosAsString)
                {
                    // Each piece goes through DesformataCnpjCpf as is; it is not trimmed or
                    // checked for length, and repeated values are kept.
                    var autorizado = new AutXML
                    {
                        CNPJCPF = autorizadoString.DesformataCnpjCpf()
                    };
                    autorizados.Add(autorizado);
                }

                return autorizados;
            }
        }

    }
}
