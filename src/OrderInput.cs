/*
 * Specifies sort order using a string OrderBy and a nullable SearchOrderType. GetPropertyValues
 * includes each one only after its setter has run.
 */
#nullable enable

using Enum = System.Enum;

namespace WelsaDex.Sdk
{
    public class OrderInput : IGraphQlInputObject
    {
        private InputPropertyInfo _orderBy;
        private InputPropertyInfo _orderType;

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> OrderBy
        {
            get { return (QueryBuilderParameter<string>)_orderBy.Value; }
            set { _orderBy = new InputPropertyInfo { Name = "orderBy", Value = value }; }
        }

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<SearchOrderType?>))]
        public QueryBuilderParameter<SearchOrderType?> OrderType
        {
            get { return (QueryBuilderParameter<SearchOrderType?>)_orderType.Value; }
            set { _orderType = new InputPropertyInfo { Name = "orderType", Value = value }; }
        }

        /// <summary>
        /// OrderType may be set without OrderBy, or the other way round. Each is checked on its own
        /// and yielded in the order orderBy, orderType.
        /// </summary>
        System.Collections.Generic.IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            if (_orderBy.Name != null)
                yield return _orderBy;

            if (_orderType.Name != null)
                yield return _orderType;
        }
    }
}
