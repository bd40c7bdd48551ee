/*
 * Thin Json.NET wrappers. ToJObject throws on text that is not a JSON object, and the other two
 * use default serializer settings.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SopSDK.Utils
{
    /// <summary>
    /// JSON转换
    /// </summary>
    public static class Json
    {
        public static JObject ToJObject(string json)
        {
            return JObject.Parse(json);
        }

        public static string ToJson(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static T ToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
