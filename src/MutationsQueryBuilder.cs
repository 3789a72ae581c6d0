/*
 * Builds a GraphQL mutation document over the Mutations type, which has two object fields, token
 * and userLogin. Callers configure a TokenMutationsQueryBuilder or a
 * UserLoginMutationsQueryBuilder and pass it in as the child selection. Each With method hands the
 * field name, alias, directives and child builder to the GraphQlQueryBuilder base, and each Except
 * method removes the field by name.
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
    public class MutationsQueryBuilder : GraphQlQueryBuilder<MutationsQueryBuilder>
    {
        protected override string TypeName =>
            @"Mutations";

        public override IReadOnlyList<GraphQlFieldMetadata> AllFields => AllFieldMetadata;

        /// <summary>
        /// This is the only constructor shown that passes "mutation" to the base; the nested
        /// builders pass null for both arguments.
        /// </summary>
        public MutationsQueryBuilder(string operationName = null) : base("mutation", operationName)
        {}

        public MutationsQueryBuilder WithParameter<T>(GraphQlQueryParameter<T> parameter)
        {
            // Delegates to the base's WithParameterInternal; returning this builder type lets
            // calls be chained.
            return WithParameterInternal(parameter);
        }

        public MutationsQueryBuilder WithToken(TokenMutationsQueryBuilder tokenMutationsQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // include and skip are packed into one array and either may be null. The arguments are
            // null because token takes none, matching its metadata, which does not set
            // RequiresParameters.
            return WithObjectField("token", alias, tokenMutationsQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }

        public MutationsQueryBuilder ExceptToken()
        {
            return ExceptField("token");
        }

        public MutationsQueryBuilder WithUserLogin(UserLoginMutationsQueryBuilder userLoginMutationsQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("userLogin", alias, userLoginMutationsQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }

        public MutationsQueryBuilder ExceptUserLogin()
        {
            return ExceptField("userLogin");
        }
        /// <summary>
        /// AllFields exposes this table. Its two entries match the With methods above, and
        /// QueryBuilderType records which nested builder type each complex field uses.
        /// </summary>
        private static readonly GraphQlFieldMetadata[] AllFieldMetadata = new[]
        {
            new GraphQlFieldMetadata { Name = "token", IsComplex = true, QueryBuilderType = typeof(TokenMutationsQueryBuilder) },
            new GraphQlFieldMetadata { Name = "userLogin", IsComplex = true, QueryBuilderType = typeof(UserLoginMutationsQueryBuilder) },
        };
    }
}
