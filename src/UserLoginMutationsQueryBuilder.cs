/*
 * Builds the selection set for the UserLoginMutations type. It has two mutations, upsertUserLogin
 * and updateUserLoginStatus, and each takes one input argument and returns an object selected
 * through a UserLoginQueryBuilder. The With methods pass the field name, a one-entry argument
 * list, alias, include/skip directives and the child builder to the base. The Except methods
 * remove a field by name.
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
    public class UserLoginMutationsQueryBuilder : GraphQlQueryBuilder<UserLoginMutationsQueryBuilder>
    {
        protected override string TypeName =>
            @"UserLoginMutations";

        public override IReadOnlyList<GraphQlFieldMetadata> AllFields => AllFieldMetadata;

        public UserLoginMutationsQueryBuilder WithUpsertUserLogin(UserLoginQueryBuilder userLoginQueryBuilder, QueryBuilderParameter<UpsertUserLogin> upsertInput, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The single argument is named upsertInput and carries the caller's
            // QueryBuilderParameter<UpsertUserLogin> unchanged.
            var arguments = new List<QueryBuilderArgumentInfo>();
            arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "upsertInput", ArgumentValue = upsertInput });
            return WithObjectField("upsertUserLogin", alias, userLoginQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
        }

        public UserLoginMutationsQueryBuilder ExceptUpsertUserLogin()
        {
            return ExceptField("upsertUserLogin");
        }

        /// <summary>
        /// Uses the same UserLoginQueryBuilder type as the upsert method, so both mutations select
        /// from the same set of UserLogin fields.
        /// </summary>
        public UserLoginMutationsQueryBuilder WithUpdateUserLoginStatus(UserLoginQueryBuilder userLoginQueryBuilder, QueryBuilderParameter<UpdateUserLoginStatus> updateInput, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            var arguments = new List<QueryBuilderArgumentInfo>();
            // Its argument is named updateInput and wraps an UpdateUserLoginStatus parameter.
            arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "updateInput", ArgumentValue = updateInput });
            return WithObjectField("updateUserLoginStatus", alias, userLoginQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
        }

        public UserLoginMutationsQueryBuilder ExceptUpdateUserLoginStatus()
        {
            return ExceptField("updateUserLoginStatus");
        }

        /// <summary>
        /// Passes null for both base arguments. This builder is supplied as the child of
        /// MutationsQueryBuilder.WithUserLogin.
        /// </summary>
        public UserLoginMutationsQueryBuilder():base(null, null)
        {}
        /// <summary>
        /// Both entries require parameters and are complex with UserLoginQueryBuilder as their
        /// child type, matching the two With methods above.
        /// </summary>
        private static readonly GraphQlFieldMetadata[] AllFieldMetadata = new[]
        {
            new GraphQlFieldMetadata { Name = "upsertUserLogin", RequiresParameters = true, IsComplex = true, QueryBuilderType = typeof(UserLoginQueryBuilder) },
            new GraphQlFieldMetadata { Name = "updateUserLoginStatus", RequiresParameters = true, IsComplex = true, QueryBuilderType = typeof(UserLoginQueryBuilder) },
        };
    }
}
