using Newtonsoft.Json;
using RestSharp.Serializers;

namespace Norrotec.SDK.Serialization
{
    /// <summary>
    /// Writes request bodies with Json.NET, the library the replies are read with.
    /// </summary>
    public class NewtonSoftSerializer : ISerializer
    {
        public string ContentType { get; set; } = "application/json";

        public string Serialize(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }
}
