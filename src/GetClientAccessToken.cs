/*
 * Collects six optional string arguments (clientPublic, clientSecret, audience, iPv4, oS, version)
 * as an IGraphQlInputObject. Each public property keeps its value in a private InputPropertyInfo
 * together with a fixed GraphQL field name. GetPropertyValues later returns only the pairs that
 * were assigned, in declaration order. Each property also carries a Newtonsoft JsonConverter, so
 * Json.NET serialization of the object goes through QueryBuilderParameterConverter.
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
    public class GetClientAccessToken : IGraphQlInputObject
    {
        /// <summary>
        /// A field counts as set once its Name is non-null, and every setter below writes a
        /// non-null Name, so these six fields are the only record of which arguments the caller
        /// supplied.
        /// </summary>
        private InputPropertyInfo _clientPublic;
        private InputPropertyInfo _clientSecret;
        private InputPropertyInfo _audience;
        private InputPropertyInfo _iPv4;
        private InputPropertyInfo _os;
        private InputPropertyInfo _version;

        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> ClientPublic
        {
            // The cast cannot fail on a set field, because the setter is the only writer and
            // always stores a QueryBuilderParameter<string>.
            get { return (QueryBuilderParameter<string>)_clientPublic.Value; }
            // Assigning null still stores the name, so the argument is then emitted with a null
            // value; only a property that is never assigned is left out.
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
            // The stored name is "oS" rather than the property's spelling, and GetPropertyValues
            // emits this string, so the casing here decides what is sent.
            set { _os = new InputPropertyInfo { Name = "oS", Value = value }; }
        }
        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> Version
        {
            get { return (QueryBuilderParameter<string>)_version.Value; }
            set { _version = new InputPropertyInfo { Name = "version", Value = value }; }
        }
        /// <summary>
        /// Yields set fields in this fixed order whatever order they were assigned in: setting
        /// Version and then ClientPublic yields clientPublic first, then version. If nothing was
        /// set, the sequence is empty. Callers reach the method only through IGraphQlInputObject
        /// because it is implemented explicitly.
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
        }
    }
}
