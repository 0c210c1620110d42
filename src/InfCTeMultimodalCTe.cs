namespace DorraVo.CTe
{
    public class InfCTeMultimodalCTe
    {
        /// <summary>
        /// Multimodal key held as long, so any leading zeros are lost.
        /// </summary>
        public long chCTeMultimodal { get; set; }
    }
}
