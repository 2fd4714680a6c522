using System.Collections.Generic;
using System.Text.Json;

namespace WelreNor
{
    public static class JsonConverter
    {
        /// <summary>
        /// Reads a flat JSON object into strings: a string value as it is, any other value as its JSON text.
        /// Returns false when the data is not a JSON object.
        /// </summary>
        public static bool ParseJson(byte[] data, ref Dictionary<string, string> result)
        {
            if (result == null)
            {
                result = new Dictionary<string, string>();
            }
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(data))
                {
                    if (doc.RootElement.ValueKind != JsonValueKind.Object)
                    {
                        return false;
                    }
                    foreach (JsonProperty p in doc.RootElement.EnumerateObject())
                    {
                        result[p.Name] = p.Value.ValueKind == JsonValueKind.String ? p.Value.GetString() : p.Value.GetRawText();
                    }
                }
                return true;
            }
            catch (JsonException)
            {
                return false;
            }
        }
    }
}
