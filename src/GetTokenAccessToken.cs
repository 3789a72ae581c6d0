/*
 * Gathers the eight string arguments for obtaining an access token from an existing token,
 * together with client credentials and caller details. Each setter stores a name/value pair.
 * GetPropertyValues later walks the fields in declaration order and yields only the pairs whose
 * name was filled in, so arguments that were never assigned are left out of the input.
 */
#nullable enable

using Enum = System.Enum;

namespace WelsaDex.Sdk
{
    public class GetTokenAccessToken : IGraphQlInputObject
    {
        /// <summary>
        /// Every field starts at its default with a null Name. That null is the only marker
        /// GetPropertyValues uses to decide whether an argument was supplied.
        /// </summary>
        private InputPropertyInfo _clientPublic;
        private InputPropertyInfo _clientSecret;
        private InputPropertyInfo _audience;
        private InputPropertyInfo _iPv4;
        private InputPropertyInfo _os;
        private InputPropertyInfo _version;
        private InputPropertyInfo _tokenKey;
        private InputPropertyInfo _tokenType;

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> ClientPublic
        {
            get { return (QueryBuilderParameter<string>)_clientPublic.Value; }
            set { _clientPublic = new InputPropertyInfo { Name = "clientPublic", Value = value }; }
        }

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> ClientSecret
        {
            get { return (QueryBuilderParameter<string>)_clientSecret.Value; }
            // The setter does no check or transformation; the parameter goes straight into the
            // entry.
            set { _clientSecret = new InputPropertyInfo { Name = "clientSecret", Value = value }; }
        }

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> Audience
        {
            get { return (QueryBuilderParameter<string>)_audience.Value; }
            set { _audience = new InputPropertyInfo { Name = "audience", Value = value }; }
        }

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> IPv4
        {
            get { return (QueryBuilderParameter<string>)_iPv4.Value; }
            // The argument key is "iPv4", with a lower-case first letter unlike the property name.
            set { _iPv4 = new InputPropertyInfo { Name = "iPv4", Value = value }; }
        }

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> Os
        {
            get { return (QueryBuilderParameter<string>)_os.Value; }
            // The key written here is "oS", not "os" or "Os". GetPropertyValues passes this Name
            // on unchanged, so editing the string changes the argument name the builder receives.
            set { _os = new InputPropertyInfo { Name = "oS", Value = value }; }
        }

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> Version
        {
            get { return (QueryBuilderParameter<string>)_version.Value; }
            set { _version = new InputPropertyInfo { Name = "version", Value = value }; }
        }

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> TokenKey
        {
            get { return (QueryBuilderParameter<string>)_tokenKey.Value; }
            set { _tokenKey = new InputPropertyInfo { Name = "tokenKey", Value = value }; }
        }

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> TokenType
        {
            get { return (QueryBuilderParameter<string>)_tokenType.Value; }
            set { _tokenType = new InputPropertyInfo { Name = "tokenType", Value = value }; }
        }

        /// <summary>
        /// The order is fixed by these checks, not by the order of assignment. Setting TokenType,
        /// then ClientPublic, then Os yields clientPublic, oS, tokenType. An object with nothing
        /// assigned yields an empty sequence.
        /// </summary>
        System.Collections.Generic.IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            if (_clientPublic.Name != null)
                yield return _clientPublic;

            if (_clientSecret.Name != null)
                yield return _clientSecret;

            if (_audience.Name != null)
                yield return _audience;

            if (_iPv4.Name != null)
                yield return _iPv4;

            if (_os.Name != null)
                yield return _os;

            if (_version.Name != null)
                yield return _version;

            if (_tokenKey.Name != null)
                yield return _tokenKey;

            if (_tokenType.Name != null)
                yield return _tokenType;
        }
    }
}
