/*
 * Result shapes for user-login queries. GetUserLogin is matched by name to the operation's result
 * field. UserLogin holds a login's identity, roles, permissions, type, status and last update
 * time.
 */
namespace WelsaDex.Sdk;

public class UserLoginQueries
{
    public UserLogin GetUserLogin { get; set; }
}

public class UserLogin
{
    public int? Id { get; set; }
    public string Identifier { get; set; }
    public string UserName { get; set; }
    public string Application { get; set; }
    public string PasswordKey { get; set; }
    public string Hash { get; set; }
    public ICollection<string> Roles { get; set; }
    public ICollection<string> Permissions { get; set; }
    public UserLoginType? UserType { get; set; }
    public UserLoginStatus? Status { get; set; }
    public DateTime? LastUpdateUtc { get; set; }
}
