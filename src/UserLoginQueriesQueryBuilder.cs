/*
 * Builds a GraphQL selection set for the "UserLoginQueries" type, where the only field is
 * "getUserLogin" and it needs an input argument; the builder base class assembles the actual query
 * text from these calls.
 */
using System.Collections.Generic;
// ReSharper disable RedundantNameQualifier
// ReSharper disable InconsistentNaming
namespace WelsaDex.Sdk 
{
	public class UserLoginQueriesQueryBuilder : GraphQlQueryBuilder<UserLoginQueriesQueryBuilder>
	{
		protected override string TypeName => "UserLoginQueries";
		
		public override global::System.Collections.Generic.IReadOnlyList<GraphQlFieldMetadata> AllFields => AllFieldMetadata;
		
		/// <summary>
		/// Passes getInput as the "getInput" argument and nests the sub-builder's selection under
		/// "getUserLogin"; alias and the include/skip directives are optional.
		/// </summary>
		public UserLoginQueriesQueryBuilder WithGetUserLogin(UserLoginQueryBuilder userLoginQueryBuilder, QueryBuilderParameter<global::WelsaDex.Sdk.GetUserLogin> getInput, string alias = default, IncludeDirective include = default, SkipDirective skip = default)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "getInput", ArgumentValue = getInput });
			
			return WithObjectField("getUserLogin", alias, userLoginQueryBuilder, new GraphQlDirective[]{include, skip}, arguments);
		}
		
		/// <summary>
		/// Removes a "getUserLogin" selection added earlier.
		/// </summary>
		public UserLoginQueriesQueryBuilder ExceptGetUserLogin()
		{
			return ExceptField("getUserLogin");
		}
		
		public UserLoginQueriesQueryBuilder() : base(null, null) {}
		
		// field metadata, can be used to create fragments on-demand
		private static readonly GraphQlFieldMetadata[] AllFieldMetadata = {
			new GraphQlFieldMetadata {
				// Marked as complex and needing parameters, so generic fragment building should
				// not select it without arguments.
				Name = "getUserLogin",
				RequiresParameters = true,
				IsComplex = true,
				QueryBuilderType = typeof(global::WelsaDex.Sdk.UserLoginQueryBuilder),
			},
		};
	}
}
#nullable restore
