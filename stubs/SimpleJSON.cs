// Stand-in for the SimpleJSON script (SimpleJSON): JSON.Parse and JSONNode lookups over
// System.Text.Json.Nodes. Written from PanelRecipes' calls.
using System.Text.Json.Nodes;

namespace SimpleJSON
{
    public static class JSON
    {
        public static JSONNode Parse(string json) => new JSONNode(JsonNode.Parse(json));
    }

    public class JSONNode
    {
        readonly JsonNode node;

        internal JSONNode(JsonNode node) { this.node = node; }

        public JSONNode this[string key] => new JSONNode(node is JsonObject o && o.TryGetPropertyValue(key, out JsonNode v) ? v : null);
        public JSONNode this[int index] => new JSONNode(node is JsonArray a && index < a.Count ? a[index] : null);

        public int Count => node is JsonArray a ? a.Count : node is JsonObject o ? o.Count : 0;

        /// <summary>
        /// For an object or an array this gives the node's JSON text, where SimpleJSON's own Value
        /// gives an empty string.
        /// </summary>
        public string Value => node is JsonValue v && v.TryGetValue(out string s) ? s : node?.ToJsonString();

        public override string ToString() => node?.ToJsonString() ?? "null";

        public static implicit operator string(JSONNode n) => n.Value;
    }
}
