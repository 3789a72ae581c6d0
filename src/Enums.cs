/*
 * Defines the SDK's enums. Newtonsoft.Json reads and writes each one as the upper-case string from
 * its EnumMember value instead of its number, so Descending is written as "DESCENDING".
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WelsaDex.Sdk;

[JsonConverter(typeof(StringEnumConverter))]
public enum SearchOrderType
{
    [EnumMember(Value = "ASCENDING")]
    Ascending = 0,

    [EnumMember(Value = "DESCENDING")]
    Descending = 1
}

[JsonConverter(typeof(StringEnumConverter))]
public enum TokenStatus
{
    /// <summary>
    /// A token status arrives as CREATED, APPLIED or DELETED. Any other string fails to convert
    /// when the JSON is read.
    /// </summary>
    [EnumMember(Value = "CREATED")]
    Created = 0,

    [EnumMember(Value = "APPLIED")]
    Applied = 1,

    [EnumMember(Value = "DELETED")]
    Deleted = 2
}

[JsonConverter(typeof(StringEnumConverter))]
public enum UserLoginStatus
{
    [EnumMember(Value = "INACTIVE")]
    Inactive = 0,

    [EnumMember(Value = "ACTIVE")]
    Active = 1
}

[JsonConverter(typeof(StringEnumConverter))]
public enum UserLoginType
{
    [EnumMember(Value = "TEST")]
    Test = 0,

    [EnumMember(Value = "USER")]
    User = 1,

    [EnumMember(Value = "ADMIN")]
    Admin = 2
}
