using System.Collections.Generic;

namespace AmiSystemLib.Model
{
    /// <summary>
    /// A decoded load-profile message: the fields of each record.
    /// </summary>
    public class LoadProfilePacket
    {
        public List<List<DataField>> LoadProfileList { get; set; } = new List<List<DataField>>();
    }
}
