/*
 * Holds the arguments for exchanging an expired token and a refresh token as an
 * IGraphQlInputObject, alongside the six shared client fields. Each public property writes its
 * parameter into a private InputPropertyInfo with a fixed GraphQL name. GetPropertyValues lists
 * only the assigned pairs, always in declaration order. Json.NET serializes each property through
 * QueryBuilderParameterConverter<string>, as the attributes specify.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Collections;
using GraphQL;
using GraphQL.Client.Abstractions;
using Newtonsoft.Json;
using GraphQL.Client.Serializer.Newtonsoft;
using Microsoft.Extensions.DependencyInjection;

namespace WelsaDex.Sdk
{
    public class GetRefreshAccessToken : IGraphQlInputObject
    {
        /// <summary>
        /// Eight name/value slots make up the object's state. A slot with a null Name has never
        /// been assigned and is left out of the property list.
        /// </summary>
        private InputPropertyInfo _clientPublic;
        private InputPropertyInfo _clientSecret;
        private InputPropertyInfo _audience;
        private InputPropertyInfo _iPv4;
        private InputPropertyInfo _os;
        private InputPropertyInfo _version;
        private InputPropertyInfo _expiredToken;
        private InputPropertyInfo _refreshToken;

        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> ClientPublic
        {
            // The setter is the only writer and stores QueryBuilderParameter<string>, so casting
            // the stored Value back is consistent.
            get { return (QueryBuilderParameter<string>)_clientPublic.Value; }
            set { _clientPublic = new InputPropertyInfo { Name = "clientPublic", Value = value }; }
        }
        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> ClientSecret
        {
            get { return (QueryBuilderParameter<string>)_clientSecret.Value; }
            set { _clientSecret = new InputPropertyInfo { Name = "clientSecret", Value = value }; }
        }
        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> Audience
        {
            get { return (QueryBuilderParameter<string>)_audience.Value; }
            set { _audience = new InputPropertyInfo { Name = "audience", Value = value }; }
        }
        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> IPv4
        {
            get { return (QueryBuilderParameter<string>)_iPv4.Value; }
            set { _iPv4 = new InputPropertyInfo { Name = "iPv4", Value = value }; }
        }
        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> Os
        {
            get { return (QueryBuilderParameter<string>)_os.Value; }
            // The GraphQL name stored is "oS", and GetPropertyValues emits it exactly as written
            // here.
            set { _os = new InputPropertyInfo { Name = "oS", Value = value }; }
        }
        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> Version
        {
            get { return (QueryBuilderParameter<string>)_version.Value; }
            set { _version = new InputPropertyInfo { Name = "version", Value = value }; }
        }
        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> ExpiredToken
        {
            get { return (QueryBuilderParameter<string>)_expiredToken.Value; }
            // expiredToken and refreshToken are independent slots; nothing here requires both to
            // be set, so either may be emitted alone.
            set { _expiredToken = new InputPropertyInfo { Name = "expiredToken", Value = value }; }
        }
        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> RefreshToken
        {
            get { return (QueryBuilderParameter<string>)_refreshToken.Value; }
            // Assigning null still sets the name, so refreshToken would then be emitted with a
            // null value.
            set { _refreshToken = new InputPropertyInfo { Name = "refreshToken", Value = value }; }
        }
        /// <summary>
        /// Yields in declaration order. If RefreshToken, ExpiredToken and ClientPublic are set in
        /// that order, the output is clientPublic, expiredToken, refreshToken: three entries. If
        /// nothing is set, the sequence is empty.
        /// </summary>
        IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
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
            if (_expiredToken.Name != null)
                yield return _expiredToken;
            if (_refreshToken.Name != null)
                yield return _refreshToken;
        }
    }
}
