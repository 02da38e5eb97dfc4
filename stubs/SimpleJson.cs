// Stand-in for SimpleJson, which NuGet doesn't serve here: it hands on to System.Text.Json, fields included.
using System;
using System.Text.Json;

namespace SimpleJson
{
    public static class SimpleJson
    {
        private static readonly JsonSerializerOptions mOptions = new JsonSerializerOptions { IncludeFields = true };

        public static object DeserializeObject(string json, Type type)
        {
            return JsonSerializer.Deserialize(json, type, mOptions);
        }
    }
}
