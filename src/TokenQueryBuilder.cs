/*
 * Selects fields of the server's Token type. Each With method adds one scalar field, under its
 * wire name, to the inherited field list, with an optional alias and include or skip directives.
 * Each Except method takes that field out again. The constructor sets no operation type, so the
 * builder is nested inside another one, as createToken's result is in the example; on its own,
 * Build yields only a braced selection. AllFields lists the same twelve names, none complex and
 * none needing arguments, so IncludeAllFields selects all twelve as plain fields.
 */
using System.Collections.Generic;

namespace WelsaDex.Sdk
{
    /// <summary>
    /// Selects fields of the server's Token type, as createToken returns it.
    /// </summary>
    public class TokenQueryBuilder : GraphQlQueryBuilder<TokenQueryBuilder>
    {
        /// <summary>
        /// Not read by the shown GraphQlQueryBuilder code.
        /// </summary>
        protected override string TypeName =>
            @"Token";

        /// <summary>
        /// The metadata is a static array, so every instance shares it.
        /// </summary>
        public override IReadOnlyList<GraphQlFieldMetadata> AllFields => AllFieldMetadata;

        public TokenQueryBuilder WithClientIdentifier(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("clientIdentifier", alias, new GraphQlDirective[] { include, skip }, null);
        }

        /// <summary>
        /// Removes every entry named clientIdentifier, aliased ones included.
        /// </summary>
        public TokenQueryBuilder ExceptClientIdentifier()
        {
            return ExceptField("clientIdentifier");
        }

        /// <summary>
        /// WithTokenKey("key") followed by WithTokenKey() keeps both fields, because their keys,
        /// key and tokenKey, differ.
        /// </summary>
        public TokenQueryBuilder WithTokenKey(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("tokenKey", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public TokenQueryBuilder ExceptTokenKey()
        {
            return ExceptField("tokenKey");
        }

        public TokenQueryBuilder WithIdentifier(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("identifier", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public TokenQueryBuilder ExceptIdentifier()
        {
            return ExceptField("identifier");
        }

        public TokenQueryBuilder WithReferenceId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("referenceId", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public TokenQueryBuilder ExceptReferenceId()
        {
            return ExceptField("referenceId");
        }

        public TokenQueryBuilder WithCrossReferenceId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("crossReferenceId", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public TokenQueryBuilder ExceptCrossReferenceId()
        {
            return ExceptField("crossReferenceId");
        }

        public TokenQueryBuilder WithJObjectType(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("jObjectType", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public TokenQueryBuilder ExceptJObjectType()
        {
            return ExceptField("jObjectType");
        }

        /// <summary>
        /// Selected as a scalar: no nested builder is attached, so Build writes no sub-selection
        /// for it.
        /// </summary>
        public TokenQueryBuilder WithJObject(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("jObject", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public TokenQueryBuilder ExceptJObject()
        {
            return ExceptField("jObject");
        }

        public TokenQueryBuilder WithUserId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("userId", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public TokenQueryBuilder ExceptUserId()
        {
            return ExceptField("userId");
        }

        /// <summary>
        /// Calling this again with the same alias replaces the earlier entry, including its
        /// directives.
        /// </summary>
        public TokenQueryBuilder WithStatus(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("status", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public TokenQueryBuilder ExceptStatus()
        {
            return ExceptField("status");
        }

        public TokenQueryBuilder WithIssuedUtc(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("issuedUtc", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public TokenQueryBuilder ExceptIssuedUtc()
        {
            return ExceptField("issuedUtc");
        }

        public TokenQueryBuilder WithExpireUtc(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("expireUtc", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public TokenQueryBuilder ExceptExpireUtc()
        {
            return ExceptField("expireUtc");
        }

        public TokenQueryBuilder WithAppliedUtc(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("appliedUtc", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public TokenQueryBuilder ExceptAppliedUtc()
        {
            return ExceptField("appliedUtc");
        }

        /// <summary>
        /// Null operation type and name make this a nested builder. The public parameterless form
        /// is what IncludeAllFields needs to create it through Activator.
        /// </summary>
        public TokenQueryBuilder():base(null, null)
        {}
        /// <summary>
        /// IsComplex and RequiresParameters default to false and QueryBuilderType to null, so
        /// IncludeAllFields adds each name as a plain field, in this order.
        /// </summary>
        private static readonly GraphQlFieldMetadata[] AllFieldMetadata = new[]
        {
            new GraphQlFieldMetadata { Name = "clientIdentifier" },
            new GraphQlFieldMetadata { Name = "tokenKey" },
            new GraphQlFieldMetadata { Name = "identifier" },
            new GraphQlFieldMetadata { Name = "referenceId" },
            new GraphQlFieldMetadata { Name = "crossReferenceId" },
            new GraphQlFieldMetadata { Name = "jObjectType" },
            new GraphQlFieldMetadata { Name = "jObject" },
            new GraphQlFieldMetadata { Name = "userId" },
            new GraphQlFieldMetadata { Name = "status" },
            new GraphQlFieldMetadata { Name = "issuedUtc" },
            new GraphQlFieldMetadata { Name = "expireUtc" },
            new GraphQlFieldMetadata { Name = "appliedUtc" },
        };
    }
}
