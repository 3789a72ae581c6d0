// Stand-in for the WelsaDex API: its root query and mutation types and their resolvers, over an
// in-memory store. Errors carry an HTTP status number as extensions.code.
using System.Reflection;
using GraphQL;
using GraphQL.Execution;

namespace WelsaDexApi;

public class Queries
{
    public static string WelsaDexEnvironment([FromServices] IHostEnvironment environment) => environment.EnvironmentName;
    public static AccessTokenQueries AccessToken() => new AccessTokenQueries();
    public static TokenQueries Token() => new TokenQueries();
    public static UserLoginQueries UserLogin() => new UserLoginQueries();
}

public class Mutations
{
    public static TokenMutations Token() => new TokenMutations();
    public static UserLoginMutations UserLogin() => new UserLoginMutations();
}

public class AccessTokenQueries
{
    public static AccessToken GetClientAccessToken(GetClientAccessToken getInput) => Store.Issue<AccessToken>(null);

    public static AccessToken GetPasswordAccessToken(GetPasswordAccessToken getInput) =>
        Store.Issue<AccessToken>(Store.UserNamed(getInput.PasswordAccess?.UserName));

    public static AccessToken GetRefreshAccessToken(GetRefreshAccessToken getInput)
    {
        if (getInput.ExpiredToken == null || !Store.Issued.Remove(getInput.ExpiredToken, out var issued) ||
            issued.RefreshToken != getInput.RefreshToken)
            throw Store.Error(401, "Unknown token pair.");
        return Store.Issue<AccessToken>(issued.Login);
    }

    public static ImpersonatedAccessToken GetImpersonatedAccessToken(GetImpersonatedAccessToken getInput)
    {
        Store.UserNamed(getInput.PasswordAccess?.UserName);
        var accessToken = Store.Issue<ImpersonatedAccessToken>(Store.Login(null, getInput.ImpersonatedUserIdentifier));
        accessToken.Impersonated = true;
        return accessToken;
    }

    public static LinkedInAccessToken GetLinkedInAccessToken(GetLinkedInAccessToken getInput)
    {
        var accessToken = Store.Issue<LinkedInAccessToken>(null);
        accessToken.LinkedInToken = getInput.AuthTokenKey;
        return accessToken;
    }

    public static AccessToken GetTokenAccessToken(GetTokenAccessToken getInput)
    {
        var token = Store.Tokens.FirstOrDefault(t => t.TokenKey == getInput.TokenKey &&
                                                     (getInput.TokenType == null || t.TokenType == getInput.TokenType))
                    ?? throw Store.Error(401, "Unknown token.");
        return Store.Issue<AccessToken>(Store.Logins.FirstOrDefault(l => l.Identifier == token.Identifier));
    }
}

public class TokenQueries
{
    public static Token GetToken(GetToken getInput) => Store.Find(getInput).FirstOrDefault();

    public static List<Token> GetTokenList(GetTokenList getInput) => Store.Find(getInput).ToList();

    public static TokenTypeResultSet SearchTokens(SearchTokens searchInput, PaginationInput pagination, OrderInput order)
    {
        var tokens = Store.Find(searchInput ?? new SearchTokens());
        if (order?.OrderBy != null)
        {
            var property = typeof(Token).GetProperty(order.OrderBy, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance)
                           ?? throw Store.Error(400, $"Unknown orderBy field '{order.OrderBy}'.");
            tokens = order.OrderType == SearchOrderType.Descending
                ? tokens.OrderByDescending(property.GetValue)
                : tokens.OrderBy(property.GetValue);
        }

        var rows = tokens.ToList();
        var pageSize = Math.Max(pagination?.PageSize ?? 10, 1);
        var page = Math.Max(pagination?.Page ?? 1, 1);
        var results = rows.Skip((page - 1) * pageSize).Take(pageSize).ToList();
        var firstRow = results.Count == 0 ? 0 : (page - 1) * pageSize + 1;
        return new TokenTypeResultSet
        {
            CurrentPage = page,
            PageCount = (rows.Count + pageSize - 1) / pageSize,
            PageSize = pageSize,
            RowCount = rows.Count,
            FirstRowOnPage = firstRow,
            LastRowOnPage = results.Count == 0 ? 0 : firstRow + results.Count - 1,
            Results = results
        };
    }
}

public class UserLoginQueries
{
    public static UserLogin GetUserLogin(GetUserLogin getInput) => Store.Login(getInput.Id, getInput.Identifier);
}

public class TokenMutations
{
    public static Token CreateToken(CreateToken createInput, [FromServices] IHttpContextAccessor http)
    {
        var token = new Token
        {
            ClientIdentifier = http.HttpContext?.Request.Headers["AppId"],
            TokenKey = Guid.NewGuid().ToString("N"),
            Identifier = createInput.Identifier,
            TokenType = createInput.TokenType,
            ReferenceId = createInput.ReferenceId,
            CrossReferenceId = createInput.CrossReferenceId,
            JObjectType = createInput.JObjectType,
            JObject = createInput.JObject,
            Status = TokenStatus.Created,
            IssuedUtc = DateTime.UtcNow,
            ExpireUtc = createInput.ExpireUtc
        };
        Store.Tokens.Add(token);
        return token;
    }

    public static bool ApplyToken(ApplyToken applyInput)
    {
        var token = Store.Usable(applyInput);
        if (token == null)
            return false;

        token.Status = TokenStatus.Applied;
        token.AppliedUtc = DateTime.UtcNow;
        return true;
    }

    public static bool ValidateToken(ValidateToken validateInput) => Store.Usable(validateInput) != null;
}

public class UserLoginMutations
{
    public static UserLogin UpsertUserLogin(UpsertUserLogin upsertInput, [FromServices] IHttpContextAccessor http)
    {
        var login = Store.Logins.FirstOrDefault(l => l.Identifier == upsertInput.Identifier);
        if (login == null)
            Store.Logins.Add(login = new UserLogin
            {
                Id = Store.Logins.Count + 1,
                Identifier = upsertInput.Identifier,
                Application = http.HttpContext?.Request.Headers["AppId"],
                UserType = UserLoginType.User,
                Status = UserLoginStatus.Active
            });

        login.UserName = upsertInput.Username ?? login.UserName;
        login.PasswordKey = upsertInput.PasswordKey ?? login.PasswordKey;
        login.Hash = upsertInput.PasswordHashed ?? login.Hash;
        login.Roles = upsertInput.Roles ?? login.Roles;
        login.Permissions = upsertInput.Permissions ?? login.Permissions;
        login.LastUpdateUtc = upsertInput.LastUpdateUtc ?? DateTime.UtcNow;
        return login;
    }

    public static UserLogin UpdateUserLoginStatus(UpdateUserLoginStatus updateInput)
    {
        var login = Store.Login(null, updateInput.Identifier);
        login.Status = updateInput.Status ?? login.Status;
        login.LastUpdateUtc = DateTime.UtcNow;
        return login;
    }
}

internal static class Store
{
    internal static readonly List<Token> Tokens = new List<Token>();
    internal static readonly List<UserLogin> Logins = new List<UserLogin>();
    /// <summary>
    /// Access tokens issued, with their refresh token and the login they were issued for.
    /// </summary>
    internal static readonly Dictionary<string, (string RefreshToken, UserLogin Login)> Issued =
        new Dictionary<string, (string RefreshToken, UserLogin Login)>();

    internal static ExecutionError Error(int code, string message) => new ExecutionError(message) { Code = code.ToString() };

    internal static UserLogin Login(int? id, string identifier) =>
        Logins.FirstOrDefault(l => l.Id == id || (identifier != null && l.Identifier == identifier))
        ?? throw Error(404, "Unknown login.");

    internal static UserLogin UserNamed(string userName) =>
        Logins.FirstOrDefault(l => userName != null && l.UserName == userName) ?? throw Error(401, "Unknown user.");

    internal static T Issue<T>(UserLogin login) where T : AccessToken, new()
    {
        var now = DateTime.UtcNow;
        var accessToken = new T
        {
            Token = Guid.NewGuid().ToString("N"),
            RefreshToken = Guid.NewGuid().ToString("N"),
            Roles = login?.Roles == null ? null : string.Join(",", login.Roles),
            IssuedUtc = now,
            ExpireUtc = now.AddHours(1)
        };
        Issued[accessToken.Token] = (accessToken.RefreshToken, login);
        return accessToken;
    }

    internal static IEnumerable<Token> Find(GetToken filter)
    {
        var list = filter as GetTokenList;
        return Tokens.Where(t => (filter.TokenKey == null || t.TokenKey == filter.TokenKey) &&
                                 (filter.Identifier == null || t.Identifier == filter.Identifier) &&
                                 (filter.TokenType == null || t.TokenType == filter.TokenType) &&
                                 (list?.ReferenceIds == null || list.ReferenceIds.Contains(t.ReferenceId)) &&
                                 (list?.CrossReferenceIds == null || list.CrossReferenceIds.Contains(t.CrossReferenceId)) &&
                                 (list?.Status == null || list.Status.Contains(t.Status)) &&
                                 (list?.JObjectType == null || t.JObjectType == list.JObjectType));
    }

    /// <summary>
    /// The token with that key (and type, when given) while it is CREATED and unexpired.
    /// </summary>
    internal static Token Usable(ApplyToken input) =>
        Tokens.FirstOrDefault(t => t.TokenKey == input.TokenKey &&
                                   (input.TokenType == null || t.TokenType == input.TokenType) &&
                                   t.Status == TokenStatus.Created &&
                                   (t.ExpireUtc == null || t.ExpireUtc > DateTime.UtcNow));
}

/// <summary>
/// Answers as the API does: every error's extensions.code is an HTTP status number, 400 for a request that
/// fails parsing or validation and 500 for an unhandled error. GraphQL.NET's text codes stay in "codes".
/// </summary>
public class StatusCodeErrorInfoProvider : ErrorInfoProvider
{
    public override ErrorInfo GetInfo(ExecutionError executionError)
    {
        var info = base.GetInfo(executionError);
        info.Extensions ??= new Dictionary<string, object>();
        info.Extensions["code"] = int.TryParse(executionError.Code, out var status) ? status
            : executionError is DocumentError ? 400 : 500;
        return info;
    }
}
