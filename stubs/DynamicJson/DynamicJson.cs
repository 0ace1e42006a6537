// Stand-in for the DynamicJson library (namespace Codeplex.Data), which no package registry
// serves. It holds only the members this program calls: Parse, member get and set, and ToString
// as JSON. The JSON work itself is handed to Newtonsoft.Json.
using System.Dynamic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Codeplex.Data
{
    public class DynamicJson : DynamicObject
    {
        private readonly JToken token;

        public DynamicJson() : this(new JObject())
        {
        }

        private DynamicJson(JToken token)
        {
            this.token = token;
        }

        public static dynamic Parse(string json)
        {
            return ToValue(JToken.Parse(json));
        }

        // Objects and arrays stay dynamic; numbers come back as double, as JSON has no integers.
        private static object ToValue(JToken value)
        {
            switch (value.Type)
            {
                case JTokenType.Object:
                case JTokenType.Array:
                    return new DynamicJson(value);
                case JTokenType.Integer:
                case JTokenType.Float:
                    return value.ToObject<double>();
                default:
                    return ((JValue)value).Value;
            }
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            JToken value = null;
            JObject obj = token as JObject;
            result = null;
            if (obj == null || !obj.TryGetValue(binder.Name, out value))
            {
                return false;
            }
            result = ToValue(value);
            return true;
        }

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            DynamicJson json = value as DynamicJson;
            ((JObject)token)[binder.Name] = json != null ? json.token : (value == null ? JValue.CreateNull() : JToken.FromObject(value));
            return true;
        }

        public override string ToString()
        {
            return token.ToString(Formatting.None);
        }
    }
}
