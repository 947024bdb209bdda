/*
 * Converters that shape values for JavaScript clients rather than strict JSON.
 * ExtJsonDateConverter writes dates as whole JavaScript tick numbers and reads back either date
 * strings or tick integers. JsonConfigConverter writes primitives bare and flattens other objects
 * one level into their public fields and readable properties. JsonUnquotedStringConverter writes
 * any value's ToString() with no quotes. None of the three ever writes a JSON null: a null value
 * becomes the raw token undefined. Only the date converter can read.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using bravator.Helpers;
using bravator.Models;
using System;
using Type = System.Type;
using System.Reflection;
using System.Globalization;

namespace bravator.Json
{
  /// <summary>
  /// Always deliver dates as JavaScript-compatible UTC dates
  /// Clients will be *REQUIRED* to convert them to UTC time, and will
  /// be responsible for converting display back to local (or zoned) time.
  /// </summary>
  public class ExtJsonDateConverter : DateTimeConverterBase
  {
    /// <summary>
    /// Writes a bare number, not a quoted string, so the client gets a numeric timestamp.
    /// </summary>
    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
      if (value == null)
      {
        writer.WriteRawValue("undefined");
      }
      else
      {
        // Math.Truncate drops any fraction from Helper.GetJavaScriptTicks, so a result of 1500.7
        // is written as 1500.
        writer.WriteRawValue(String.Format("{0}", Math.Truncate(Helper.GetJavaScriptTicks((DateTime)value))).ToString());
      }
    }

    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
    {
      if (reader.Value == null)
        return null;

      DateTime dt;
      // A parseable date string is tried first, and DateTime.TryParse uses the current culture.
      // Only if that fails is the text read as a 64-bit tick count.
      if (DateTime.TryParse(reader.Value.ToString(), out dt))
        return dt;

      long l;
      if (Int64.TryParse(reader.Value.ToString(), out l))
        return Helper.ParseTicksUTC(l);

      // Text that is neither a date nor an integer yields null rather than an exception.
      return null;
    }
  }

  /// <summary>
  /// CanConvert accepts every type, so the whole serialized graph passes through here when the
  /// converter is registered for a serializer.
  /// </summary>
  public class JsonConfigConverter : JsonConverter
  {
    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
      // A bool is spelled out as lowercase true or false, because Convert.ToString would give
      // "True". Other primitives use the invariant culture, so 1.5 is written as 1.5 and not 1,5.
      // Strings are written raw, without quotes or escaping.
      if (value == null)
        writer.WriteRawValue("undefined");
      else if (value is string || value.GetType().IsPrimitive)
        // treat primitive and string as normal
        writer.WriteRawValue(value is bool ? ((bool)value ? "true" : "false") : Convert.ToString(value, CultureInfo.InvariantCulture));
      else
      {
        writer.WriteStartObject();
        Type t = value.GetType();
        FieldInfo[] fields = t.GetFields();

        // Public instance fields are written first, then readable public properties. Only one
        // level is flattened: non-string members go to WriteValue and do not come back through
        // this converter.
        foreach (FieldInfo field in fields)
        {
          writer.WritePropertyName(field.Name);
          object fieldValue = field.GetValue(value);
          // String members are emitted raw, so their text is placed in the output exactly as
          // stored.
          if (fieldValue is string)
            writer.WriteRawValue((string)fieldValue);
          else
            writer.WriteValue(fieldValue);
        }


        PropertyInfo[] properties = t.GetProperties();
        foreach (PropertyInfo property in properties)
        {
          if (!property.CanRead)
            continue;
          writer.WritePropertyName(property.Name);
          object propertyValue = property.GetValue(value, null);
          if (propertyValue is string)
            writer.WriteRawValue((string)propertyValue);
          else
            writer.WriteValue(propertyValue);
        }

        writer.WriteEndObject();
      }
    }

    public override bool CanConvert(Type objectType)
    {
      return true;
    }

    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
    {
      throw new NotSupportedException("Reading is not supported by this converter.");
    }
  }

  public class JsonUnquotedStringConverter : JsonConverter
  {
    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
      if (value == null)
        writer.WriteRawValue("undefined");
      else
        // treat primitive and string as normal
        writer.WriteRawValue(value.ToString());
    }

    public override bool CanConvert(Type objectType)
    {
      return true;
    }

    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
    {
      throw new NotSupportedException("Reading is not supported by this converter.");
    }
  }
}
