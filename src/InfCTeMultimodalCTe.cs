namespace DorraVo.CTe
{
    public class InfCTeMultimodalCTe
    {
        /// <summary>
        /// Multimodal access key, held as text: its 44 digits don't fit a long.
        /// </summary>
        public string chCTeMultimodal { get; set; }
    }
}
