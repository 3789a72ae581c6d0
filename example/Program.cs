// The SDK's example: wired as a host wires it, against the stand-in API and the local RabbitMQ broker.
using Microsoft.Extensions.DependencyInjection;
using RabbitMQ.Client;
using WelsaDex.Sdk;
using WelsaDex.Sdk.Extensions;
using WelsaDex.Sdk.Queue;

// Kept in a variable because the exchange and queue declared further down are named from this same
// registered instance.
var queueSettings = new WelsaDexQueueSettings { HostName = "localhost", UserName = "guest", Password = "guest" };
// The provider is disposed at the end of the program, along with the singletons it owns.
using var services = new ServiceCollection()
    .AddLogging()
    .AddSingleton(new WelsaDexSettings { ApplicationName = "welsadex-example" })
    .AddSingleton(queueSettings)
    .AddWelsaDexClient()
    .BuildServiceProvider();
var client = services.GetRequiredService<IWelsaDexGraphQlClient>();

// The "N" format gives 32 hex digits without hyphens, and the first 8 are kept, e.g.
// example-3f2a9c1b, a new value on each run.
var identifier = "example-" + Guid.NewGuid().ToString("N")[..8];
// Per ApiRequest, OperationName also names the field that Response is read from.
var upserted = await client.Request<UserLogin>(new ApiRequest
{
    OperationName = "UpsertUserLogin",
    Query = new MutationsQueryBuilder("UpsertUserLogin")
        .WithUserLogin(new UserLoginMutationsQueryBuilder().WithUpsertUserLogin(new UserLoginQueryBuilder().WithId().WithUserName(),
            new UpsertUserLogin { Identifier = identifier, Username = identifier, Roles = new List<string> { "user" } }))
        .Build()
});
// Response stays null when the call fails or in a dry run, hence the ?. operator.
Console.WriteLine($"upsertUserLogin: {upserted.Code} id={upserted.Response?.Id} userName={upserted.Response?.UserName}");

// Wrapped by hand in the query header and the userLogin field, since a builder without an
// operation type builds only its braced selection set.
var found = await client.Request<UserLogin>(new ApiRequest
{
    OperationName = "GetUserLogin",
    Query = "query GetUserLogin{userLogin" + new UserLoginQueriesQueryBuilder()
        .WithGetUserLogin(new UserLoginQueryBuilder().WithIdentifier().WithStatus(), new GetUserLogin { Identifier = identifier })
        .Build() + "}"
});
Console.WriteLine($"getUserLogin: {found.Code} identifier={found.Response?.Identifier} status={found.Response?.Status}");

// Here the input travels as a variable, not a literal: the anonymous object's getInput property
// supplies $getInput declared in the query text.
var accessToken = await client.Request<AccessToken>(new ApiRequest
{
    OperationName = "GetPasswordAccessToken",
    Query = "query GetPasswordAccessToken($getInput:GetPasswordAccessToken!){accessToken{getPasswordAccessToken(getInput:$getInput){token roles expireUtc}}}",
    Variables = new { getInput = new GetPasswordAccessToken { PasswordAccess = new PasswordAccess { UserName = identifier, Password = "secret" } } }
});
Console.WriteLine($"getPasswordAccessToken: {accessToken.Code} token={accessToken.Response?.Token} roles={accessToken.Response?.Roles}");

var created = await client.Request<Token>(new ApiRequest
{
    OperationName = "CreateToken",
    Query = new MutationsQueryBuilder("CreateToken")
        .WithToken(new TokenMutationsQueryBuilder().WithCreateToken(new TokenQueryBuilder().WithTokenKey().WithStatus(),
            new CreateToken { Identifier = identifier, TokenType = "EMAIL" }))
        .Build()
});
Console.WriteLine($"createToken: {created.Code} tokenKey={created.Response?.TokenKey} status={created.Response?.Status}");

// If createToken failed, a null TokenKey is passed on; the request is still sent.
var applied = await client.Request<bool?>(new ApiRequest
{
    OperationName = "ApplyToken",
    Query = new MutationsQueryBuilder("ApplyToken")
        .WithToken(new TokenMutationsQueryBuilder().WithApplyToken(new ApplyToken { TokenKey = created.Response?.TokenKey }))
        .Build()
});
Console.WriteLine($"applyToken: {applied.Code} {applied.Response}");

// The exchange and its binding to the SDK's queue are the host's part.
using (var connection = new ConnectionFactory { HostName = queueSettings.HostName, UserName = queueSettings.UserName, Password = queueSettings.Password }.CreateConnection())
using (var channel = connection.CreateModel())
{
    // Names are the base name, a dot, then Environment; for instance, Queue "q" in Environment
    // "dev" would give "q.dev".
    var exchange = queueSettings.Exchange + "." + queueSettings.Environment;
    var queue = queueSettings.Queue + "." + queueSettings.Environment;
    // Durable direct exchange. Declaring again with the same arguments is harmless in RabbitMQ,
    // but different arguments fail.
    channel.ExchangeDeclare(exchange, ExchangeType.Direct, true);
    // Durable, not exclusive, not auto-deleted.
    channel.QueueDeclare(queue, true, false, false);
    // Without this binding, a direct exchange would drop messages published with this routing key.
    channel.QueueBind(queue, exchange, queueSettings.RoutingKey + "." + queueSettings.Environment);
}

// Sent after the declarations so the message has a queue to reach; the client reports only that it
// was handed on.
var queued = await client.Request(new QueueRequest
{
    OperationName = "ValidateToken",
    Query = "mutation ValidateToken($validateInput:ValidateToken!){token{validateToken(validateInput:$validateInput)}}",
    Variables = new { validateInput = new ValidateToken { TokenKey = created.Response?.TokenKey } }
});
// Accepted when handed on, or OK in a dry run.
Console.WriteLine($"queued validateToken: {queued.Code}");
