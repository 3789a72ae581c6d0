/*
 * Carries the two arguments for changing a login's status: the identifier string and a nullable
 * UserLoginStatus. GetPropertyValues yields each one only once it has been set.
 */
#nullable enable

using Enum = System.Enum;

namespace WelsaDex.Sdk
{
    public class UpdateUserLoginStatus : IGraphQlInputObject
    {
        private InputPropertyInfo _identifier;
        private InputPropertyInfo _status;

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> Identifier
        {
            get { return (QueryBuilderParameter<string>)_identifier.Value; }
            set { _identifier = new InputPropertyInfo { Name = "identifier", Value = value }; }
        }

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<UserLoginStatus?>))]
        public QueryBuilderParameter<UserLoginStatus?> Status
        {
            get { return (QueryBuilderParameter<UserLoginStatus?>)_status.Value; }
            // The status key is "status". Assigning null still yields it, because the presence
            // check reads Name only.
            set { _status = new InputPropertyInfo { Name = "status", Value = value }; }
        }

        /// <summary>
        /// Identifier comes before status in the yielded sequence, whatever order they were
        /// assigned in.
        /// </summary>
        System.Collections.Generic.IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            if (_identifier.Name != null)
                yield return _identifier;

            if (_status.Name != null)
                yield return _status;
        }
    }
}
