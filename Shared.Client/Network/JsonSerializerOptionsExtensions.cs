/*
 * Sets up System.Text.Json for hub payloads: fields are included, a value declared as BaseEntity
 * travels with a "$type" name beside its members, and a SemanticVersion travels as a string.
 * AddEntityConverters changes the options in place and returns them, so calls can be chained.
 */
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using NuGet.Versioning;
using Shared.Data.Entities;

namespace Shared.Client.Network
{
    /// <summary>
    /// The hub payload settings; the server must read and write the same shapes.
    /// </summary>
    public static class JsonSerializerOptionsExtensions
    {
        public static JsonSerializerOptions AddEntityConverters(this JsonSerializerOptions options)
        {
            // Fields carry value tuples, such as (int created, int updated), as item1/item2.
            options.IncludeFields = true;
            options.Converters.Add(new BaseEntityConverter());
            options.Converters.Add(new SemanticVersionConverter());
            return options;
        }

        /// <summary>
        /// Used only where the declared type is BaseEntity itself: "$type" names the entity class of
        /// Shared.Data.Entities, beside its ordinary members.
        /// </summary>
        private sealed class BaseEntityConverter : JsonConverter<BaseEntity>
        {
            private const string TypeProperty = "$type";

            public override BaseEntity? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                var node = JsonNode.Parse(ref reader)!.AsObject();
                var typeName = node[TypeProperty]?.GetValue<string>()
                    ?? throw new JsonException($"{TypeProperty} missing");
                // For "$type":"Carrier" the lookup is BaseEntity's namespace plus ".Carrier" in
                // BaseEntity's assembly, so a class in any other namespace or assembly is not
                // found and Read throws.
                var type = typeof(BaseEntity).Assembly.GetType($"{typeof(BaseEntity).Namespace}.{typeName}");
                if (type == null || !typeof(BaseEntity).IsAssignableFrom(type))
                    throw new JsonException($"Unknown entity type {typeName}");
                // Removed so the concrete type sees only its own members; deserializing as that
                // type does not enter this converter again.
                node.Remove(TypeProperty);
                return (BaseEntity?)node.Deserialize(type, options);
            }

            public override void Write(Utf8JsonWriter writer, BaseEntity value, JsonSerializerOptions options)
            {
                // Serializing by the runtime type keeps the subclass's members, which a pass typed
                // as BaseEntity would drop; the node is then copied out after "$type".
                var node = JsonSerializer.SerializeToNode(value, value.GetType(), options)!.AsObject();
                writer.WriteStartObject();
                writer.WriteString(TypeProperty, value.GetType().Name);
                foreach (var (name, member) in node)
                {
                    writer.WritePropertyName(name);
                    // A JSON null is held as a null node, so it is written out explicitly and the
                    // member is kept.
                    if (member == null)
                        writer.WriteNullValue();
                    else
                        member.WriteTo(writer, options);
                }
                writer.WriteEndObject();
            }
        }

        private sealed class SemanticVersionConverter : JsonConverter<SemanticVersion>
        {
            /// <summary>
            /// A JSON null never reaches this method: for a reference type the serializer returns
            /// null itself.
            /// </summary>
            public override SemanticVersion? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
                => SemanticVersion.Parse(reader.GetString()!);

            /// <summary>
            /// ToNormalizedString leaves out build metadata, so "1.2.3-beta+abc" is written, and
            /// read back, as "1.2.3-beta".
            /// </summary>
            public override void Write(Utf8JsonWriter writer, SemanticVersion value, JsonSerializerOptions options)
                => writer.WriteStringValue(value.ToNormalizedString());
        }
    }
}
