/*
 * Turns a line-based name=value text reply into four result fields. Desserializa splits the reply
 * on CRLF and keeps the lines that contain "=". Each kept line becomes a Propriedade split at its
 * first "=", and fixed keys are read from the resulting dictionary.
 */
using Infra.TypeExtension;
using System;
using System.Linq;

namespace DorraVo.CTe
{
    public class RetornoCancelamentoCTe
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
        ///  Descrição literal do status da resposta da solicitação.
        /// </summary>
        public string XMotivo { get; set; }

        public string Xml { get; set; }


        public static RetornoCancelamentoCTe Desserializa(string retorno)
        {
            // A repeated name makes ToDictionary throw ArgumentException, and lines without "="
            // are skipped.
            var retornoMontado = 
                retorno.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries)
                .Where(l => l.Contains("="))
                .Select(l => new Propriedade(l))
                .ToDictionary(p => p.Nome);
            
            // Lookups are case-sensitive and throw KeyNotFoundException when a key is absent, and
            // the expected casing is mixed: CStat, nProt, XMotivo, XML.
            return new RetornoCancelamentoCTe
            {
                CStat = retornoMontado["CStat"].Valor,
                NProt = retornoMontado["nProt"].Valor,
                XMotivo = retornoMontado["XMotivo"].Valor,
                Xml = retornoMontado["XML"].Valor
            };
        }


        public class Propriedade
        {
            public string Nome { get; set; }
            public string Valor { get; set; }

            /// <summary>
            /// Same splitting rule as RetornoCTe.Propriedade: the name's length is the position of
            /// the first "=".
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
