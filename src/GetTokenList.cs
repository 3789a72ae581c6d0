/*
 * Describes the filters for listing tokens. There are four single-value string filters, two string
 * collections and one collection of nullable TokenStatus values. Assigned filters become named
 * entries, and GetPropertyValues yields just those, in field order, for the query builder to turn
 * into arguments.
 */
#nullable enable

using Enum = System.Enum;

namespace WelsaDex.Sdk
{
    public class GetTokenList : IGraphQlInputObject
    {
        private InputPropertyInfo _tokenKey;
        private InputPropertyInfo _identifier;
        private InputPropertyInfo _tokenType;
        /// <summary>
        /// The collection-valued filters keep their whole ICollection inside a single entry. The
        /// list becomes one argument, not one entry per element.
        /// </summary>
        private InputPropertyInfo _referenceIds;
        private InputPropertyInfo _crossReferenceIds;
        private InputPropertyInfo _status;
        private InputPropertyInfo _jObjectType;

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> TokenKey
        {
            get { return (QueryBuilderParameter<string>)_tokenKey.Value; }
            // Setting the same filter again overwrites the earlier entry rather than adding a
            // second one.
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

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<System.Collections.Generic.ICollection<string>>))]
        public QueryBuilderParameter<System.Collections.Generic.ICollection<string>> ReferenceIds
        {
            get { return (QueryBuilderParameter<System.Collections.Generic.ICollection<string>>)_referenceIds.Value; }
            set { _referenceIds = new InputPropertyInfo { Name = "referenceIds", Value = value }; }
        }

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<System.Collections.Generic.ICollection<string>>))]
        public QueryBuilderParameter<System.Collections.Generic.ICollection<string>> CrossReferenceIds
        {
            get { return (QueryBuilderParameter<System.Collections.Generic.ICollection<string>>)_crossReferenceIds.Value; }
            set { _crossReferenceIds = new InputPropertyInfo { Name = "crossReferenceIds", Value = value }; }
        }

        /// <summary>
        /// Status takes a collection of nullable TokenStatus values, so several statuses can be
        /// given as one filter argument.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<System.Collections.Generic.ICollection<TokenStatus?>>))]
        public QueryBuilderParameter<System.Collections.Generic.ICollection<TokenStatus?>> Status
        {
            get { return (QueryBuilderParameter<System.Collections.Generic.ICollection<TokenStatus?>>)_status.Value; }
            // An empty collection or a null still counts as set. The check in GetPropertyValues
            // looks only at Name, never at Value.
            set { _status = new InputPropertyInfo { Name = "status", Value = value }; }
        }

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> JObjectType
        {
            get { return (QueryBuilderParameter<string>)_jObjectType.Value; }
            set { _jObjectType = new InputPropertyInfo { Name = "jObjectType", Value = value }; }
        }

        /// <summary>
        /// Lazily yields up to seven entries. With only Status and TokenKey set, the sequence is
        /// tokenKey then status, whatever order they were assigned in.
        /// </summary>
        System.Collections.Generic.IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            if (_tokenKey.Name != null)
                yield return _tokenKey;

            if (_identifier.Name != null)
                yield return _identifier;

            if (_tokenType.Name != null)
                yield return _tokenType;

            if (_referenceIds.Name != null)
                yield return _referenceIds;

            if (_crossReferenceIds.Name != null)
                yield return _crossReferenceIds;

            if (_status.Name != null)
                yield return _status;

            if (_jObjectType.Name != null)
                yield return _jObjectType;
        }
    }
}
