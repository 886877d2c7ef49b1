using System.Collections.Generic;

namespace AmiSystemLib.Model
{
    /// <summary>
    /// One decoded field of a meter message.
    /// </summary>
    public class DataField
    {
        public int TagId { get; set; }
        public string FieldCode { get; set; }
        public string Data { get; set; }
        public string Name { get; set; }

        /// <summary>The values of a field that holds several values; null otherwise.</summary>
        public List<DataField> ValueFullList { get; set; }

        /// <summary>The events of an event field; empty otherwise.</summary>
        public List<DataField> EventList { get; set; } = new List<DataField>();
    }
}
