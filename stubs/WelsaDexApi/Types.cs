// Stand-in for the WelsaDex API: its input, result and enum types, shaped as the SDK describes them.
// GraphQL.NET names the fields in camel case (OS -> oS, IPv4 -> iPv4) and the enum values in upper case.
using GraphQL;

namespace WelsaDexApi;

public enum TokenStatus { Created, Applied, Deleted }
public enum UserLoginStatus { Inactive, Active }
public enum UserLoginType { Test, User, Admin }
public enum SearchOrderType { Ascending, Descending }

public class Token
{
    public string ClientIdentifier { get; set; }
    public string TokenKey { get; set; }
    public string Identifier { get; set; }
    public string ReferenceId { get; set; }
    public string CrossReferenceId { get; set; }
    public string JObjectType { get; set; }
    public string JObject { get; set; }
    public string UserId { get; set; }
    public TokenStatus Status { get; set; }
    public DateTime IssuedUtc { get; set; }
    public DateTime? ExpireUtc { get; set; }
    public DateTime? AppliedUtc { get; set; }
    [Ignore]
    public string TokenType { get; set; }
}

public class TokenTypeResultSet
{
    public int CurrentPage { get; set; }
    public int PageCount { get; set; }
    public int PageSize { get; set; }
    public int RowCount { get; set; }
    public int FirstRowOnPage { get; set; }
    public int LastRowOnPage { get; set; }
    public List<Token> Results { get; set; }
}

public class UserLogin
{
    public int Id { get; set; }
    public string Identifier { get; set; }
    public string UserName { get; set; }
    public string Application { get; set; }
    public string PasswordKey { get; set; }
    public string Hash { get; set; }
    public List<string> Roles { get; set; }
    public List<string> Permissions { get; set; }
    public UserLoginType UserType { get; set; }
    public UserLoginStatus Status { get; set; }
    public DateTime LastUpdateUtc { get; set; }
}

public class AccessToken
{
    public string Token { get; set; }
    public string Roles { get; set; }
    public string RefreshToken { get; set; }
    public DateTime IssuedUtc { get; set; }
    public DateTime ExpireUtc { get; set; }
}

public class ImpersonatedAccessToken : AccessToken
{
    public bool Impersonated { get; set; }
}

public class LinkedInAccessToken : AccessToken
{
    public string LinkedInToken { get; set; }
    public string SingInProfile { get; set; }
}

public class ClientInput
{
    public string ClientPublic { get; set; }
    public string ClientSecret { get; set; }
    public string Audience { get; set; }
    public string IPv4 { get; set; }
    public string OS { get; set; }
    public string Version { get; set; }
}

public class GetClientAccessToken : ClientInput {}

public class PasswordAccess
{
    public string UserName { get; set; }
    public string Password { get; set; }
}

public class GetPasswordAccessToken : ClientInput
{
    public PasswordAccess PasswordAccess { get; set; }
}

public class GetImpersonatedAccessToken : GetPasswordAccessToken
{
    public string ImpersonatedUserIdentifier { get; set; }
}

public class GetRefreshAccessToken : ClientInput
{
    public string ExpiredToken { get; set; }
    public string RefreshToken { get; set; }
}

public class GetLinkedInAccessToken : ClientInput
{
    public string AuthTokenKey { get; set; }
}

public class GetTokenAccessToken : ClientInput
{
    public string TokenKey { get; set; }
    public string TokenType { get; set; }
}

public class CreateToken
{
    public string Identifier { get; set; }
    public string TokenType { get; set; }
    public string ReferenceId { get; set; }
    public string CrossReferenceId { get; set; }
    public string JObjectType { get; set; }
    public string JObject { get; set; }
    public DateTime? ExpireUtc { get; set; }
}

public class ApplyToken
{
    public string TokenKey { get; set; }
    public string TokenType { get; set; }
}

public class ValidateToken : ApplyToken {}

public class GetToken
{
    public string TokenKey { get; set; }
    public string Identifier { get; set; }
    public string TokenType { get; set; }
}

public class GetTokenList : GetToken
{
    public List<string> ReferenceIds { get; set; }
    public List<string> CrossReferenceIds { get; set; }
    public List<TokenStatus?> Status { get; set; }
    public string JObjectType { get; set; }
}

public class SearchTokens : GetTokenList {}

public class PaginationInput
{
    public int? Page { get; set; }
    public int? PageSize { get; set; }
}

public class OrderInput
{
    public string OrderBy { get; set; }
    public SearchOrderType? OrderType { get; set; }
}

public class GetUserLogin
{
    public int? Id { get; set; }
    public string Identifier { get; set; }
    public string Application { get; set; }
}

public class UpsertUserLogin
{
    public string Identifier { get; set; }
    public string Username { get; set; }
    public string PasswordKey { get; set; }
    public string PasswordHashed { get; set; }
    public List<string> Roles { get; set; }
    public List<string> Permissions { get; set; }
    public DateTime? LastUpdateUtc { get; set; }
}

public class UpdateUserLoginStatus
{
    public string Identifier { get; set; }
    public UserLoginStatus? Status { get; set; }
}
