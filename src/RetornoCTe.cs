/*
 * Parses a line-based name=value text reply into two groups of fields: the text before the "[CTe"
 * marker fills TEnvio and the text after it fills TCTe. Desserializa cuts the reply at that marker
 * and splits each part on CRLF. Each line that holds "=" becomes a Propriedade, and the results
 * are indexed by name so fixed keys can be read out.
 */
using Infra.TypeExtension;
using System;
using System.Linq;

namespace DorraVo.CTe
{
    public class RetornoCTe
    {
        public TEnvio Envio { get; set; }
        public TCTe CTe { get; set; }

        public static RetornoCTe Desserializa(string retorno)
        {
            // IndexOf returns -1 when the marker is absent, and the counts below then become -2
            // and Length + 1.
            var posicaoCTeEnvio = retorno.IndexOf("[CTe", StringComparison.Ordinal);
            // With the marker at position 50, Left gets 49 and Right gets Length - 50.
            var parteEnvio = retorno.Left(posicaoCTeEnvio - 1);
            var parteCTe = retorno.Right(retorno.Length - posicaoCTeEnvio);

            // Lines are split only on CRLF, and lines without "=" are dropped, so a value spread
            // over several lines keeps just its first line.
            var envio = parteEnvio.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Where(l => l.Contains("="));
            var cte = parteCTe.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Where(l => l.Contains("="));

            // A repeated name within a part makes ToDictionary throw ArgumentException, and a
            // missing key makes the lookups below throw KeyNotFoundException.
            var envioMontado = envio.Select(l => new Propriedade(l)).ToDictionary(p => p.Nome);
            var cteMontado = cte.Select(l => new Propriedade(l)).ToDictionary(p => p.Nome);

            return new RetornoCTe
            {
                Envio = new TEnvio
                {
                    CStat = envioMontado["CStat"].Valor,
                    NProt = envioMontado["NProt"].Valor,
                    NRec = envioMontado["NRec"].Valor,
                    XMotivo = envioMontado["XMotivo"].Valor,
                    Xml = envioMontado["Xml"].Valor
                },
                CTe = new TCTe
                {
                    CStat = cteMontado["cStat"].Valor,
                    ChDFe = cteMontado["chDFe"].Valor,
                    Id = cteMontado["Id"].Valor,
                    NProt = cteMontado["nProt"].Valor,
                    XMotivo = cteMontado["xMotivo"].Valor,
                    Xml = cteMontado["XML"].Valor
                }
            };
        }


        public class TEnvio
        {
            /// <summary>
            /// 	Código do status da resposta da solicitação.
            /// </summary>
            public string CStat { get; set; }
            /// <summary>
            ///  Número do Protocolo da mensagem
            /// </summary>
            public string NProt { get; set; }
            /// <summary>
            /// Número do Recibo do lote enviado
            /// </summary>
            public string NRec { get; set; }
            /// <summary>
            ///  Descrição literal do status da resposta da solicitação.
            /// </summary>
            public string XMotivo { get; set; }

            public string Xml { get; set; }
        }

        public class TCTe
        {
            public string Id { get; set; }
            public string Xml { get; set; }
            public string CStat { get; set; }
            public string ChDFe { get; set; }
            public string NProt { get; set; }
            public string XMotivo { get; set; }
        }

        public class Propriedade
        {
            public string Nome { get; set; }
            public string Valor { get; set; }

            /// <summary>
            /// The index is the first "=", so for "a=b=c" it is 1, giving a count of 1 for the name
            /// and 3 for the value.
            /// </summary>
            public Propriedade(string linha)
            {
                var index = linha.IndexOf("=", StringComparison.Ordinal);
                Nome = linha.Left(index);
                Valor = linha.Right(linha.Length - index - 1);
            }
        }
    }
}
