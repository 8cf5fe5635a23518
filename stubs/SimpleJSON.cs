// Stand-in for SimpleJSON: the JSON nodes that the table scripts build, write and read. Parsing hands on to
// System.Text.Json, and what ToString writes, Parse reads back. A plain JSONNode is a string value.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace SimpleJSON
{
    public class JSONNode
    {
        string value;

        public virtual JSONNode this[int index]
        {
            get { return null; }
        }

        public virtual JSONNode this[string key]
        {
            get { return null; }
        }

        public virtual int Count
        {
            get { return 0; }
        }

        public virtual void Add(JSONNode item)
        {
        }

        public virtual void Add(string key, JSONNode item)
        {
        }

        public override string ToString()
        {
            return JsonSerializer.Serialize(value);
        }

        public static implicit operator JSONNode(string value)
        {
            return new JSONNode { value = value };
        }

        public static implicit operator string(JSONNode node)
        {
            return ReferenceEquals(node, null) ? null : node.value;
        }

        public static JSONNode Parse(string json)
        {
            using (JsonDocument document = JsonDocument.Parse(json))
            {
                return From(document.RootElement);
            }
        }

        static JSONNode From(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Array:
                    JSONArray array = new JSONArray();
                    foreach (JsonElement item in element.EnumerateArray())
                    {
                        array.Add(From(item));
                    }
                    return array;
                case JsonValueKind.Object:
                    JSONClass obj = new JSONClass();
                    foreach (JsonProperty property in element.EnumerateObject())
                    {
                        obj.Add(property.Name, From(property.Value));
                    }
                    return obj;
                case JsonValueKind.String:
                    return element.GetString();
                case JsonValueKind.Null:
                    return new JSONNode();
                default:
                    return element.GetRawText();
            }
        }
    }

    public class JSONArray : JSONNode
    {
        readonly List<JSONNode> items = new List<JSONNode>();

        public override JSONNode this[int index]
        {
            // An index out of range throws here, unlike SimpleJSON, which returns a lazy-creator
            // node instead.
            get { return items[index]; }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override void Add(JSONNode item)
        {
            items.Add(item);
        }

        public override string ToString()
        {
            return "[" + string.Join(",", items) + "]";
        }
    }

    public class JSONClass : JSONNode
    {
        readonly Dictionary<string, JSONNode> items = new Dictionary<string, JSONNode>();

        public override JSONNode this[string key]
        {
            // A missing key gives null in this stub, unlike SimpleJSON, which returns a
            // lazy-creator node that compares equal to null.
            get { return items.TryGetValue(key, out JSONNode item) ? item : null; }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override void Add(string key, JSONNode item)
        {
            items[key] = item;
        }

        public override string ToString()
        {
            return "{" + string.Join(",", items.Select(p => JsonSerializer.Serialize(p.Key) + ":" + p.Value.ToString())) + "}";
        }
    }

    public static class JSON
    {
        public static JSONNode Parse(string json)
        {
            return JSONNode.Parse(json);
        }
    }
}
