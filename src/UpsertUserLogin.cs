/*
 * Collects the arguments for inserting or updating a user login. There are four strings, two
 * string collections for roles and permissions, and a nullable UTC timestamp. Every setter wraps
 * its value in a named entry. GetPropertyValues yields the assigned entries in field order and
 * leaves out any the caller never set, so a partial object carries only the chosen fields.
 */
#nullable enable

using Enum = System.Enum;

namespace WelsaDex.Sdk
{
    public class UpsertUserLogin : IGraphQlInputObject
    {
        private InputPropertyInfo _identifier;
        private InputPropertyInfo _username;
        private InputPropertyInfo _passwordKey;
        /// <summary>
        /// PasswordKey and PasswordHashed are separate arguments. This class passes each through as
        /// given and does no hashing itself.
        /// </summary>
        private InputPropertyInfo _passwordHashed;
        /// <summary>
        /// Roles and Permissions are string collections here, while the result type AccessToken
        /// exposes Roles as a single string.
        /// </summary>
        private InputPropertyInfo _roles;
        private InputPropertyInfo _permissions;
        /// <summary>
        /// Like the other fields, this starts with a null Name until LastUpdateUtc is assigned.
        /// </summary>
        private InputPropertyInfo _lastUpdateUtc;

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> Identifier
        {
            get { return (QueryBuilderParameter<string>)_identifier.Value; }
            set { _identifier = new InputPropertyInfo { Name = "identifier", Value = value }; }
        }

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> Username
        {
            get { return (QueryBuilderParameter<string>)_username.Value; }
            set { _username = new InputPropertyInfo { Name = "username", Value = value }; }
        }

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> PasswordKey
        {
            get { return (QueryBuilderParameter<string>)_passwordKey.Value; }
            set { _passwordKey = new InputPropertyInfo { Name = "passwordKey", Value = value }; }
        }

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> PasswordHashed
        {
            get { return (QueryBuilderParameter<string>)_passwordHashed.Value; }
            // Storing null still marks the argument present, so GetPropertyValues yields
            // passwordHashed with a null value rather than dropping it.
            set { _passwordHashed = new InputPropertyInfo { Name = "passwordHashed", Value = value }; }
        }

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<System.Collections.Generic.ICollection<string>>))]
        public QueryBuilderParameter<System.Collections.Generic.ICollection<string>> Roles
        {
            get { return (QueryBuilderParameter<System.Collections.Generic.ICollection<string>>)_roles.Value; }
            set { _roles = new InputPropertyInfo { Name = "roles", Value = value }; }
        }

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<System.Collections.Generic.ICollection<string>>))]
        public QueryBuilderParameter<System.Collections.Generic.ICollection<string>> Permissions
        {
            get { return (QueryBuilderParameter<System.Collections.Generic.ICollection<string>>)_permissions.Value; }
            set { _permissions = new InputPropertyInfo { Name = "permissions", Value = value }; }
        }

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<System.DateTime?>))]
        public QueryBuilderParameter<System.DateTime?> LastUpdateUtc
        {
            get { return (QueryBuilderParameter<System.DateTime?>)_lastUpdateUtc.Value; }
            set { _lastUpdateUtc = new InputPropertyInfo { Name = "lastUpdateUtc", Value = value }; }
        }

        /// <summary>
        /// Only the Name check decides inclusion. With Identifier and Roles set, the sequence is
        /// identifier then roles. Roles set to an empty collection is still yielded.
        /// </summary>
        System.Collections.Generic.IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            if (_identifier.Name != null)
                yield return _identifier;

            if (_username.Name != null)
                yield return _username;

            if (_passwordKey.Name != null)
                yield return _passwordKey;

            if (_passwordHashed.Name != null)
                yield return _passwordHashed;

            if (_roles.Name != null)
                yield return _roles;

            if (_permissions.Name != null)
                yield return _permissions;

            if (_lastUpdateUtc.Name != null)
                yield return _lastUpdateUtc;
        }
    }
}
