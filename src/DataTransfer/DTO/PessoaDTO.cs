/*
 * One party of the CT-e. Per the tests, a blank Cnpj makes the builder use Cpf instead, masks are
 * stripped, and the CEP becomes an int.
 */
namespace DataTransfer.DTO
{
    public class PessoaDTO
    {
        public string Cnpj { get; set; }
        public string Cpf { get; set; }
        public string InscricaoEstadual { get; set; }
        public string InscricaoSuframa { get; set; }
        public string Nome { get; set; }
        public string NomeFantasia { get; set; }
        public string Telefone { get; set; }
        public string Email { get; set; }
        public EnderecoDTO Endereco { get; set; }
    }
}
