// Stand-in for the BIM search SDK's serializer, which writes a search set as JSON for the search
// request attribute of a search set object.
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Welletec.Pilot.Bim.Search.SDK.Serialization
{
    public class SearchSetSerializer
    {
        public string SerializeToJson(ModelSearchSet searchSet)
        {
            return JsonConvert.SerializeObject(searchSet, new StringEnumConverter());
        }
    }
}
