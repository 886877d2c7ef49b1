namespace AmiSystemLib.Model
{
    /// <summary>
    /// A message received from the server: topic, payload and receive time, and the topic's parts once split.
    /// </summary>
    public class MessageBase
    {
        public byte[] Data { get; set; }
        public string PreTopic { get; set; }
        public string StartTime { get; set; }
        public string Type { get; set; }
        public string MeterType { get; set; }
        public string MessageType { get; set; }
        public string DcuCode { get; set; }
        public string MeterCode { get; set; }
    }
}
