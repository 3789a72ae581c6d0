/*
 * Collects the arguments for creating a token: six string parameters and one nullable UTC expiry.
 * Each one is stored as a name/value entry as soon as its setter runs. The query builder reads the
 * object through the explicit IGraphQlInputObject.GetPropertyValues, which yields only the
 * assigned entries, in declaration order. Every property also has a Newtonsoft.Json converter
 * attribute, so serializing the object directly goes through QueryBuilderParameterConverter for
 * each field.
 */
#nullable enable

using Enum = System.Enum;

namespace WelsaDex.Sdk
{
    public class CreateToken : IGraphQlInputObject
    {
        /// <summary>
        /// Each backing field holds both the argument name and its value. Until the matching setter
        /// runs, its Name is null, and that is how unassigned arguments are told apart from
        /// assigned ones.
        /// </summary>
        private InputPropertyInfo _identifier;
        private InputPropertyInfo _tokenType;
        private InputPropertyInfo _referenceId;
        private InputPropertyInfo _crossReferenceId;
        private InputPropertyInfo _jObjectType;
        private InputPropertyInfo _jObject;
        private InputPropertyInfo _expireUtc;

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> Identifier
        {
            get { return (QueryBuilderParameter<string>)_identifier.Value; }
            // Assigning null still stores a named entry. GetPropertyValues therefore yields
            // identifier with a null value rather than leaving it out.
            set { _identifier = new InputPropertyInfo { Name = "identifier", Value = value }; }
        }

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> TokenType
        {
            get { return (QueryBuilderParameter<string>)_tokenType.Value; }
            set { _tokenType = new InputPropertyInfo { Name = "tokenType", Value = value }; }
        }

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> ReferenceId
        {
            get { return (QueryBuilderParameter<string>)_referenceId.Value; }
            set { _referenceId = new InputPropertyInfo { Name = "referenceId", Value = value }; }
        }

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> CrossReferenceId
        {
            get { return (QueryBuilderParameter<string>)_crossReferenceId.Value; }
            set { _crossReferenceId = new InputPropertyInfo { Name = "crossReferenceId", Value = value }; }
        }

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> JObjectType
        {
            get { return (QueryBuilderParameter<string>)_jObjectType.Value; }
            set { _jObjectType = new InputPropertyInfo { Name = "jObjectType", Value = value }; }
        }

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> JObject
        {
            get { return (QueryBuilderParameter<string>)_jObject.Value; }
            set { _jObject = new InputPropertyInfo { Name = "jObject", Value = value }; }
        }

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<System.DateTime?>))]
        public QueryBuilderParameter<System.DateTime?> ExpireUtc
        {
            get { return (QueryBuilderParameter<System.DateTime?>)_expireUtc.Value; }
            set { _expireUtc = new InputPropertyInfo { Name = "expireUtc", Value = value }; }
        }

        /// <summary>
        /// Enumeration is lazy: the fields are read when the caller iterates, not when this method
        /// is called, so setters run in between still show up. For example, setting ExpireUtc and
        /// then Identifier yields identifier first and expireUtc last. Setting Identifier twice
        /// yields it once, carrying the second value.
        /// </summary>
        System.Collections.Generic.IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            if (_identifier.Name != null)
                yield return _identifier;

            if (_tokenType.Name != null)
                yield return _tokenType;

            if (_referenceId.Name != null)
                yield return _referenceId;

            if (_crossReferenceId.Name != null)
                yield return _crossReferenceId;

            if (_jObjectType.Name != null)
                yield return _jObjectType;

            if (_jObject.Name != null)
                yield return _jObject;

            if (_expireUtc.Name != null)
                yield return _expireUtc;
        }
    }
}
