/*
 * Declares plain classes whose public get/set properties mirror the result shapes. Queries groups
 * an environment name with three query groups, and each group exposes one property per query
 * holding that query's result. Values are only stored; nothing here computes or checks anything.
 */
using System;
using System.Collections.Generic;

namespace WelsaDex.Sdk
{
    public class Queries
    {
        public string WelsaDexEnvironment { get; set; }
        public AccessTokenQueries AccessToken { get; set; }
        public TokenQueries Token { get; set; }
        public UserLoginQueries UserLogin { get; set; }
    }

    public class AccessTokenQueries
    {
        public AccessToken GetClientAccessToken { get; set; }
        public AccessToken GetPasswordAccessToken { get; set; }
        public AccessToken GetRefreshAccessToken { get; set; }
        public ImpersonatedAccessToken GetImpersonatedAccessToken { get; set; }
        public LinkedInAccessToken GetLinkedInAccessToken { get; set; }
        public AccessToken GetTokenAccessToken { get; set; }
    }

    public class AccessToken
    {
        public string Token { get; set; }
        /// <summary>
        /// Roles is a single string here, whereas UpsertUserLogin takes roles as a string
        /// collection.
        /// </summary>
        public string Roles { get; set; }
        public string RefreshToken { get; set; }
        public DateTime? IssuedUtc { get; set; }
        public DateTime? ExpireUtc { get; set; }
    }

    /// <summary>
    /// This class and LinkedInAccessToken repeat AccessToken's five properties instead of
    /// inheriting from it. A property added to AccessToken does not appear in them.
    /// </summary>
    public class ImpersonatedAccessToken
    {
        public string Token { get; set; }
        public string Roles { get; set; }
        public string RefreshToken { get; set; }
        public DateTime? IssuedUtc { get; set; }
        public DateTime? ExpireUtc { get; set; }
        public bool? Impersonated { get; set; }
    }

    public class LinkedInAccessToken
    {
        public string Token { get; set; }
        public string Roles { get; set; }
        public string RefreshToken { get; set; }
        public DateTime? IssuedUtc { get; set; }
        public DateTime? ExpireUtc { get; set; }
        public string LinkedInToken { get; set; }
        public string SingInProfile { get; set; }
    }

    public class TokenQueries
    {
        public Token GetToken { get; set; }
        /// <summary>
        /// GetTokenList holds a collection of Token, while GetToken holds a single one.
        /// </summary>
        public ICollection<Token> GetTokenList { get; set; }
        public TokenTypeResultSet SearchTokens { get; set; }
    }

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
        /// <summary>
        /// Status and the timestamps are nullable, so a token without them holds null instead of a
        /// default enum value or DateTime.MinValue.
        /// </summary>
        public TokenStatus? Status { get; set; }
        public DateTime? IssuedUtc { get; set; }
        public DateTime? ExpireUtc { get; set; }
        public DateTime? AppliedUtc { get; set; }
    }
}
