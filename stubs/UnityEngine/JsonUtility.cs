// Stand-in for the Unity engine: JsonUtility (public and [SerializeField] fields only, no properties; enums as ints).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace UnityEngine
{
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions s_Compact = MakeOptions(false);
        static readonly JsonSerializerOptions s_Pretty = MakeOptions(true);

        static JsonSerializerOptions MakeOptions(bool pretty)
        {
            var resolver = new DefaultJsonTypeInfoResolver();
            resolver.Modifiers.Add(UnityFields);
            return new JsonSerializerOptions
            {
                TypeInfoResolver = resolver,
                WriteIndented = pretty,
                IndentSize = 4,
                NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals,
                MaxDepth = 64
            };
        }

        // The fields Unity serializes: public or [SerializeField], not static, readonly, [NonSerialized],
        // delegates, dictionaries or references to UnityEngine objects; base class fields first.
        internal static List<FieldInfo> SerializedFields(Type type)
        {
            var chain = new List<Type>();
            for (Type t = type; t != null && t != typeof(object) && t != typeof(Object) && t != typeof(ValueType); t = t.BaseType)
            {
                chain.Insert(0, t);
            }
            var fields = new List<FieldInfo>();
            foreach (var t in chain)
            {
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false))
                    {
                        continue;
                    }
                    if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true))
                    {
                        continue;
                    }
                    Type ft = f.FieldType;
                    // Fields that refer to UnityEngine objects are dropped here, while Unity's
                    // ToJson writes such references as instance IDs.
                    if (typeof(Delegate).IsAssignableFrom(ft) || typeof(Object).IsAssignableFrom(ft) || typeof(IDictionary).IsAssignableFrom(ft))
                    {
                        continue;
                    }
                    fields.Add(f);
                }
            }
            return fields;
        }

        static void UnityFields(JsonTypeInfo info)
        {
            if (info.Kind != JsonTypeInfoKind.Object)
            {
                return;
            }
            info.Properties.Clear();
            foreach (var f in SerializedFields(info.Type))
            {
                FieldInfo field = f;
                var p = info.CreateJsonPropertyInfo(field.FieldType, field.Name);
                // A null string is written as "", as Unity does.
                p.Get = field.FieldType == typeof(string) ? (obj => field.GetValue(obj) ?? string.Empty) : (obj => field.GetValue(obj));
                p.Set = (obj, value) => field.SetValue(obj, value);
                info.Properties.Add(p);
            }
        }

        public static string ToJson(object obj)
        {
            return ToJson(obj, false);
        }

        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj == null)
            {
                return string.Empty;
            }
            return JsonSerializer.Serialize(obj, obj.GetType(), prettyPrint ? s_Pretty : s_Compact);
        }

        public static T FromJson<T>(string json)
        {
            return (T)JsonSerializer.Deserialize(json, typeof(T), s_Compact);
        }

        // Sets the fields named in the json, leaving the others as they are.
        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            if (objectToOverwrite == null)
            {
                throw new ArgumentNullException("objectToOverwrite");
            }
            var fields = new Dictionary<string, FieldInfo>();
            foreach (var f in SerializedFields(objectToOverwrite.GetType()))
            {
                fields[f.Name] = f;
            }
            using (var doc = JsonDocument.Parse(json))
            {
                foreach (var prop in doc.RootElement.EnumerateObject())
                {
                    FieldInfo f;
                    if (fields.TryGetValue(prop.Name, out f))
                    {
                        f.SetValue(objectToOverwrite, prop.Value.Deserialize(f.FieldType, s_Compact));
                    }
                }
            }
        }
    }
}
