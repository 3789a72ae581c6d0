/*
 * Holds the arguments for fetching one token: tokenKey, identifier and tokenType.
 * GetPropertyValues returns them as named entries only when they are set, and always in that
 * order.
 */
#nullable enable

using Enum = System.Enum;

namespace WelsaDex.Sdk
{
    public class GetToken : IGraphQlInputObject
    {
        private InputPropertyInfo _tokenKey;
        private InputPropertyInfo _identifier;
        private InputPropertyInfo _tokenType;

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> TokenKey
        {
            get { return (QueryBuilderParameter<string>)_tokenKey.Value; }
            // Each assignment replaces the whole entry, so the last value wins and the argument
            // appears at most once.
            set { _tokenKey = new InputPropertyInfo { Name = "tokenKey", Value = value }; }
        }

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> Identifier
        {
            get { return (QueryBuilderParameter<string>)_identifier.Value; }
            set { _identifier = new InputPropertyInfo { Name = "identifier", Value = value }; }
        }

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> TokenType
        {
            get { return (QueryBuilderParameter<string>)_tokenType.Value; }
            set { _tokenType = new InputPropertyInfo { Name = "tokenType", Value = value }; }
        }

        /// <summary>
        /// This method can be reached only through the IGraphQlInputObject interface because it is
        /// implemented explicitly. Code holding a plain GetToken reference must cast before calling
        /// it.
        /// </summary>
        System.Collections.Generic.IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            if (_tokenKey.Name != null)
                yield return _tokenKey;

            if (_identifier.Name != null)
                yield return _identifier;

            if (_tokenType.Name != null)
                yield return _tokenType;
        }
    }
}
