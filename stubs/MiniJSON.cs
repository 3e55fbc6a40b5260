// Stand-in for the MiniJSON parser that the program calls as MiniJSON.Json.Deserialize.
// It hands the text on to JavaScriptSerializer and gives objects as Dictionary<string, object>
// and arrays as List<object>, the shapes that the callers cast to.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;

namespace MiniJSON
{
    public static class Json
    {
        public static object Deserialize(string json)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            serializer.MaxJsonLength = int.MaxValue;
            return convert(serializer.DeserializeObject(json));
        }

        private static object convert(object value)
        {
            IDictionary<string, object> dict = value as IDictionary<string, object>;
            if (dict != null)
                return dict.ToDictionary(pair => pair.Key, pair => convert(pair.Value));

            if (value is IList)
                return (value as IList).Cast<object>().Select(convert).ToList();

            return value;
        }
    }
}
