/*
 * Country with its RFB code as text; per the tests, "1058" becomes cPais 1058.
 */
namespace DataTransfer.DTO
{
    public class PaisDTO
    {
        public string CodigoRfb { get; set; }
        public string Nome { get; set; }
    }
}
