/*
 * Holds the token key and type to validate, the same two arguments under the same names as
 * ApplyToken. GetPropertyValues exposes each one only when it has been assigned.
 */
#nullable enable

using Enum = System.Enum;

namespace WelsaDex.Sdk
{
    public class ValidateToken : IGraphQlInputObject
    {
        private InputPropertyInfo _tokenKey;
        private InputPropertyInfo _tokenType;

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> TokenKey
        {
            get { return (QueryBuilderParameter<string>)_tokenKey.Value; }
            // Each assignment replaces the stored entry, so the last value wins.
            set { _tokenKey = new InputPropertyInfo { Name = "tokenKey", Value = value }; }
        }

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> TokenType
        {
            get { return (QueryBuilderParameter<string>)_tokenType.Value; }
            set { _tokenType = new InputPropertyInfo { Name = "tokenType", Value = value }; }
        }

        /// <summary>
        /// A key set without a type yields only tokenKey. When both are set, tokenKey always comes
        /// before tokenType.
        /// </summary>
        System.Collections.Generic.IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            if (_tokenKey.Name != null)
                yield return _tokenKey;

            if (_tokenType.Name != null)
                yield return _tokenType;
        }
    }
}
