/*
 * Pins the exact GraphQL text the SDK query builders produce, with no server involved. Builders
 * nest: a field builder picks the selection, a mutations or queries builder adds the field with
 * its argument, and MutationsQueryBuilder wraps the operation with its name and variables. The
 * tests cover literals, escaping, enums, dates, aliases, directives, removing and selecting all
 * fields, indented output, operation variables and a custom argument builder.
 */
using Xunit;

namespace WelsaDex.Sdk.Tests;

public class QueryBuilderTests
{
    [Fact]
    public void TokenMutationsBuildCreateApplyAndValidate()
    {
        var query = new MutationsQueryBuilder("CreateToken")
            .WithToken(new TokenMutationsQueryBuilder()
                .WithCreateToken(new TokenQueryBuilder().WithTokenKey().WithStatus(),
                    new CreateToken { Identifier = "u-1", TokenType = "EMAIL", ExpireUtc = new DateTime(2030, 1, 2, 3, 4, 5, DateTimeKind.Utc) })
                .WithApplyToken(new ApplyToken { TokenKey = "say \"hi\"\n" })
                .WithValidateToken(new ValidateToken { TokenKey = "k", TokenType = null }))
            .Build();

        // Unassigned input properties are omitted, while an explicit null, as tokenType on
        // ValidateToken, is written as null; a UTC DateTime becomes an ISO 8601 string ending in
        // Z; quotes and newlines are escaped; fields returning bool get no selection; sibling
        // fields are joined by a space.
        Assert.Equal("mutation CreateToken{token{" +
                     "createToken(createInput:{identifier:\"u-1\",tokenType:\"EMAIL\",expireUtc:\"2030-01-02T03:04:05Z\"}){tokenKey status} " +
                     "applyToken(applyInput:{tokenKey:\"say \\\"hi\\\"\\n\"}) " +
                     "validateToken(validateInput:{tokenKey:\"k\",tokenType:null})}}", query);
    }

    [Fact]
    public void UserLoginMutationsBuildUpsertAndStatusUpdate()
    {
        var query = new MutationsQueryBuilder("UpsertUserLogin")
            .WithUserLogin(new UserLoginMutationsQueryBuilder()
                .WithUpsertUserLogin(new UserLoginQueryBuilder().WithId().WithRoles(),
                    new UpsertUserLogin { Identifier = "u-1", Username = "ana", Roles = new List<string> { "admin", "user" }, Permissions = new List<string>() })
                .WithUpdateUserLoginStatus(new UserLoginQueryBuilder().WithStatus(),
                    new UpdateUserLoginStatus { Identifier = "u-1", Status = UserLoginStatus.Inactive }))
            .Build();

        // Enum values are written bare in upper case, as INACTIVE, string lists as quoted arrays,
        // and an empty list as [] instead of being dropped.
        Assert.Equal("mutation UpsertUserLogin{userLogin{" +
                     "upsertUserLogin(upsertInput:{identifier:\"u-1\",username:\"ana\",roles:[\"admin\",\"user\"],permissions:[]}){id roles} " +
                     "updateUserLoginStatus(updateInput:{identifier:\"u-1\",status:INACTIVE}){status}}}", query);
    }

    [Fact]
    public void UserLoginQueriesBuildGetUserLoginSelection()
    {
        var selection = new UserLoginQueriesQueryBuilder()
            .WithGetUserLogin(new UserLoginQueryBuilder().WithIdentifier().WithUserName(), new GetUserLogin { Id = 7 })
            .Build();

        // An int argument is written unquoted; with no operation around it, this is the form
        // ApiTests wraps by hand.
        Assert.Equal("{getUserLogin(getInput:{id:7}){identifier userName}}", selection);
    }

    [Fact]
    public void AliasAndDirectivesFollowTheField()
    {
        // An alias goes before the field name with a colon and directives after it; a directive
        // takes either a literal or a declared parameter, written as $hide.
        var selection = new UserLoginQueryBuilder()
            .WithId("loginId", new IncludeDirective(true))
            .WithStatus(skip: new SkipDirective(new GraphQlQueryParameter<bool>("hide", "Boolean!")))
            .Build();

        Assert.Equal("{loginId:id @include(if:true) status @skip(if:$hide)}", selection);
    }

    [Fact]
    public void ExceptRemovesAFieldAndClearEmptiesTheSelection()
    {
        // Except drops one field and keeps the rest in the order added; after Clear the builder
        // still writes empty braces.
        var builder = new TokenQueryBuilder().WithTokenKey().WithStatus().WithIssuedUtc().ExceptStatus();
        Assert.Equal("{tokenKey issuedUtc}", builder.Build());

        builder.Clear();
        Assert.Equal("{}", builder.Build());
    }

    [Fact]
    public void IncludeAllFieldsSelectsFieldsThatNeedNoArguments()
    {
        // Fields come out in declaration order. The queries builder gives empty braces because
        // getUserLogin needs an argument.
        var userLogin = new UserLoginQueryBuilder();
        userLogin.IncludeAllFields();
        Assert.Equal("{id identifier userName application passwordKey hash roles permissions userType status lastUpdateUtc}",
            userLogin.Build());

        var userLoginQueries = new UserLoginQueriesQueryBuilder();
        userLoginQueries.IncludeAllFields();
        Assert.Equal("{}", userLoginQueries.Build());
    }

    [Fact]
    public void IndentedOutputPutsAFieldOnEachLine()
    {
        // Each field goes on its own line with \n endings, each level is indented by the given 4
        // spaces, and a space precedes each opening brace.
        var query = new MutationsQueryBuilder("ApplyToken")
            .WithToken(new TokenMutationsQueryBuilder().WithApplyToken(new ApplyToken { TokenKey = "k" }))
            .Build(Formatting.Indented, 4);

        Assert.Equal("mutation ApplyToken {\n    token {\n        applyToken(applyInput:{tokenKey:\"k\"})\n    }\n}", query);
    }

    [Fact]
    public void OperationVariableIsDeclaredAndReferenced()
    {
        // Variables are declared in the order added, with the given type text and any default
        // after "="; a parameter passed in place of an input object is written as $input.
        var input = new GraphQlQueryParameter<CreateToken>("input", "CreateToken!");
        var order = new GraphQlQueryParameter<int?>("size", "Int", 10);
        var query = new MutationsQueryBuilder("CreateToken")
            .WithParameter(input)
            .WithParameter(order)
            .WithToken(new TokenMutationsQueryBuilder().WithCreateToken(new TokenQueryBuilder().WithTokenKey(), input))
            .Build();

        Assert.Equal("mutation CreateToken($input:CreateToken!,$size:Int=10){token{createToken(createInput:$input){tokenKey}}}", query);
    }

    /// <summary>
    /// Handles only DateTime values, as a quoted date with no time; returning false for anything
    /// else leaves that value to the default rendering.
    /// </summary>
    private class DateArgumentBuilder : IGraphQlArgumentBuilder
    {
        public bool TryBuild(GraphQlArgumentBuilderContext context, out string graphQlString)
        {
            graphQlString = context.Value is DateTime date ? "\"" + date.ToString("yyyy-MM-dd") + "\"" : null;
            return graphQlString != null;
        }
    }

    [Fact]
    public void CustomArgumentBuilderRendersWhatItTakesAndLeavesTheRest()
    {
        var builder = new MutationsQueryBuilder("CreateToken")
            .WithToken(new TokenMutationsQueryBuilder().WithCreateToken(new TokenQueryBuilder().WithTokenKey(),
                new CreateToken { Identifier = "u-1", ExpireUtc = new DateTime(2030, 1, 2, 0, 0, 0, DateTimeKind.Utc) }));
        // The builder is asked about nested field values too, not only the whole input: identifier
        // keeps the default rendering while expireUtc takes the date-only form.
        builder.ArgumentBuilder = new DateArgumentBuilder();

        Assert.Equal("mutation CreateToken{token{createToken(createInput:{identifier:\"u-1\",expireUtc:\"2030-01-02\"}){tokenKey}}}",
            builder.Build());
    }
}
