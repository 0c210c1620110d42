/*
 * Declares no members, so it carries no data of its own.
 */
namespace DorraVo.CTe
{
    public class RefNFCTe
    {
    }
}
