using Newtonsoft.Json;

namespace WelsaDex.Sdk
{
    /// <summary>
    /// The value of an argument or input field: a literal, or, when Name is set, a reference to an
    /// operation variable.
    /// </summary>
    public abstract class QueryBuilderParameter
    {
        internal string Name { get; }
        internal string GraphQlTypeName { get; }
        internal bool HasDefaultValue { get; }
        /// <summary>
        /// The literal, or the variable's default value.
        /// </summary>
        internal object Value { get; }

        protected QueryBuilderParameter(string name, string graphQlTypeName, bool hasDefaultValue, object value)
        {
            Name = name;
            GraphQlTypeName = graphQlTypeName;
            HasDefaultValue = hasDefaultValue;
            Value = value;
        }
    }

    public class QueryBuilderParameter<T> : QueryBuilderParameter
    {
        protected QueryBuilderParameter(string name, string graphQlTypeName, bool hasDefaultValue, T value)
            : base(name, graphQlTypeName, hasDefaultValue, value)
        {}

        internal QueryBuilderParameter(T value) : base(null, null, false, value)
        {}

        public static implicit operator QueryBuilderParameter<T>(T value) => new QueryBuilderParameter<T>(value);
    }

    /// <summary>
    /// An operation variable, e.g. new GraphQlQueryParameter&lt;CreateToken&gt;("input", "CreateToken!"). Used as an
    /// argument it renders $input; WithParameter declares it in the operation header.
    /// </summary>
    public class GraphQlQueryParameter<T> : QueryBuilderParameter<T>
    {
        public GraphQlQueryParameter(string name, string graphQlTypeName)
            : base(name, graphQlTypeName, false, default)
        {}

        public GraphQlQueryParameter(string name, string graphQlTypeName, T defaultValue)
            : base(name, graphQlTypeName, true, defaultValue)
        {}
    }

    /// <summary>
    /// Writes an input property as its parameter's value and reads a value back into a parameter.
    /// </summary>
    public class QueryBuilderParameterConverter<T> : JsonConverter
    {
        public override bool CanConvert(Type objectType) => objectType == typeof(QueryBuilderParameter<T>);

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) =>
            serializer.Serialize(writer, ((QueryBuilderParameter)value)?.Value);

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer) =>
            reader.TokenType == JsonToken.Null ? null : new QueryBuilderParameter<T>(serializer.Deserialize<T>(reader));
    }

    /// <summary>
    /// Writes an input object as the API reads it: only its assigned fields, under their wire names.
    /// </summary>
    internal class GraphQlInputObjectConverter : JsonConverter
    {
        public override bool CanRead => false;

        public override bool CanConvert(Type objectType) => typeof(IGraphQlInputObject).IsAssignableFrom(objectType);

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteStartObject();
            foreach (var property in ((IGraphQlInputObject)value).GetPropertyValues())
            {
                writer.WritePropertyName(property.Name);
                serializer.Serialize(writer, ((QueryBuilderParameter)property.Value)?.Value);
            }
            writer.WriteEndObject();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer) =>
            throw new NotSupportedException();
    }

    public struct InputPropertyInfo
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class QueryBuilderArgumentInfo
    {
        public string ArgumentName { get; set; }
        public QueryBuilderParameter ArgumentValue { get; set; }
    }
}
