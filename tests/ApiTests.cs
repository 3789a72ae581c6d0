/*
 * Exercises the SDK client end to end against the GraphQL resolvers and in-memory Store in
 * stubs/WelsaDexApi/Schema.cs. Each test builds its own service provider through Host.Create and
 * sends requests through Send, which fails the test on any non-OK status, then checks the typed
 * response. Store keeps its tokens and logins in static lists shared by all requests, so every
 * test tags what it creates with its own random _id and filters by it to keep out other tests'
 * rows. Some queries come from the SDK builders and others are written by hand.
 */
using System.Net;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace WelsaDex.Sdk.Tests;

/// <summary>
/// Against the running stand-in API (stubs/WelsaDexApi), through AddWelsaDexClient and IWelsaDexGraphQlClient.
/// </summary>
public class ApiTests : IDisposable
{
    /// <summary>
    /// Selection for plain AccessToken results; AccessTokenQuery uses it unless a test passes its
    /// own field list for a subtype.
    /// </summary>
    private const string AccessTokenFields = "{token roles refreshToken issuedUtc expireUtc}";
    private readonly ServiceProvider _services = Host.Create();
    private readonly IWelsaDexGraphQlClient _client;
    /// <summary>
    /// xUnit makes a new ApiTests instance for each test, so each test gets a fresh value; it
    /// becomes the login and token Identifier and part of the user name, which keeps this test's
    /// rows in the shared Store apart.
    /// </summary>
    private readonly string _id = Guid.NewGuid().ToString("N");

    public ApiTests() => _client = _services.GetRequiredService<IWelsaDexGraphQlClient>();

    public void Dispose() => _services.Dispose();

    /// <summary>
    /// Returns only the payload; a non-OK code fails the assertion with the code and server message
    /// in its text, so a GraphQL error shows its reason instead of a later null reference.
    /// </summary>
    private async Task<T> Send<T>(string operationName, string query, object variables = null)
    {
        var response = await _client.Request<T>(new ApiRequest { OperationName = operationName, Query = query, Variables = variables });
        Assert.True(response.Code == HttpStatusCode.OK, response.Code + " " + response.Message);
        return response.Response;
    }

    /// <summary>
    /// Every token gets this test's _id and type EMAIL, which GetTokenAccessToken and the list and
    /// search filters below rely on; clientIdentifier is selected so the caller can check which
    /// AppId header arrived.
    /// </summary>
    private Task<Token> CreateToken(string referenceId = null) =>
        Send<Token>("CreateToken", new MutationsQueryBuilder("CreateToken")
            .WithToken(new TokenMutationsQueryBuilder().WithCreateToken(new TokenQueryBuilder().WithTokenKey().WithClientIdentifier().WithStatus(),
                new CreateToken { Identifier = _id, TokenType = "EMAIL", ReferenceId = referenceId }))
            .Build());

    /// <summary>
    /// Upserts with roles admin and user; Store.Issue joins them with commas, so access tokens for
    /// this login carry "admin,user".
    /// </summary>
    private Task<UserLogin> UpsertUserLogin(string identifier, string userName) =>
        Send<UserLogin>("UpsertUserLogin", new MutationsQueryBuilder("UpsertUserLogin")
            .WithUserLogin(new UserLoginMutationsQueryBuilder().WithUpsertUserLogin(new UserLoginQueryBuilder().WithId().WithUserName().WithRoles(),
                new UpsertUserLogin { Identifier = identifier, Username = userName, Roles = new List<string> { "admin", "user" } }))
            .Build());

    /// <summary>
    /// The variable type is the operation name and the field is that name with a lower-case first
    /// letter; for "GetClientAccessToken" it gives query
    /// GetClientAccessToken($getInput:GetClientAccessToken!){accessToken{getClientAccessToken(getInput:$getInput){token
    /// roles refreshToken issuedUtc expireUtc}}}, the doubled braces being literal ones. An empty
    /// name throws at operationName[0].
    /// </summary>
    private static string AccessTokenQuery(string operationName, string fields = AccessTokenFields) =>
        $"query {operationName}($getInput:{operationName}!){{accessToken{{{char.ToLower(operationName[0]) + operationName[1..]}(getInput:$getInput){fields}}}}}";

    [Fact]
    public async Task TokenMutationsCreateApplyAndValidate()
    {
        var token = await CreateToken();
        Assert.Equal(TokenStatus.Created, token.Status);
        // The API copies the AppId request header into ClientIdentifier, so this passes only if
        // the client sends WelsaDexSettings.ApplicationName, set to "sdk-tests" in Host.Create, as
        // that header.
        Assert.Equal("sdk-tests", token.ClientIdentifier);

        // Apply goes through a declared operation variable and validate through an inline literal,
        // covering both ways of passing an input.
        var applyInput = new GraphQlQueryParameter<ApplyToken>("applyInput", "ApplyToken!");
        var apply = new MutationsQueryBuilder("ApplyToken").WithParameter(applyInput)
            .WithToken(new TokenMutationsQueryBuilder().WithApplyToken(applyInput)).Build();
        // The property name applyInput has to match the parameter name declared on the operation
        // above.
        var variables = new { applyInput = new ApplyToken { TokenKey = token.TokenKey } };
        var validate = new MutationsQueryBuilder("ValidateToken")
            .WithToken(new TokenMutationsQueryBuilder().WithValidateToken(new ValidateToken { TokenKey = token.TokenKey })).Build();

        // Order matters: validation leaves the token unchanged, but a successful apply sets it to
        // Applied and Store.Usable only accepts Created tokens, so the second apply and the last
        // validation both give false.
        Assert.True(await Send<bool?>("ValidateToken", validate));
        Assert.True(await Send<bool?>("ApplyToken", apply, variables));
        Assert.False(await Send<bool?>("ApplyToken", apply, variables));
        Assert.False(await Send<bool?>("ValidateToken", validate));
    }

    [Fact]
    public async Task UserLoginMutationsThenGetUserLogin()
    {
        // A new Identifier makes the upsert insert, so the Store gives the login UserType User,
        // status Active and an Id of its list count plus one.
        var login = await UpsertUserLogin(_id, "user-" + _id);
        Assert.Equal(new[] { "admin", "user" }, login.Roles);

        var updated = await Send<UserLogin>("UpdateUserLoginStatus", new MutationsQueryBuilder("UpdateUserLoginStatus")
            .WithUserLogin(new UserLoginMutationsQueryBuilder().WithUpdateUserLoginStatus(new UserLoginQueryBuilder().WithStatus(),
                new UpdateUserLoginStatus { Identifier = _id, Status = UserLoginStatus.Inactive }))
            .Build());
        Assert.Equal(UserLoginStatus.Inactive, updated.Status);

        // Only the selection is built here, for example {getUserLogin(getInput:{id:7}){identifier
        // userType status}} for Id 7, so the operation text around it is added by hand.
        var selection = new UserLoginQueriesQueryBuilder()
            .WithGetUserLogin(new UserLoginQueryBuilder().WithIdentifier().WithUserType().WithStatus(), new GetUserLogin { Id = login.Id })
            .Build();
        var found = await Send<UserLogin>("GetUserLogin", "query GetUserLogin{userLogin" + selection + "}");
        // The lookup is by Id, so a matching Identifier and Inactive status confirm it found the
        // same login the status update changed.
        Assert.Equal((_id, UserLoginType.User, UserLoginStatus.Inactive), (found.Identifier, found.UserType, found.Status));
    }

    [Fact]
    public async Task AccessTokensOfEveryKind()
    {
        var userName = "user-" + _id;
        // Order matters: the login must exist before the password and impersonated requests, since
        // Store.UserNamed answers 401 for an unknown user name, and the token must exist before
        // GetTokenAccessToken looks it up by key.
        await UpsertUserLogin(_id, userName);
        var token = await CreateToken();
        var passwordAccess = new PasswordAccess { UserName = userName, Password = "secret" };

        // A client token is issued with no login, so its roles are null and only the token is
        // checked.
        var client = await Send<AccessToken>("GetClientAccessToken", AccessTokenQuery("GetClientAccessToken"),
            new { getInput = new GetClientAccessToken { ClientPublic = "public", Os = "linux" } });
        Assert.NotNull(client.Token);
        var password = await Send<AccessToken>("GetPasswordAccessToken", AccessTokenQuery("GetPasswordAccessToken"),
            new { getInput = new GetPasswordAccessToken { PasswordAccess = passwordAccess } });
        Assert.Equal("admin,user", password.Roles);
        // Store.Issued drops the access token on refresh, so this pair works only once; the new
        // token is issued for the same login, hence the same roles.
        var refreshed = await Send<AccessToken>("GetRefreshAccessToken", AccessTokenQuery("GetRefreshAccessToken"),
            new { getInput = new GetRefreshAccessToken { ExpiredToken = password.Token, RefreshToken = password.RefreshToken } });
        Assert.Equal("admin,user", refreshed.Roles);
        Assert.NotEqual(password.Token, refreshed.Token);
        // The Store checks the user name in passwordAccess, then issues for the login found by
        // ImpersonatedUserIdentifier, here the same _id login.
        var impersonated = await Send<ImpersonatedAccessToken>("GetImpersonatedAccessToken", AccessTokenQuery("GetImpersonatedAccessToken", "{token impersonated}"),
            new { getInput = new GetImpersonatedAccessToken { PasswordAccess = passwordAccess, ImpersonatedUserIdentifier = _id } });
        Assert.True(impersonated.Impersonated);
        var linkedIn = await Send<LinkedInAccessToken>("GetLinkedInAccessToken", AccessTokenQuery("GetLinkedInAccessToken", "{token linkedInToken}"),
            new { getInput = new GetLinkedInAccessToken { AuthTokenKey = "linkedin-1" } });
        Assert.Equal("linkedin-1", linkedIn.LinkedInToken);
        // The Store finds the token by key and EMAIL type, then the login whose Identifier equals
        // the token's, both _id, so the roles are that login's.
        var fromToken = await Send<AccessToken>("GetTokenAccessToken", AccessTokenQuery("GetTokenAccessToken"),
            new { getInput = new GetTokenAccessToken { TokenKey = token.TokenKey, TokenType = "EMAIL" } });
        Assert.Equal("admin,user", fromToken.Roles);
    }

    [Fact]
    public async Task PasswordTokenForAnUnknownUserAnswers401WithTheErrorMessage()
    {
        // Calls the client directly instead of Send, since Send would fail on the non-OK code this
        // test expects.
        var response = await _client.Request<AccessToken>(new ApiRequest
        {
            OperationName = "GetPasswordAccessToken",
            Query = AccessTokenQuery("GetPasswordAccessToken"),
            Variables = new { getInput = new GetPasswordAccessToken { PasswordAccess = new PasswordAccess { UserName = "nobody-" + _id } } }
        });

        // Store.UserNamed throws an error with code "401", which StatusCodeErrorInfoProvider
        // writes as the number 401 in extensions.code; the client is expected to map it to
        // Unauthorized and pass the error message through with no payload.
        Assert.Equal(HttpStatusCode.Unauthorized, response.Code);
        Assert.Equal("Unknown user.", response.Message);
        Assert.Null(response.Response);
    }

    [Fact]
    public async Task TokenQueriesGetListSearchAndEnvironment()
    {
        var tokens = new List<Token>();
        // Tokens ref-0, ref-1 and ref-2 share this test's _id, so the searches below see exactly
        // these three; the dated token is only added at the end.
        for (var i = 0; i < 3; i++)
            tokens.Add(await CreateToken("ref-" + i));
        const string fields = "{tokenKey referenceId status}";
        const string getToken = "query GetToken($getInput:GetToken!){token{getToken(getInput:$getInput)" + fields + "}}";

        var one = await Send<Token>("GetToken", getToken,
            new { getInput = new GetToken { TokenKey = tokens[1].TokenKey } });
        Assert.Equal("ref-1", one.ReferenceId);

        var list = await Send<ICollection<Token>>("GetTokenList", "query GetTokenList($getInput:GetTokenList!){token{getTokenList(getInput:$getInput)" + fields + "}}",
            new { getInput = new GetTokenList { Identifier = _id, ReferenceIds = new List<string> { "ref-0", "ref-2" }, Status = new List<TokenStatus?> { TokenStatus.Created } } });
        // Store.Find filters in insertion order and sorts nothing, so ref-0 comes before ref-2,
        // and ReferenceIds leaves ref-1 out.
        Assert.Equal(new[] { "ref-0", "ref-2" }, list.Select(t => t.ReferenceId));

        // The Store looks up orderBy case-insensitively, so "referenceId" sorts on ReferenceId,
        // and descending gives ref-2, ref-1, ref-0. Page 2 of size 2 skips 2 and takes 1, so ref-0
        // is the only result, firstRowOnPage is (2 - 1) * 2 + 1 = 3, lastRowOnPage is 3 + 1 - 1 =
        // 3 and pageCount is (3 + 2 - 1) / 2 = 2.
        var page = await Send<TokenTypeResultSet>("SearchTokens",
            "query SearchTokens($searchInput:SearchTokens,$pagination:PaginationInput,$order:OrderInput){token{searchTokens(searchInput:$searchInput,pagination:$pagination,order:$order)" +
            "{currentPage pageCount pageSize rowCount firstRowOnPage lastRowOnPage results" + fields + "}}}",
            new
            {
                searchInput = new SearchTokens { Identifier = _id },
                pagination = new PaginationInput { Page = 2, PageSize = 2 },
                order = new OrderInput { OrderBy = "referenceId", OrderType = SearchOrderType.Descending }
            });
        Assert.Equal((2, 2, 2, 3, 3, 3), (page.CurrentPage, page.PageCount, page.PageSize, page.RowCount, page.FirstRowOnPage, page.LastRowOnPage));
        Assert.Equal("ref-0", Assert.Single(page.Results).ReferenceId);

        // The API answers with its host environment name; only that it is not empty is checked.
        Assert.False(string.IsNullOrEmpty(await Send<string>("WelsaDexEnvironment", "query WelsaDexEnvironment{welsaDexEnvironment}")));

        // A date-shaped string with an offset must come back character for character; a JSON
        // reader that parses such strings as dates, as Newtonsoft.Json does by default, would
        // change it on the way back.
        var dated = await CreateToken("2024-01-02T03:04:05+02:00");
        var datedOne = await Send<Token>("GetToken", getToken,
            new { getInput = new GetToken { TokenKey = dated.TokenKey } });
        Assert.Equal("2024-01-02T03:04:05+02:00", datedOne.ReferenceId);
    }
}
