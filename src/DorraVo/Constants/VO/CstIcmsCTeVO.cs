/*
 * Fixed set of the seven ICMS CSTs that a CT-e may carry. Each is an instance of a sealed class
 * with a private constructor, so no code outside the class can create another. Each instance holds
 * only its two-digit code.
 */
namespace DorraVo.Constants.VO
{
    /// <summary>
    /// The ICMS situation codes (CST) that a CT-e may carry.
    /// </summary>
    public sealed class CstIcmsCTeVO
    {
        public static readonly CstIcmsCTeVO TributadaIntegralmente00 = new CstIcmsCTeVO("00");
        public static readonly CstIcmsCTeVO BaseReduzida20 = new CstIcmsCTeVO("20");
        public static readonly CstIcmsCTeVO Isento40 = new CstIcmsCTeVO("40");
        public static readonly CstIcmsCTeVO NaoTributado41 = new CstIcmsCTeVO("41");
        public static readonly CstIcmsCTeVO Diferido51 = new CstIcmsCTeVO("51");
        public static readonly CstIcmsCTeVO SubstituicaoTributaria60 = new CstIcmsCTeVO("60");
        public static readonly CstIcmsCTeVO Outros90 = new CstIcmsCTeVO("90");

        public string Codigo { get; }

        private CstIcmsCTeVO(string codigo)
        {
            Codigo = codigo;
        }
    }
}
