using Infra.TypeExtension;
using System;
using System.Linq;

namespace DorraVo.CTe
{
    public class RetornoConsultaCTe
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


        /// <summary>
        ///  Chave da CT-e cujo conhecimento se pretende consultar
        /// </summary>
        public string ChCTe { get; set; }

        public static RetornoConsultaCTe Desserializa(string retorno)
        {
            // Only lines containing "=" are kept, so section headers and blank lines drop out; a
            // duplicate name makes ToDictionary throw ArgumentException.
            var retornoMontado = 
                retorno.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries)
                .Where(l => l.Contains("="))
                .Select(l => new Propriedade(l))
                .ToDictionary(p => p.Nome);


            // Keys are matched case-sensitively, so "CStat", "NProt", "XMotivo" and "ChCTe" must
            // appear exactly so; a missing one throws KeyNotFoundException.
            return new RetornoConsultaCTe
            {
                CStat = retornoMontado["CStat"].Valor,
                NProt = retornoMontado["NProt"].Valor,
                XMotivo = retornoMontado["XMotivo"].Valor,
                ChCTe = retornoMontado["ChCTe"].Valor
            };
        }


        public class Propriedade
        {
            public string Nome { get; set; }
            public string Valor { get; set; }

            /// <summary>
            /// Splits on the first "=" only, so "XML=&lt;a b=\"1\"/&gt;" gives name "XML" and value
            /// "&lt;a b=\"1\"/&gt;".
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
