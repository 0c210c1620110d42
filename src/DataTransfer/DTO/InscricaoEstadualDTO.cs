/*
 * The issuer's state registration number, possibly masked, and its address.
 */
namespace DataTransfer.DTO
{
    public class InscricaoEstadualDTO
    {
        public string Numero { get; set; }
        public EnderecoDTO Endereco { get; set; }
    }
}
