namespace WelsaDex.Sdk
{
    /// <summary>
    /// A directive that follows a field, with its condition as a literal or a variable.
    /// </summary>
    public abstract class GraphQlDirective
    {
        internal string Name { get; }
        internal QueryBuilderParameter<bool> Condition { get; }

        protected GraphQlDirective(string name, QueryBuilderParameter<bool> condition)
        {
            Name = name;
            Condition = condition;
        }
    }

    public class IncludeDirective : GraphQlDirective
    {
        public IncludeDirective(QueryBuilderParameter<bool> condition) : base("include", condition)
        {}
    }

    public class SkipDirective : GraphQlDirective
    {
        public SkipDirective(QueryBuilderParameter<bool> condition) : base("skip", condition)
        {}
    }

    public class GraphQlFieldMetadata
    {
        public string Name { get; set; }
        public bool IsComplex { get; set; }
        public bool RequiresParameters { get; set; }
        public Type QueryBuilderType { get; set; }
    }

    /// <summary>
    /// What an IGraphQlArgumentBuilder is asked to render: an argument value, or a value inside one.
    /// </summary>
    public class GraphQlArgumentBuilderContext
    {
        public object Value { get; set; }
    }
}
