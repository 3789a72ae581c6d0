/*
 * Holds paging arguments as two nullable integers, page and pageSize. GetPropertyValues yields
 * each one only when it has been assigned.
 */
#nullable enable

using Enum = System.Enum;

namespace WelsaDex.Sdk
{
    public class PaginationInput : IGraphQlInputObject
    {
        private InputPropertyInfo _page;
        private InputPropertyInfo _pageSize;

        /// <summary>
        /// No range is checked here. Zero, negative or very large values are stored and yielded as
        /// given.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> Page
        {
            get { return (QueryBuilderParameter<int?>)_page.Value; }
            set { _page = new InputPropertyInfo { Name = "page", Value = value }; }
        }

        [Newtonsoft.Json.JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> PageSize
        {
            get { return (QueryBuilderParameter<int?>)_pageSize.Value; }
            set { _pageSize = new InputPropertyInfo { Name = "pageSize", Value = value }; }
        }

        /// <summary>
        /// Setting only PageSize yields just the pageSize entry. Leaving both unset yields nothing.
        /// </summary>
        System.Collections.Generic.IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            if (_page.Name != null)
                yield return _page;

            if (_pageSize.Name != null)
                yield return _pageSize;
        }
    }
}
