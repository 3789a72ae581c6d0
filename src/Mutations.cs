/*
 * Result shapes for mutations, grouped by area. Each property's name matches the operation whose
 * result it holds.
 */
using System.Text.Json.Serialization;

namespace WelsaDex.Sdk;

public class Mutations
{
    public TokenMutations Token { get; set; }
    public UserLoginMutations UserLogin { get; set; }
}

public class TokenMutations
{
    public Token CreateToken { get; set; }
    public bool? ApplyToken { get; set; }
    public bool? ValidateToken { get; set; }
}

public class UserLoginMutations
{
    public UserLogin UpsertUserLogin { get; set; }
    public UserLogin UpdateUserLoginStatus { get; set; }
}
