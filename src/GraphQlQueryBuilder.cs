/*
 * Turns a tree of builders into GraphQL text. Each builder holds an ordered list of selected
 * fields, and each field can carry an alias, arguments, directives and a nested builder for its
 * own selection. Typed subclasses add and remove fields through the generic base, which returns
 * the subclass so calls chain. Build writes the operation header and declared variables when the
 * builder has an operation type, then recurses through BuildSelectionSet. Every argument value,
 * variable default and directive condition goes through BuildArgumentValue, which asks the nearest
 * ArgumentBuilder before its own rendering.
 */
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using Newtonsoft.Json;

namespace WelsaDex.Sdk
{
    /// <summary>
    /// Holds a selection set and builds it as GraphQL text. With an operation type it builds the
    /// whole operation (header, declared variables and selection); without one, only the selection
    /// set, as a nested builder.
    /// </summary>
    public abstract class GraphQlQueryBuilder : IGraphQlQueryBuilder
    {
        /// <summary>
        /// Alias is null when the response key is the field name itself; QueryBuilder is null for a
        /// scalar field, and then no sub-selection is written.
        /// </summary>
        private sealed record Field(string Name, string Alias, GraphQlQueryBuilder QueryBuilder,
            GraphQlDirective[] Directives, IList<QueryBuilderArgumentInfo> Arguments);

        /// <summary>
        /// Build writes fields in list order. Because AddField removes a field before appending it,
        /// selecting a field again moves it to the end.
        /// </summary>
        private readonly List<Field> _fields = new List<Field>();
        /// <summary>
        /// Appended by AddParameter with no duplicate check, and left untouched by Clear, so
        /// declared variables outlive a cleared selection.
        /// </summary>
        private readonly List<QueryBuilderParameter> _parameters = new List<QueryBuilderParameter>();
        /// <summary>
        /// Null marks a nested builder: Build then writes only the braced selection set, with no
        /// header or variables.
        /// </summary>
        private readonly string _operationType;
        private readonly string _operationName;

        protected abstract string TypeName { get; }

        public abstract IReadOnlyList<GraphQlFieldMetadata> AllFields { get; }

        /// <summary>
        /// Asked first for each argument value, here and in nested builders that have none of their own.
        /// </summary>
        public IGraphQlArgumentBuilder ArgumentBuilder { get; set; }

        protected GraphQlQueryBuilder(string operationType, string operationName)
        {
            _operationType = operationType;
            _operationName = operationName;
        }

        /// <summary>
        /// Empties only the selection; variables added through AddParameter stay declared.
        /// </summary>
        public void Clear()
        {
            _fields.Clear();
        }

        /// <summary>
        /// Selects every field that needs no arguments; a complex one through a new builder of its
        /// QueryBuilderType with all of its fields, or as a plain field when it has none.
        /// </summary>
        public void IncludeAllFields()
        {
            // Fields that need arguments are skipped, since there are no values to give them.
            foreach (var field in AllFields.Where(f => !f.RequiresParameters))
            {
                if (field.QueryBuilderType == null)
                {
                    AddField(field.Name, null, null, null, null);
                    continue;
                }

                // Needs a public parameterless constructor on QueryBuilderType;
                // TokenQueryBuilder's, for instance, passes a null operation type, so the new
                // builder is nested.
                var queryBuilder = (GraphQlQueryBuilder)Activator.CreateInstance(field.QueryBuilderType);
                queryBuilder.IncludeAllFields();
                // A complex field whose builder selected nothing is dropped, so no empty {} is
                // written.
                if (queryBuilder._fields.Count > 0)
                    AddField(field.Name, null, queryBuilder, null, null);
            }
        }

        /// <summary>
        /// Example: operation type "mutation", name "CreateToken", a variable input of type
        /// CreateToken! and a field createToken(input:$input) holding tokenKey. Compact output is
        /// then mutation CreateToken($input:CreateToken!){createToken(input:$input){tokenKey}}.
        /// </summary>
        public string Build(Formatting formatting = Formatting.None, byte indentationSize = 2)
        {
            var builder = new StringBuilder();
            if (_operationType != null)
            {
                builder.Append(_operationType);
                // Without a name the header is just the operation type, as in mutation{...}.
                if (!string.IsNullOrEmpty(_operationName))
                    builder.Append(' ').Append(_operationName);

                // A variable with a default is written with the default after it, rendered with
                // the root ArgumentBuilder; an Int variable n with default 5 gives $n:Int=5.
                if (_parameters.Count > 0)
                    builder.Append('(')
                        .AppendJoin(',', _parameters.Select(p => "$" + p.Name + ":" + p.GraphQlTypeName +
                            (p.HasDefaultValue ? "=" + BuildArgumentValue(p.Value, ArgumentBuilder) : "")))
                        .Append(')');
            }

            BuildSelectionSet(builder, formatting, indentationSize, 0, ArgumentBuilder);
            return builder.ToString();
        }

        private void BuildSelectionSet(StringBuilder builder, Formatting formatting, byte indentationSize, int level,
            IGraphQlArgumentBuilder argumentBuilder)
        {
            var indented = formatting == Formatting.Indented;
            // In indented output the brace follows a space when text precedes it, as in query X {
            // or createToken {; at the very start, and in compact output, there is no space.
            builder.Append(indented && builder.Length > 0 ? " {" : "{");
            foreach (var field in _fields)
            {
                // Indented output puts each field on its own line at (level + 1) * indentationSize
                // spaces, so 2 spaces at level 0 with the default size. Compact output separates
                // fields with one space. Field is a record, so the comparison is by value, but
                // AddField keeps keys unique, so only the first field matches.
                if (indented)
                    builder.Append('\n').Append(' ', (level + 1) * indentationSize);
                else if (field != _fields[0])
                    builder.Append(' ');

                if (field.Alias != null)
                    builder.Append(field.Alias).Append(':');

                builder.Append(field.Name);
                // Null or empty argument lists write no parentheses.
                if (field.Arguments is { Count: > 0 })
                    builder.Append('(')
                        .AppendJoin(',', field.Arguments.Select(a => a.ArgumentName + ":" + BuildArgumentValue(a.ArgumentValue, argumentBuilder)))
                        .Append(')');

                // Typed builders always pass two slots, include and skip, either of which may be
                // null; nulls are dropped. Each remaining directive renders as, for example, "
                // @skip(if:true)" or " @include(if:$show)".
                foreach (var directive in field.Directives?.Where(d => d != null) ?? Enumerable.Empty<GraphQlDirective>())
                    builder.Append(" @").Append(directive.Name).Append("(if:")
                        .Append(BuildArgumentValue(directive.Condition, argumentBuilder)).Append(')');

                // A nested builder uses its own ArgumentBuilder if it has one, and otherwise
                // inherits the caller's; level + 1 indents its fields one step deeper.
                field.QueryBuilder?.BuildSelectionSet(builder, formatting, indentationSize, level + 1,
                    field.QueryBuilder.ArgumentBuilder ?? argumentBuilder);
            }

            // The closing brace lines up with the parent field's indentation.
            if (indented)
                builder.Append('\n').Append(' ', level * indentationSize);
            builder.Append('}');
        }

        /// <summary>
        /// Renders a value as a GraphQL literal, or a variable as $name.
        /// </summary>
        private static string BuildArgumentValue(object value, IGraphQlArgumentBuilder argumentBuilder)
        {
            // A named parameter is a variable reference, written as $name. An unnamed one, such as
            // a literal wrapped by the implicit conversion, is unwrapped and its Value rendered.
            if (value is QueryBuilderParameter parameter)
                return parameter.Name != null ? "$" + parameter.Name : BuildArgumentValue(parameter.Value, argumentBuilder);

            // Asked after parameters are unwrapped but before the built-in cases. The same builder
            // is passed into the recursion, so it also sees each list item and input-object
            // property.
            if (argumentBuilder != null &&
                argumentBuilder.TryBuild(new GraphQlArgumentBuilderContext { Value = value }, out var graphQlString))
                return graphQlString;

            switch (value)
            {
                case null:
                    return "null";
                // JSON string escaping gives GraphQL string syntax, e.g. a"b becomes "a\"b". This
                // case must stay above IEnumerable, or a string would render as a list of
                // characters.
                case string text:
                    return JsonConvert.ToString(text);
                case bool flag:
                    return flag ? "true" : "false";
                case Enum enumValue:
                    // GetField returns null for an undefined value or a combined flags value,
                    // whose ToString is a number or "A, B"; the member name is then used as it
                    // stands.
                    return enumValue.GetType().GetField(enumValue.ToString())?.GetCustomAttribute<EnumMemberAttribute>()?.Value ??
                           enumValue.ToString();
                case DateTime or DateTimeOffset:
                    // Json.NET writes these as quoted ISO 8601 strings.
                    return JsonConvert.SerializeObject(value);
                case IGraphQlInputObject inputObject:
                    // Property names are written bare and values recursively, e.g.
                    // {identifier:"x",tokenType:"EMAIL"}. This case sits above IEnumerable, so an
                    // enumerable input object still renders as an object.
                    return "{" + string.Join(",", inputObject.GetPropertyValues()
                        .Select(p => p.Name + ":" + BuildArgumentValue(p.Value, argumentBuilder))) + "}";
                case IEnumerable items:
                    return "[" + string.Join(",", items.Cast<object>().Select(i => BuildArgumentValue(i, argumentBuilder))) + "]";
                case IFormattable formattable:
                    // Invariant culture keeps 1.5 as 1.5 under cultures that would write 1,5.
                    return formattable.ToString(null, CultureInfo.InvariantCulture);
                default:
                    return value.ToString();
            }
        }

        private protected void AddField(string fieldName, string alias, GraphQlQueryBuilder queryBuilder,
            GraphQlDirective[] directives, IList<QueryBuilderArgumentInfo> arguments)
        {
            // The key is the alias, or the name when there is none, so a second WithTokenKey()
            // replaces the first, while key:tokenKey and tokenKey can coexist.
            _fields.RemoveAll(f => (f.Alias ?? f.Name) == (alias ?? fieldName));
            _fields.Add(new Field(fieldName, alias, queryBuilder, directives, arguments));
        }

        private protected void RemoveField(string fieldName)
        {
            // Matches by name only, so every aliased copy of the field is removed too.
            _fields.RemoveAll(f => f.Name == fieldName);
        }

        private protected void AddParameter(QueryBuilderParameter parameter)
        {
            _parameters.Add(parameter);
        }
    }

    /// <summary>
    /// The type parameter is the subclass itself, so the cast of this in each method is valid and
    /// chained calls keep the subclass's methods.
    /// </summary>
    public abstract class GraphQlQueryBuilder<TQueryBuilder> : GraphQlQueryBuilder
        where TQueryBuilder : GraphQlQueryBuilder<TQueryBuilder>
    {
        protected GraphQlQueryBuilder(string operationType, string operationName) : base(operationType, operationName)
        {}

        protected TQueryBuilder WithScalarField(string fieldName, string alias, GraphQlDirective[] directives,
            IList<QueryBuilderArgumentInfo> arguments)
        {
            AddField(fieldName, alias, null, directives, arguments);
            return (TQueryBuilder)this;
        }

        protected TQueryBuilder WithObjectField(string fieldName, string alias, GraphQlQueryBuilder queryBuilder,
            GraphQlDirective[] directives, IList<QueryBuilderArgumentInfo> arguments)
        {
            AddField(fieldName, alias, queryBuilder, directives, arguments);
            return (TQueryBuilder)this;
        }

        protected TQueryBuilder ExceptField(string fieldName)
        {
            RemoveField(fieldName);
            return (TQueryBuilder)this;
        }

        /// <summary>
        /// Only declares the variable in the header; a field still needs an argument that
        /// references it.
        /// </summary>
        protected TQueryBuilder WithParameterInternal<T>(GraphQlQueryParameter<T> parameter)
        {
            AddParameter(parameter);
            return (TQueryBuilder)this;
        }
    }
}
