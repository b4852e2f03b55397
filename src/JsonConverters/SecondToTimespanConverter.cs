/*
 * Newtonsoft converter that reads a JSON value of seconds into a TimeSpan for TimeSpan-typed
 * members.
 */
using Newtonsoft.Json;
using System;

namespace Sellaro.WechatMP.JsonConverters
{
    internal class SecondToTimespanConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {

            // Convert.ToInt64 accepts integer tokens and numeric strings, so 90 or "90" both
            // become one minute thirty seconds, and a null token yields zero.
            return TimeSpan.FromSeconds(Convert.ToInt64(reader.Value));
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(TimeSpan);
        }
    }
}
