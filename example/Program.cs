/*
 * Runs one sample from end to end. It fills the DataTransfer DTOs for a CT-e between two São Paulo
 * municipalities and hands them, with the issuing company and its state registration, to
 * CTeBuilder.BuildCTe. It then prints fields of the ACBrLib model that comes back. Finally it
 * joins a sample authorisation return into CRLF-separated INI-style text, parses it with
 * RetornoCTe.Desserializa and prints the batch and document statuses.
 */
using System;
using System.Collections.Generic;
using DataTransfer.DTO;
using DorraVo.CTe;

namespace Example
{
    /// <summary>
    /// Builds one CT-e from sample DTOs and reads one sample authorisation return.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // Municipality objects are shared by reference, and the builder reads the IBGE code,
            // name, UF and country from them for the start and end points and for each party's
            // address.
            var saoPaulo = new MunicipioDTO
            {
                CodigoIbge = "3550308",
                Nome = "São Paulo",
                UnidadeDaFederacao = new UnidadeDaFederacaoDTO { Sigla = "SP", Pais = new PaisDTO { CodigoRfb = "1058", Nome = "Brasil" } }
            };
            // Campinas reuses the same UnidadeDaFederacaoDTO instance, so both municipalities
            // report SP and country 1058.
            var campinas = new MunicipioDTO { CodigoIbge = "3509502", Nome = "Campinas", UnidadeDaFederacao = saoPaulo.UnidadeDaFederacao };
            // Local factory for the three parties: only CNPJ, name and municipality vary, while
            // IE, phone and street are the same for each. Masked CNPJs are passed as typed; the
            // tests expect the builder to strip the mask.
            PessoaDTO Pessoa(string cnpj, string nome, MunicipioDTO municipio) => new PessoaDTO
            {
                Cnpj = cnpj,
                InscricaoEstadual = "110042490114",
                Nome = nome,
                Telefone = "(11) 3333-4444",
                Endereco = new EnderecoDTO { Logradouro = "Rua das Flores", Numero = "100", Bairro = "Centro", Cep = "01001000", Municipio = municipio }
            };

            // The CNPJ and phone are given with their masks. The tests show the issuer's CNPJ and
            // phone coming out as digits only, so "(11) 4000-1000" becomes "1140001000".
            var empresa = new EmpresaDTO { CnpjCpf = "12.345.678/0001-95", RazaoSocial = "Transportes Exemplo Ltda", Nome = "Exemplo", Telefone = "(11) 4000-1000", Rntrc = "12345678", CodigoRegimeTributario = 3 };
            // The state registration supplies the issuer's IE and address. Its dotted number
            // becomes the long 110042490114, and the CEP "01310-100" becomes the int 1310100,
            // which drops the leading zero.
            var inscricaoEstadual = new InscricaoEstadualDTO
            {
                Numero = "110.042.490.114",
                Endereco = new EnderecoDTO { Logradouro = "Av. Paulista", Numero = "1000", Bairro = "Bela Vista", Cep = "01310-100", Municipio = saoPaulo }
            };
            // The tests expect Id 42 to reappear as the invoice number nFat. The service total of
            // 1500 equals the two components, 1200 + 300, and the ICMS value of 180 is 12% of the
            // 1500 base.
            var cteDTO = new CTeDTO
            {
                Id = 42,
                Identificacao = new IdentificacaoCTeDTO
                {
                    CodigoDaUFEmitente = 35, IdCfop = 5353, ModeloDoDocumento = 57, FormatoDeImpressao = 1, FormaDeEmissao = 1, Modal = 1,
                    CodigoDoCTe = "12345678", SerieDoCTe = "1", NumeroDoCTe = "1001", DataDeEmissao = new DateTime(2026, 12, 13, 10, 0, 0),
                    CodigoDoMunicipioEnvio = "3550308", NomeDoMunicipioEnvio = "São Paulo", SiglaDaUFEnvio = "SP",
                    DescricaoDaNaturezaDaOperacao = "Prestação de serviço de transporte", VersaoDoProcessoDeEmissao = "1.0", Ambiente = "Homologação"
                },
                MunicipioInicio = saoPaulo,
                MunicipioFim = campinas,
                Remetente = Pessoa("11.222.333/0001-81", "Remetente S.A.", saoPaulo),
                Expedidor = Pessoa("44.555.666/0001-07", "Expedidor Ltda", saoPaulo),
                Destinatario = Pessoa("77.888.999/0001-46", "Destinatário Ltda", campinas),
                ValoresDaPrestacaoDeServico = new ValoresDaPrestacaoDeServicoDTO
                {
                    ValorTotalPrestacaoServico = 1500m,
                    ValorAReceber = 1500m,
                    Componentes = { new ComponenteDaPrestacaoDTO { Nome = "Frete peso", Valor = 1200m }, new ComponenteDaPrestacaoDTO { Nome = "Pedágio", Valor = 300m } }
                },
                Icms = new IcmsCTeDTO { Cst = "00", AliquotaIcms = 12m, ValorBcIcms = 1500m, ValorIcms = 180m },
                IbsCbsIs = "{\"objetos\":[{\"tribCalc\":{\"IBSCBS\":{\"CST\":\"000\",\"cClassTrib\":\"000001\"}}}]}",
                Carga = new CargaDTO
                {
                    ValorTotal = 50000m, ProdutoPredominante = "Eletrônicos",
                    Quantidades = { new QuantidadeDaCargaDTO { CodigoDaUnidadeDeMedida = 1, Quantidade = 850m, TipoDaMedida = "PESO BRUTO" } }
                },
                Documentos = new DocumentosDTO
                {
                    NFes =
                    {
                        new NFeDTO
                        {
                            // Key of the carried NF-e; it is printed below as the chave of the
                            // first infNFes entry.
                            ChaveDeAcesso = "35261211222333000181550010000012341000012345",
                            DataPrevistaDeEntrega = new DateTime(2026, 12, 15),
                            UnidadesDeTransporte = { new UnidadeDeTransporteDTO { Identificacao = "ABC1D23", Tipo = 1 } }
                        }
                    }
                },
                Cobranca = new CobrancaDTO
                {
                    Fatura = new FaturaDTO { ValorOriginal = 1500m, ValorLiquido = 1500m },
                    Duplicatas = { new DuplicataDTO { DataDeVencimento = new DateTime(2027, 1, 12), IdContaAReceber = 7001, Valor = 1500m } }
                }
            };

            // The last argument lists authorised CNPJ/CPFs separated by semicolons. Per the tests,
            // masks are removed and empty entries dropped, so this yields two AutXML entries:
            // 12345678909 and 98765432000198.
            var cte = new CTeBuilder().BuildCTe(empresa, inscricaoEstadual, cteDTO, "123.456.789-09;98.765.432/0001-98");
            var impostos = cte.InformacoesRelativasImpostos;
            // serie and nCT are ints in the model, so the DTO strings "1" and "1001" print as 1
            // and 1001.
            Console.WriteLine($"CT-e {cte.Identificacao.serie}/{cte.Identificacao.nCT}, version {cte.InfCTe.Versao}, issued by {cte.Emitente.CNPJ} (IE {cte.Emitente.IE})");
            Console.WriteLine($"From {cte.Identificacao.xMunIni}/{cte.Identificacao.UFIni} to {cte.Identificacao.xMunFim}/{cte.Identificacao.UFFim}, sender {cte.Remetente.CNPJCPF}, shipper {cte.Expedidor.CNPJCPF}, recipient {cte.Destinatario.CNPJCPF}");
            // Componentes.Count is 2 here; the tests expect a null list when the DTO has no
            // components.
            Console.WriteLine($"Service {cte.ValoresPrestacaoServico.vTPrest} in {cte.ValoresPrestacaoServico.Componentes.Count} components; ICMS00 {impostos.ICMS00.vICMS}; total taxes {impostos.vTotTrib}; IBS/CBS CST {impostos.IBSCBS.CST}, vTotDFe {impostos.vTotDFe}");
            var grupo = cte.GrupoInformacoesNormalSubstituto;
            // The [0] indexes rely on the sample having one NF-e with one transport unit.
            // tpUnidTransp prints as the enum name RodoviarioTracao, because Tipo is 1.
            Console.WriteLine($"NF-e {grupo.infDoc.infNFes[0].chave} with unit {grupo.infDoc.infNFes[0].infUnidsTransp[0].idUnidTransp} ({grupo.infDoc.infNFes[0].infUnidsTransp[0].tpUnidTransp})");
            // ConvertAll is List<T>'s own method. Per the tests, AutXML is null when nobody is
            // authorised, so this print relies on the non-empty list given above.
            Console.WriteLine($"Invoice {grupo.cobr.fat.nFat}, instalment {grupo.cobr.duplicatas[0].nDup} of {grupo.cobr.duplicatas[0].vDup}; authorised: {string.Join(", ", cte.AutXML.ConvertAll(a => a.CNPJCPF))}");

            // The return is INI-style text: an [Envio] section for the batch and a section headed
            // by the CT-e's Id, each holding key=value lines. Desserializa parses the joined
            // string.
            var retorno = RetornoCTe.Desserializa(string.Join("\r\n", new List<string>
            {
                "[Envio]", "CStat=103", "XMotivo=Lote recebido com sucesso", "NRec=351000000012345", "NProt=", "Xml=<enviCTe versao=\"4.00\"/>", "",
                "[CTe35261212345678000195570010000010011123456780]", "Id=CTe35261212345678000195570010000010011123456780",
                "chDFe=35261212345678000195570010000010011123456780", "cStat=100", "nProt=135260000012345",
                "xMotivo=Autorizado o uso do CT-e", "XML=<cteProc versao=\"4.00\"/>"
            }));
            // Shows the parsed CT-e section's status, protocol and reason next to the batch
            // section's status and reason.
            Console.WriteLine($"Return: status {retorno.CTe.CStat}, protocol {retorno.CTe.NProt}, reason {retorno.CTe.XMotivo} (batch {retorno.Envio.CStat}: {retorno.Envio.XMotivo})");
        }
    }
}
