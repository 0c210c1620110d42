/*
 * Issuing company data; per the tests, its CNPJ and phone lose their masks and Rntrc lands in
 * infModal.rodo.
 */
namespace DataTransfer.DTO
{
    public class EmpresaDTO
    {
        public string CnpjCpf { get; set; }
        public string RazaoSocial { get; set; }
        public string Nome { get; set; }
        public string Telefone { get; set; }
        public string Rntrc { get; set; }
        public int CodigoRegimeTributario { get; set; }
    }
}
