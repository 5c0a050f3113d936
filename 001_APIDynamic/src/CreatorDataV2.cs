using System.Runtime.Serialization;

namespace API_Dynamic
{
    /// <summary>
    /// One entry of Online_CreatorDataV2's "Data" list.
    /// </summary>
    [DataContract(Name = "CreatorDataV2")]
    public class CreatorDataV2
    {
    }
}
