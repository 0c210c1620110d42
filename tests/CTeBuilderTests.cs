/*
 * xUnit tests that pin down how CTeBuilder.BuildCTe maps the DTOs onto the ACBrLib model. Shared
 * helpers build one fixed issuer and a minimal CTeDTO whose lists are empty, and each test sets
 * only the parts it checks. One test traces many masked, truncated or converted fields, and one
 * checks that absent inputs stay null. A theory covers each ICMS CST, and two tests cover the
 * Simples Nacional group and the IBS/CBS JSON.
 */
using System;
using DataTransfer.DTO;
using DorraVo.CTe;
using DorraVo.Enum;
using Xunit;

namespace CTe.Tests
{
    public class CTeBuilderTests
    {
        /// <summary>
        /// One municipality serves as start, end, sending city and every party's city, so the CEP
        /// and country checks can use a single expected value.
        /// </summary>
        private static readonly MunicipioDTO Municipio = new MunicipioDTO
        {
            CodigoIbge = "3550308",
            Nome = "São Paulo",
            UnidadeDaFederacao = new UnidadeDaFederacaoDTO { Sigla = "SP", Pais = new PaisDTO { CodigoRfb = "1058", Nome = "Brasil" } }
        };

        /// <summary>
        /// Every party gets the masked CEP "01001-000", which the mapping test expects as the int
        /// 1001000 on all five party addresses. The CNPJ text goes into the name, so the parties
        /// differ.
        /// </summary>
        private static PessoaDTO Pessoa(string cnpj, string cpf = null) => new PessoaDTO
        {
            Cnpj = cnpj,
            Cpf = cpf,
            Nome = "Pessoa " + cnpj,
            Telefone = "(11) 3333-4444",
            Endereco = new EnderecoDTO { Logradouro = "Rua A", Numero = "1", Cep = "01001-000", Municipio = Municipio }
        };

        /// <summary>
        /// Only the parts that BuildCTe reads without a null check; every list is left empty.
        /// </summary>
        private static CTeDTO NovoCTe(string cst = "00") => new CTeDTO
        {
            Id = 42,
            Identificacao = new IdentificacaoCTeDTO { SerieDoCTe = "1", NumeroDoCTe = "1001", CodigoDoMunicipioEnvio = "3550308", NomeDoMunicipioEnvio = "São Paulo", Ambiente = "Produção" },
            MunicipioInicio = Municipio,
            MunicipioFim = Municipio,
            Remetente = Pessoa("11.222.333/0001-81"),
            Destinatario = Pessoa("77.888.999/0001-46"),
            ValoresDaPrestacaoDeServico = new ValoresDaPrestacaoDeServicoDTO { ValorTotalPrestacaoServico = 1500m },
            Icms = new IcmsCTeDTO { Cst = cst, ValorIcms = 120m, ValorIcmsStRetido = 0m, ValorIcmsOutraUF = 15m },
            Carga = new CargaDTO(),
            Documentos = new DocumentosDTO(),
            Cobranca = new CobrancaDTO { Fatura = new FaturaDTO() }
        };

        /// <summary>
        /// Builds with a fixed issuer whose CNPJ, phone, IE and CEP are masked, so the mapping test
        /// can assert their converted values; autorizados defaults to null.
        /// </summary>
        private static ACBrLib.Core.CTe.CTe Build(CTeDTO cteDTO, string autorizados = null)
        {
            var empresa = new EmpresaDTO { CnpjCpf = "12.345.678/0001-95", Telefone = "(11) 4000-1000", Rntrc = "12345678", CodigoRegimeTributario = 3 };
            var inscricaoEstadual = new InscricaoEstadualDTO
            {
                Numero = "110.042.490.114",
                Endereco = new EnderecoDTO { Cep = "01310-100", Municipio = Municipio }
            };
            return new CTeBuilder().BuildCTe(empresa, inscricaoEstadual, cteDTO, autorizados);
        }

        [Fact]
        public void BuildCTe_MapsTheDTOs()
        {
            var dto = NovoCTe();
            // Seventy characters, to show that the sending municipality name is cut to 60.
            dto.Identificacao.NomeDoMunicipioEnvio = new string('x', 70);
            // A blank CNPJ with a CPF: the payer's CNPJCPF is expected to come from the CPF, as
            // digits only.
            dto.Tomador = Pessoa(" ", "123.456.789-09");
            dto.Expedidor = Pessoa("44.555.666/0001-07");
            dto.Recebedor = Pessoa("55.666.777/0001-08");
            // Any replacement info makes infCTeSub appear, and IsAlteracaoDeTomador true is
            // expected as indAlteraToma 1.
            dto.Identificacao.InfoSubstituicao = new InfoSubstituicaoDTO { ChaveDeAcessoDoCTeSubstituido = "3526", IsAlteracaoDeTomador = true };
            dto.ValoresDaPrestacaoDeServico.Componentes.Add(new ComponenteDaPrestacaoDTO { Nome = "Frete", Valor = 1500m });
            dto.Carga.Quantidades.Add(new QuantidadeDaCargaDTO { CodigoDaUnidadeDeMedida = 1, Quantidade = 850m });
            // The same unit instance is attached to the NF-e and to the NF, so both lists are
            // checked against one type and one id.
            var unidade = new UnidadeDeTransporteDTO { Identificacao = "ABC1D23", Tipo = 2 };
            dto.Documentos.NFes.Add(new NFeDTO { ChaveDeAcesso = "3526121122", UnidadesDeTransporte = { unidade } });
            dto.Documentos.NFs.Add(new NFDTO { ModeloDaNF = 1, CfopPredominante = "5102", Numero = "77", UnidadesDeTransporte = { unidade } });
            dto.Cobranca.Duplicatas.Add(new DuplicataDTO { IdContaAReceber = 7001, Valor = 1500m });

            // A semicolon list with masks, an empty entry and a trailing separator; only two ids
            // are expected to survive.
            var cte = Build(dto, "a1.b2;;3-4;");

            Assert.Equal("4.00", cte.InfCTe.Versao);
            Assert.Equal(1001, cte.Identificacao.nCT);
            Assert.Equal(ACBrLib.Core.DFe.TipoAmbiente.taProducao, cte.Identificacao.tpAmb);
            Assert.Equal(60, cte.Identificacao.xMunEnv.Length);
            Assert.Equal("12345678909", cte.Identificacao.toma4.CNPJCPF);
            Assert.Equal("12345678000195", cte.Emitente.CNPJ);
            Assert.Equal(110042490114L, cte.Emitente.IE);
            Assert.Equal(1310100, cte.Emitente.enderEmit.CEP);
            Assert.Equal("1140001000", cte.Emitente.enderEmit.fone);
            Assert.Equal("11222333000181", cte.Remetente.CNPJCPF);
            Assert.All(new[] { cte.Identificacao.toma4.enderToma.CEP, cte.Remetente.enderReme.CEP, cte.Expedidor.enderExped[0].CEP, cte.Destinatario.enderDest.CEP, cte.Recebedor.enderReceb[0].CEP }, cep => Assert.Equal(1001000, cep));
            Assert.Equal("Rua A", Assert.Single(cte.Expedidor.enderExped).xLgr);
            Assert.Equal(1058, Assert.Single(cte.Recebedor.enderReceb).cPais);
            Assert.Equal("Frete", Assert.Single(cte.ValoresPrestacaoServico.Componentes).xNome);
            var grupo = cte.GrupoInformacoesNormalSubstituto;
            // Unit code 1 is padded to two digits.
            Assert.Equal("01", Assert.Single(grupo.infCarga.infQ).cUnid);
            Assert.Equal("12345678", grupo.infModal.rodo.rntrc);
            // Tipo 2 maps to RodoviarioReboque, the enum member whose value is 2.
            Assert.Equal(TipoUnidTranspCTe.RodoviarioReboque, Assert.Single(Assert.Single(grupo.infDoc.infNFes).infUnidsTransp).tpUnidTransp);
            var nf = Assert.Single(grupo.infDoc.infNFs);
            // ModeloDaNF 1 becomes "01", and the CFOP text becomes an int.
            Assert.Equal(("01", 5102, "ABC1D23"), (nf.mod, nf.nCFOP, Assert.Single(nf.infUnidsTransp).idUnidTransp));
            // The invoice number is the CT-e's Id 42, and each instalment number is its receivable
            // id.
            Assert.Equal("42", grupo.cobr.fat.nFat);
            Assert.Equal("7001", Assert.Single(grupo.cobr.duplicatas).nDup);
            Assert.Equal(1, grupo.infCTeSub.indAlteraToma);
            // From "a1.b2;;3-4;": the text is split on semicolons, empty parts are dropped, and
            // punctuation is removed while letters are kept.
            Assert.Equal(new[] { "a1b2", "34" }, cte.AutXML.ConvertAll(a => a.CNPJCPF));
        }

        [Fact]
        public void BuildCTe_LeavesAbsentPartsNull()
        {
            // A blank authorised list gives a null AutXML, not an empty one.
            var cte = Build(NovoCTe(), " ");

            // CodigoDoCTe is unset in NovoCTe, so cCT is expected to be 0.
            Assert.Equal(0, cte.Identificacao.cCT);
            Assert.Null(cte.Identificacao.toma4);
            Assert.Null(cte.Expedidor);
            Assert.Null(cte.Recebedor);
            // Empty input lists are expected to give null model lists rather than empty ones, and
            // absent parties or replacement info give null groups.
            Assert.Null(cte.ValoresPrestacaoServico.Componentes);
            Assert.Null(cte.InformacoesRelativasImpostos.vTotDFe);
            Assert.Null(cte.InformacoesRelativasImpostos.IBSCBS);
            var grupo = cte.GrupoInformacoesNormalSubstituto;
            Assert.Null(grupo.infCarga.infQ);
            Assert.Null(grupo.infDoc.infNFes);
            Assert.Null(grupo.infDoc.infNFs);
            // fat stays non-null because NovoCTe always sets a Fatura.
            Assert.NotNull(grupo.cobr.fat);
            Assert.Null(grupo.cobr.duplicatas);
            Assert.Null(grupo.infCTeSub);
            Assert.Null(cte.AutXML);
        }

        /// <summary>
        /// Each CST must fill exactly one ICMS group: 40, 41 and 51 share ICMS45, and 99 fills
        /// none.
        /// </summary>
        [Theory]
        [InlineData("00", "00")]
        [InlineData("20", "20")]
        [InlineData("40", "45")]
        [InlineData("41", "45")]
        [InlineData("51", "45")]
        [InlineData("60", "60")]
        [InlineData("90", "90")]
        [InlineData("99", null)]
        public void BuildCTe_FillsOnlyTheIcmsGroupOfTheCst(string cst, string grupoEsperado)
        {
            var impostos = Build(NovoCTe(cst)).InformacoesRelativasImpostos;
            var grupos = new[] { ("00", impostos.ICMS00), ("20", impostos.ICMS20), ("45", impostos.ICMS45), ("60", impostos.ICMS60), ("90", impostos.ICMS90) };

            foreach (var (nome, grupo) in grupos)
            {
                // Presence and the copied cst are checked together, so any extra group that gets
                // filled fails the test.
                Assert.Equal(nome == grupoEsperado, grupo != null);
                Assert.Equal(nome == grupoEsperado ? cst : null, grupo?.cst);
            }
            Assert.Null(impostos.ICMSSN);
            // 135 is NovoCTe's ValorIcms of 120 plus its ValorIcmsOutraUF of 15, with
            // ValorIcmsStRetido at 0, and it is expected for every CST, 99 included.
            Assert.Equal(135m, impostos.vTotTrib);
        }

        [Fact]
        public void BuildCTe_FillsSimplesNacionalBesideTheCstGroup()
        {
            var dto = NovoCTe("60");
            // An IndicadorSimplesNacional of 1 adds ICMSSN with cst "90", while the CST's own
            // group is still filled.
            dto.Icms.IndicadorSimplesNacional = 1;

            var impostos = Build(dto).InformacoesRelativasImpostos;

            Assert.NotNull(impostos.ICMS60);
            Assert.Equal(("90", 1), (impostos.ICMSSN.cst, impostos.ICMSSN.indSN));
        }

        [Fact]
        public void BuildCTe_ReadsTheIbsCbsResult()
        {
            var dto = NovoCTe();
            // Adds an nObj field beside tribCalc; the test expects it not to disturb reading CST
            // and cClassTrib.
            dto.IbsCbsIs = "{\"objetos\":[{\"nObj\":1,\"tribCalc\":{\"IBSCBS\":{\"CST\":\"000\",\"cClassTrib\":\"000001\"}}}]}";

            var impostos = Build(dto).InformacoesRelativasImpostos;

            // Once an IBS/CBS result is present, vTotDFe is expected to equal NovoCTe's service
            // total of 1500.
            Assert.Equal(1500m, impostos.vTotDFe);
            Assert.Equal(("000", "000001"), (impostos.IBSCBS.CST, impostos.IBSCBS.cClassTrib));
        }
    }
}
