using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using bravator.Localization;
using Fluke.Calibration.Logger;


namespace bravator.Helpers
{
    /// <summary>
    /// Reflection helpers that copy submitted or configured values onto model objects by property
    /// name.
    /// </summary>
    public static class ConfigHelper
    {
        /// <summary>
        /// Sets a public property by name after converting the value to the property's type. A null
        /// target, or a property that is unknown or read-only, is ignored silently. Conversion
        /// failures are rethrown with the expected type name appended.
        /// </summary>
        public static void SetPropertyByName(this object target, string propertyName, object value)
        {
            MTLogger.Log("SetPropertyByName", LogMessageVerbosity.Normal);
            MTLogger.Log(string.Format("  target: {0}", target));
            MTLogger.Log("  propertyName: " + propertyName);
            MTLogger.Log(string.Format("  value: {0}", value));

            if (target == null) return;

            PropertyInfo propInfo = target.GetType().GetProperty(propertyName);
            if (propInfo == null || !propInfo.CanWrite) return;

            // Null and DBNull skip conversion and are assigned as given, which suits nullable and
            // reference properties.
            if (value != null && value.GetType() != typeof(System.DBNull))
            {
                System.Type propType = propInfo.PropertyType;
                // Nullable properties convert to their underlying type, so "5" can set an int?
                // property.
                if (propType.IsGenericType && propType.GetGenericTypeDefinition() == typeof(Nullable<>))
                {
                    MTLogger.Log("Get property base type for nullable...");
                    propType = propType.GetGenericArguments()[0];
                }

                MTLogger.Log("Property type: " + propType.FullName);

                var valType = value.GetType();
                MTLogger.Log("Value Type: " + valType.FullName);

                if (!valType.IsAssignableFrom(propType) && value is IConvertible)
                {
                    MTLogger.Log("Property is not assignable, but value is convertible");
                    if (propType.FullName == "System.Guid")
                    {
                        // Check explicitly for Guid
                        MTLogger.Log("Handling GUID value...");
                        try
                        {
                            // An empty string becomes null here. Any other text must be a
                            // parseable GUID.
                            value = string.IsNullOrEmpty(value.ToString()) ? null : Convert.ChangeType(Guid.Parse(value.ToString()), propType, CultureInfo.InvariantCulture);
                        }
                        catch (Exception gEx)
                        {
                           MTLogger.Log(string.Format("Failed converting value {0} to type {1}", value, propType));
                            MTLogger.Log(gEx);
                            throw new Exception(gEx.Message + " " + L.__("EXPECTED_DATA_TYPE") + ": " + propType.ToString().Replace("System.",string.Empty), gEx);
                        }
                    }
                    else
                    {
                        MTLogger.Log("Handling typical value...");
                        try
                        {
                            // The following code fails for DateTime or binary columns.  
                            value = Convert.ChangeType(value, propType, CultureInfo.InvariantCulture);
                            MTLogger.Log(string.Format("Converted Value: {0}", value));
                        }
                        catch (Exception ex)
                        {
                            MTLogger.Log(string.Format("Failed converting value {0} to type {1}", value, propType));
                            MTLogger.Log(ex);
                            throw new Exception(ex.Message + " " + L.__("EXPECTED_DATA_TYPE") + ": " + propType.ToString().Replace("System.", string.Empty), ex);
                        }
                    }
                }
            }

            // LINQ to SQL Binary properties are wrapped from a byte array. A value that is not a
            // byte[] is passed on as null.
            if (propInfo.PropertyType.Equals(typeof(Binary)))
            {
                MTLogger.Log(string.Format("Setting Linq Binary field: {0}={1}", target, value));
                propInfo.SetValue(target, new Binary(value as byte[]), BindingFlags.SetProperty, null, null, null);
            }
            else
            {
                MTLogger.Log(string.Format("Setting field: {0}={1}", target, value));
                propInfo.SetValue(target, value, null);
            }
        }

        /// <summary>
        /// Parse a datetime value from a specific culture into a datetime
        /// </summary>
        /// <param name="value">DateTime value to parse</param>
        /// <returns>DateTime in UTC</returns>
        public static DateTime? ConvertDateTime(object value)
        {
            var oldCulture = Thread.CurrentThread.CurrentCulture;
            var date = DateTime.Now;
            Thread.CurrentThread.CurrentCulture = LocalizationService.GetUserCulture();
            // Check user culture to be format to be enven format
            if (!DateTime.TryParse(value.ToString(), out date))
            {
                // If not events, set to US culture - most probably due to JSON 
                Thread.CurrentThread.CurrentCulture = LocalizationService.GetDefaultCulture();
                if (!DateTime.TryParse(value.ToString(), out date))
                {
                    Thread.CurrentThread.CurrentCulture = oldCulture;
                    return null;
                }
            }
            Thread.CurrentThread.CurrentCulture = oldCulture;

            // Just to rule out date saving issues, save the time as UTC only
            if(date.Kind == DateTimeKind.Local)
                return date.ToUniversalTime();
            return date;
        }

        /// <summary>
        /// Applies each dictionary entry to the same-named writable property, skipping unknown
        /// keys. Values are converted by property type, as described below.
        /// </summary>
        public static void SetProperties(this object target, IDictionary<string, object> properties)
        {
            foreach (string key in properties.Keys)
            {
                PropertyInfo propInfo = target.GetType().GetProperty(key);
                if (propInfo == null || !propInfo.CanWrite)
                {
                    continue;
                }

                var value = properties[key];
                // An empty value for an int? property is stored as 0, not null.
                if (value != null && string.IsNullOrEmpty(value.ToString()) && propInfo.PropertyType == typeof(int?))
                    value = 0;

                if (value != null && !(value.GetType().IsAssignableFrom(propInfo.PropertyType)))
                {
                    if (!(propInfo.PropertyType.IsPrimitive || propInfo.PropertyType == typeof(string)))
                    {
                        // For non-primitive, non-string properties such as nullables, Guid or
                        // DateTime, an empty string means null.
                        if (value is string  && string.IsNullOrEmpty((string)value))
                            value = null;
                        else
                        {
                            var type = Nullable.GetUnderlyingType(propInfo.PropertyType) ?? propInfo.PropertyType;
                            if(type == typeof(DateTime))
                            {
                                // Check if we are passed in JSON ticks. Will always be UTC.
                                long ticks;
                                // An all-digit value is taken as JavaScript milliseconds in UTC.
                                // Anything else is parsed as a culture-formatted date.
                                if (long.TryParse(value.ToString(), out ticks))
                                    value = Helper.ParseTicksUTC(Convert.ToDouble(ticks));
                                // If we are passed in full datetime values.
                                else
                                    // Check culture to ensure to user locale is properly parsed
                                    value = ConfigHelper.ConvertDateTime(value);
                            }
                            else if (type == typeof(Guid))
                                value = Guid.Parse(value.ToString());
                            else if (type.IsEnum)
                                value = Enum.Parse(type, value.ToString());
                            // If value is not specifically string, check if nullable
                            value = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
                        }
                    }
                    else
                    {
                        // We use the ConvertDateTime util because recieviong the date from the client as JSON, the enve formatting we use
                        // will fail as the user's region settings most probably don't expect #/#/#### - M/d/yyyy 
                        if(propInfo.PropertyType == typeof(DateTime))
                            value = ConfigHelper.ConvertDateTime(value);
                        else
                            value = Convert.ChangeType(value, propInfo.PropertyType, CultureInfo.InvariantCulture);
                    }
                }
                propInfo.GetSetMethod().Invoke(target, new object[] { value });
            }
        }

        public static object GetPropertyValueByName(this object obj, string propertyName)
        {
            if (obj == null) return null;
            PropertyInfo propInfo = obj.GetType().GetProperty(propertyName);
            if (propInfo != null && propInfo.CanRead)
                return propInfo.GetValue(obj, null);
                
            return null;
        }

        /// <summary>
        /// Returns the fallback only when obj is null or the property is missing or unreadable. A
        /// value of another type throws on the cast.
        /// </summary>
        public static T GetPropertyValueByName<T>(this object obj, string propertyName, T valueIfPropertyNotDeclared)
        {
            if (obj == null) return valueIfPropertyNotDeclared;
            PropertyInfo propInfo = obj.GetType().GetProperty(propertyName);
            if (propInfo != null && propInfo.CanRead)
                return (T)propInfo.GetValue(obj, null);

            return valueIfPropertyNotDeclared;
        }

        /// <summary>
        /// This function applies a configuration to a base object. If the surplus configuration is defined for a particular field in the base object
        /// the base object config value is overwritten
        /// </summary>
        /// <param name="target">Base table/model</param>
        /// <param name="config">Config to apply to base table/model</param>
        /// <returns>Base table/model with the config applied; if no config, returns target and if no target, returns config</returns>
        public static object ApplyConfig(this object target, object config)
        {
            if (config == null)
                return target;
            if (target == null)
                return config;

            PropertyInfo[] targetFields = target.GetType().GetProperties();
            var configFields = config.GetType().GetProperties();
            foreach (var field in configFields)
            {
                PropertyInfo propInfo = targetFields.FirstOrDefault(p => p.Name == field.Name && p.CanWrite);
                if (propInfo != null)
                {
                    var newValue = field.GetValue(config, null);
                    propInfo.SetValue(target, newValue, null);
                }
            }
            return target;
        }
    }
}
