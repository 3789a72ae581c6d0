/*
 * Input object holding a userName and a password, each optional. It is the value type of the
 * passwordAccess argument in the password and impersonated token inputs. Each setter records its
 * GraphQL name, and GetPropertyValues yields userName and then password, skipping any that were
 * never assigned.
 */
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
    public class PasswordAccess : IGraphQlInputObject
    {
        private InputPropertyInfo _userName;
        private InputPropertyInfo _password;

        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> UserName
        {
            get { return (QueryBuilderParameter<string>)_userName.Value; }
            set { _userName = new InputPropertyInfo { Name = "userName", Value = value }; }
        }
        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> Password
        {
            get { return (QueryBuilderParameter<string>)_password.Value; }
            // The name is recorded even if value is null, so an explicit null password is emitted
            // rather than omitted.
            set { _password = new InputPropertyInfo { Name = "password", Value = value }; }
        }
        /// <summary>
        /// Returns zero, one or two entries; for example, setting only Password yields just the
        /// password pair.
        /// </summary>
        IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            if (_userName.Name != null)
                yield return _userName;
            if (_password.Name != null)
                yield return _password;
        }
    }
}
