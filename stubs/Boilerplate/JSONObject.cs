// Stand-in for the JSONObject library class (global namespace, as StorePageManager names it), handed on to Newtonsoft.Json.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

/// <summary>
/// A parsed JSON value. Reading a field that is missing gives null; str is the text of a string
/// value (the raw JSON text of any other value).
/// </summary>
public class JSONObject
{
    private readonly JToken token;

    public JSONObject(string json)
    {
        try
        {
            token = string.IsNullOrEmpty(json) ? null : Boilerplate.Scripts.General.JSON.Parse(json);
        }
        catch (JsonException)
        {
            token = null;
        }
    }

    private JSONObject(JToken token)
    {
        this.token = token;
    }

    public bool HasField(string name)
    {
        var obj = token as JObject;
        return obj != null && obj.Property(name) != null;
    }

    public JSONObject this[string name]
    {
        get
        {
            var obj = token as JObject;
            if (obj == null)
                return null;
            var property = obj.Property(name);
            return property == null ? null : new JSONObject(property.Value);
        }
    }

    public string str
    {
        get
        {
            if (token == null)
                return null;
            if (token.Type == JTokenType.String)
                return (string)token;
            return token.ToString(Formatting.None);
        }
    }
}
