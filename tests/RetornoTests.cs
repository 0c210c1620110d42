/*
 * Tests how three readers turn INI-style key=value return texts into objects: the authorization
 * return with its send and document parts, the cancellation return and the query return. Texto and
 * Autorizacao build the input texts from line arrays. One test pins the exception type each reader
 * throws on a missing part, a missing key or a repeated key.
 */
using System;
using System.Collections.Generic;
using DorraVo.CTe;
using Xunit;

namespace CTe.Tests
{
    public class RetornoTests
    {
        /// <summary>
        /// Puts CRLF only between lines, never after the last one, so a trailing "" in the array is
        /// what ends the text with a line break.
        /// </summary>
        private static string Texto(params string[] linhas) => string.Join("\r\n", linhas);

        /// <summary>
        /// The send part and the document part, a blank line between them as in the library's INI texts.
        /// </summary>
        private static string Autorizacao(string envio, string documento) => envio + "\r\n" + documento;

        /// <summary>
        /// The final "" ends the send text with CRLF, and the CRLF that Autorizacao appends then
        /// makes the blank separator line; NProt= has an empty value and reads back as "".
        /// </summary>
        private static readonly string[] Envio = { "[Envio]", "CStat=103", "XMotivo=Lote recebido", "NRec=3510", "NProt=", "Xml=<enviCTe versao=\"4.00\"/>", "" };
        private static readonly string[] Documento = { "[CTe3526]", "Id=CTe3526", "chDFe=3526", "cStat=100", "nProt=1352", "xMotivo=Autorizado", "XML=<cteProc versao=\"4.00\"/>" };

        [Fact]
        public void RetornoCTe_ReadsTheSendAndDocumentParts()
        {
            var retorno = RetornoCTe.Desserializa(Autorizacao(Texto(Envio), Texto(Documento)));

            Assert.Equal(("103", "", "3510", "Lote recebido", "<enviCTe versao=\"4.00\"/>"),
                (retorno.Envio.CStat, retorno.Envio.NProt, retorno.Envio.NRec, retorno.Envio.XMotivo, retorno.Envio.Xml));
            // The document part's keys start lowercase (chDFe, cStat, nProt) and its section name
            // is the document id, yet they still fill the CTe properties.
            Assert.Equal(("CTe3526", "3526", "100", "1352", "Autorizado", "<cteProc versao=\"4.00\"/>"),
                (retorno.CTe.Id, retorno.CTe.ChDFe, retorno.CTe.CStat, retorno.CTe.NProt, retorno.CTe.XMotivo, retorno.CTe.Xml));
        }

        [Fact]
        public void RetornoCancelamentoCTe_ReadsTheReturn()
        {
            var retorno = RetornoCancelamentoCTe.Desserializa(Texto("[Cancelamento]", "CStat=135", "nProt=1352", "XMotivo=Evento registrado", "XML=<procEvento a=\"1\"/>"));

            Assert.Equal(("135", "1352", "Evento registrado", "<procEvento a=\"1\"/>"), (retorno.CStat, retorno.NProt, retorno.XMotivo, retorno.Xml));
        }

        [Fact]
        public void RetornoConsultaCTe_ReadsTheReturn()
        {
            var retorno = RetornoConsultaCTe.Desserializa(Texto("[Consulta]", "CStat=100", "NProt=1352", "XMotivo=Autorizado o uso", "ChCTe=3526"));

            Assert.Equal(("100", "1352", "Autorizado o uso", "3526"), (retorno.CStat, retorno.NProt, retorno.XMotivo, retorno.ChCTe));
        }

        [Fact]
        public void Readers_ThrowOnMissingPartsKeysAndRepeatedNames()
        {
            // With only the send part, a missing second part is expected to surface as
            // ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => RetornoCTe.Desserializa(Texto(Envio)));
            Assert.Throws<KeyNotFoundException>(() => RetornoCTe.Desserializa(Autorizacao(Texto(Envio).Replace("NRec", "Recibo"), Texto(Documento))));
            // Appending cStat=101 repeats a key already in the document part.
            Assert.Throws<ArgumentException>(() => RetornoCTe.Desserializa(Autorizacao(Texto(Envio), Texto(Documento) + "\r\ncStat=101")));
            Assert.Throws<KeyNotFoundException>(() => RetornoCancelamentoCTe.Desserializa(Texto("CStat=135", "NProt=1352", "XMotivo=Evento registrado", "XML=x")));
            Assert.Throws<ArgumentException>(() => RetornoCancelamentoCTe.Desserializa(Texto("CStat=135", "CStat=135", "nProt=1352", "XMotivo=x", "XML=x")));
            Assert.Throws<KeyNotFoundException>(() => RetornoConsultaCTe.Desserializa(Texto("CStat=100", "NProt=1352", "XMotivo=x", "chCTe=3526")));
            Assert.Throws<ArgumentException>(() => RetornoConsultaCTe.Desserializa(Texto("CStat=100", "NProt=1352", "NProt=1353", "XMotivo=x", "ChCTe=3526")));
        }
    }
}
