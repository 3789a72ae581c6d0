/*
 * Builds the selection set for the TokenMutations type. createToken returns an object whose fields
 * are chosen through a TokenQueryBuilder, while applyToken and validateToken return scalars. Each
 * With method wraps its input parameter in a single named argument and passes it, together with
 * alias and include/skip directives, to the base. Each Except method drops the field by name.
 */
using System.Linq.Expressions;
using System.Collections.Generic;
using GraphQL;
using GraphQL.Client.Abstractions;
using Newtonsoft.Json;
using GraphQL.Client.Serializer.Newtonsoft;
using Microsoft.Extensions.DependencyInjection;

namespace WelsaDex.Sdk
{
    public class TokenMutationsQueryBuilder : GraphQlQueryBuilder<TokenMutationsQueryBuilder>
    {
        protected override string TypeName =>
            @"TokenMutations";

        public override IReadOnlyList<GraphQlFieldMetadata> AllFields => AllFieldMetadata;

        public TokenMutationsQueryBuilder WithCreateToken(TokenQueryBuilder tokenQueryBuilder, QueryBuilderParameter<CreateToken> createInput, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The argument list always holds exactly one entry. Its ArgumentName string is what
            // names the argument in the generated query.
            var arguments = new List<QueryBuilderArgumentInfo>();
            arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "createInput", ArgumentValue = createInput });
            return WithObjectField("createToken", alias, tokenQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
        }

        public TokenMutationsQueryBuilder ExceptCreateToken()
        {
            return ExceptField("createToken");
        }

        public TokenMutationsQueryBuilder WithApplyToken(QueryBuilderParameter<ApplyToken> applyInput, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            var arguments = new List<QueryBuilderArgumentInfo>();
            arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "applyInput", ArgumentValue = applyInput });
            // This is a scalar field, so there is no child builder; only the argument, alias and
            // directives shape it.
            return WithScalarField("applyToken", alias, new GraphQlDirective[] { include, skip }, arguments);
        }

        public TokenMutationsQueryBuilder ExceptApplyToken()
        {
            return ExceptField("applyToken");
        }

        public TokenMutationsQueryBuilder WithValidateToken(QueryBuilderParameter<ValidateToken> validateInput, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            var arguments = new List<QueryBuilderArgumentInfo>();
            arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "validateInput", ArgumentValue = validateInput });
            // Built the same way as applyToken, with the single argument named validateInput.
            return WithScalarField("validateToken", alias, new GraphQlDirective[] { include, skip }, arguments);
        }

        public TokenMutationsQueryBuilder ExceptValidateToken()
        {
            return ExceptField("validateToken");
        }

        /// <summary>
        /// Both base arguments are null, unlike the root MutationsQueryBuilder. This builder is
        /// used as the child passed to MutationsQueryBuilder.WithToken.
        /// </summary>
        public TokenMutationsQueryBuilder():base(null, null)
        {}
        /// <summary>
        /// All three entries set RequiresParameters, in line with every With method here taking an
        /// input argument. Only createToken is complex and names a child builder type.
        /// </summary>
        private static readonly GraphQlFieldMetadata[] AllFieldMetadata = new[]
        {
            new GraphQlFieldMetadata { Name = "createToken", RequiresParameters = true, IsComplex = true, QueryBuilderType = typeof(TokenQueryBuilder) },
            new GraphQlFieldMetadata { Name = "applyToken", RequiresParameters = true },
            new GraphQlFieldMetadata { Name = "validateToken", RequiresParameters = true },
        };
    }
}
