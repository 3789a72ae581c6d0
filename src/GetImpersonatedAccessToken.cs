/*
 * Gathers the arguments for an impersonated token as an IGraphQlInputObject: the six shared client
 * fields, a nested PasswordAccess input, and the identifier of the user being impersonated. Each
 * property setter stores its value beside a fixed GraphQL name in a private InputPropertyInfo.
 * GetPropertyValues then returns those pairs in declaration order, skipping any that were never
 * assigned. The JsonConverter attributes send Json.NET serialization of each property through
 * QueryBuilderParameterConverter, typed by the property's value type.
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
    public class GetImpersonatedAccessToken : IGraphQlInputObject
    {
        /// <summary>
        /// These eight fields are the object's whole state. A field whose Name is still null was
        /// never assigned and is skipped when the property values are listed.
        /// </summary>
        private InputPropertyInfo _clientPublic;
        private InputPropertyInfo _clientSecret;
        private InputPropertyInfo _audience;
        private InputPropertyInfo _iPv4;
        private InputPropertyInfo _os;
        private InputPropertyInfo _version;
        /// <summary>
        /// Holds a QueryBuilderParameter&lt;PasswordAccess&gt;, so this argument's value is itself
        /// an input object whose own GetPropertyValues lists userName and password.
        /// </summary>
        private InputPropertyInfo _passwordAccess;
        private InputPropertyInfo _impersonatedUserIdentifier;

        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> ClientPublic
        {
            // Reading a property that was never set returns the Value of an unassigned field
            // instead of a caller-supplied parameter.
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
            // The GraphQL name stored is "oS", and that exact string is what GetPropertyValues
            // emits.
            set { _os = new InputPropertyInfo { Name = "oS", Value = value }; }
        }
        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> Version
        {
            get { return (QueryBuilderParameter<string>)_version.Value; }
            set { _version = new InputPropertyInfo { Name = "version", Value = value }; }
        }
        [JsonConverter(typeof(QueryBuilderParameterConverter<PasswordAccess>))]
        public QueryBuilderParameter<PasswordAccess> PasswordAccess
        {
            // Its converter is typed with PasswordAccess rather than string, matching the nested
            // input object it carries.
            get { return (QueryBuilderParameter<PasswordAccess>)_passwordAccess.Value; }
            set { _passwordAccess = new InputPropertyInfo { Name = "passwordAccess", Value = value }; }
        }
        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> ImpersonatedUserIdentifier
        {
            get { return (QueryBuilderParameter<string>)_impersonatedUserIdentifier.Value; }
            // Like every setter here, this one records the name even when value is null, so the
            // argument is then emitted with a null value.
            set { _impersonatedUserIdentifier = new InputPropertyInfo { Name = "impersonatedUserIdentifier", Value = value }; }
        }
        /// <summary>
        /// Order is fixed by these checks, not by assignment order. If only
        /// ImpersonatedUserIdentifier and ClientSecret were set, the result is clientSecret
        /// followed by impersonatedUserIdentifier, two entries in all.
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
            if (_passwordAccess.Name != null)
                yield return _passwordAccess;
            if (_impersonatedUserIdentifier.Name != null)
                yield return _impersonatedUserIdentifier;
        }
    }
}
