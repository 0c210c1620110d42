/*
 * Street address whose CEP string may be masked; the municipality supplies city, UF and country.
 */
namespace DataTransfer.DTO
{
    public class EnderecoDTO
    {
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string Cep { get; set; }
        public MunicipioDTO Municipio { get; set; }
    }
}
