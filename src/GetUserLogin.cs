/*
 * Carries the lookup arguments for a user login: a nullable integer id and two strings.
 * GetPropertyValues exposes each one to the query builder only after it has been assigned.
 */
#nullable enable

using Enum = System.Enum;

namespace WelsaDex.Sdk
{
    public class GetUserLogin : IGraphQlInputObject
    {
        private InputPropertyInfo _id;
        private InputPropertyInfo _identifier;
        private InputPropertyInfo _application;

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> Id
        {
            get { return (QueryBuilderParameter<int?>)_id.Value; }
            // Setting Id to null still registers the id argument, because presence depends on Name
            // alone.
            set { _id = new InputPropertyInfo { Name = "id", Value = value }; }
        }

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> Identifier
        {
            get { return (QueryBuilderParameter<string>)_identifier.Value; }
            set { _identifier = new InputPropertyInfo { Name = "identifier", Value = value }; }
        }

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> Application
        {
            get { return (QueryBuilderParameter<string>)_application.Value; }
            set { _application = new InputPropertyInfo { Name = "application", Value = value }; }
        }

        /// <summary>
        /// Yields in the fixed order id, identifier, application. With none set, nothing is
        /// yielded.
        /// </summary>
        System.Collections.Generic.IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            if (_id.Name != null)
                yield return _id;

            if (_identifier.Name != null)
                yield return _identifier;

            if (_application.Name != null)
                yield return _application;
        }
    }
}
