using System;
using System.Text;
using Newtonsoft.Json;

namespace DorsaTro
{
    /// <summary>
    /// Writes a fixed-size byte field of the terminal structures as its text: the bytes up to the first
    /// '\0', so that a field reads as a string in JSON.
    /// </summary>
    public class ByteArrayConvertor : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(byte[]);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            byte[] field = (byte[])value;
            if (field == null)
            {
                writer.WriteNull();
                return;
            }
            int end = Array.IndexOf(field, (byte)0);
            writer.WriteValue(Encoding.UTF8.GetString(field, 0, end < 0 ? field.Length : end));
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return reader.Value == null ? null : Encoding.UTF8.GetBytes(reader.Value.ToString());
        }
    }
}
