/*
 * Chooses which fields of the UserLogin type a query or mutation returns. It is the child builder
 * passed into both UserLoginMutationsQueryBuilder methods. Each of its eleven fields has a With
 * method, which adds the field to the selection with an optional alias and optional include/skip
 * directives. Each field also has an Except method, which removes that field by name. None of the
 * fields take arguments, so every With call passes null for the argument list. AllFields exposes
 * the metadata table at the end, which lists the same eleven names in the same order.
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
    public class UserLoginQueryBuilder : GraphQlQueryBuilder<UserLoginQueryBuilder>
    {
        protected override string TypeName =>
            @"UserLogin";

        public override IReadOnlyList<GraphQlFieldMetadata> AllFields => AllFieldMetadata;

        /// <summary>
        /// alias, if given, renames the field in the result. The include and skip directives go
        /// into one array, and either may be null when the caller does not use it.
        /// </summary>
        public UserLoginQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("id", alias, new GraphQlDirective[] { include, skip }, null);
        }

        /// <summary>
        /// Removes only the named field; the other selections made on this builder are untouched.
        /// </summary>
        public UserLoginQueryBuilder ExceptId()
        {
            return ExceptField("id");
        }

        /// <summary>
        /// Like WithId, this adds a plain scalar field with no arguments and no child builder.
        /// </summary>
        public UserLoginQueryBuilder WithIdentifier(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("identifier", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public UserLoginQueryBuilder ExceptIdentifier()
        {
            return ExceptField("identifier");
        }

        public UserLoginQueryBuilder WithUserName(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("userName", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public UserLoginQueryBuilder ExceptUserName()
        {
            return ExceptField("userName");
        }

        public UserLoginQueryBuilder WithApplication(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("application", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public UserLoginQueryBuilder ExceptApplication()
        {
            return ExceptField("application");
        }

        /// <summary>
        /// The passwordKey field is requested by name exactly as written here; the builder does not
        /// check or transform it.
        /// </summary>
        public UserLoginQueryBuilder WithPasswordKey(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("passwordKey", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public UserLoginQueryBuilder ExceptPasswordKey()
        {
            return ExceptField("passwordKey");
        }

        /// <summary>
        /// The field name "hash" is passed to the base as written, with the same alias and
        /// directive handling as the other fields.
        /// </summary>
        public UserLoginQueryBuilder WithHash(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("hash", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public UserLoginQueryBuilder ExceptHash()
        {
            return ExceptField("hash");
        }

        /// <summary>
        /// roles is added through WithScalarField with no child selection, like every other field
        /// on this builder.
        /// </summary>
        public UserLoginQueryBuilder WithRoles(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("roles", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public UserLoginQueryBuilder ExceptRoles()
        {
            return ExceptField("roles");
        }

        public UserLoginQueryBuilder WithPermissions(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("permissions", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public UserLoginQueryBuilder ExceptPermissions()
        {
            return ExceptField("permissions");
        }

        public UserLoginQueryBuilder WithUserType(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("userType", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public UserLoginQueryBuilder ExceptUserType()
        {
            return ExceptField("userType");
        }

        public UserLoginQueryBuilder WithStatus(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("status", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public UserLoginQueryBuilder ExceptStatus()
        {
            return ExceptField("status");
        }

        /// <summary>
        /// lastUpdateUtc is selected the same way as the other scalars, and its value type is left
        /// to the response.
        /// </summary>
        public UserLoginQueryBuilder WithLastUpdateUtc(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("lastUpdateUtc", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public UserLoginQueryBuilder ExceptLastUpdateUtc()
        {
            return ExceptField("lastUpdateUtc");
        }

        /// <summary>
        /// Passes null for both base arguments, because this builder is always supplied as a child
        /// selection and never run as an operation of its own.
        /// </summary>
        public UserLoginQueryBuilder():base(null, null)
        {}
        /// <summary>
        /// Entries follow the order of the With methods above. roles and permissions carry
        /// IsComplex = true while the others do not, and no entry names a QueryBuilderType.
        /// </summary>
        private static readonly GraphQlFieldMetadata[] AllFieldMetadata = new[]
        {
            new GraphQlFieldMetadata { Name = "id" },
            new GraphQlFieldMetadata { Name = "identifier" },
            new GraphQlFieldMetadata { Name = "userName" },
            new GraphQlFieldMetadata { Name = "application" },
            new GraphQlFieldMetadata { Name = "passwordKey" },
            new GraphQlFieldMetadata { Name = "hash" },
            new GraphQlFieldMetadata { Name = "roles", IsComplex = true },
            new GraphQlFieldMetadata { Name = "permissions", IsComplex = true },
            new GraphQlFieldMetadata { Name = "userType" },
            new GraphQlFieldMetadata { Name = "status" },
            new GraphQlFieldMetadata { Name = "lastUpdateUtc" },
        };
    }
}
