/*
 * Checks two client behaviours: a failed connection becomes a response with code 500 and a fixed
 * message instead of an exception, and input objects serialize with camel-case wire names,
 * upper-case enum values and no unassigned properties.
 */
using System.Net;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Xunit;

namespace WelsaDex.Sdk.Tests;

public class ClientTests
{
    [Fact]
    public async Task UnreachableApiAnswers500()
    {
        // No server is expected at this endpoint, so the request cannot connect.
        using var services = Host.Create(settings: s => s.WelsaDexApiEndpoint = "http://localhost:1/graphql/");
        var client = services.GetRequiredService<IWelsaDexGraphQlClient>();

        var response = await client.Request<Token>(new ApiRequest { OperationName = "GetToken", Query = "query GetToken{token{getToken{tokenKey}}}" });

        Assert.Equal(HttpStatusCode.InternalServerError, response.Code);
        Assert.Equal("It wasn't possible to get a response from the server.", response.Message);
    }

    [Fact]
    public void InputObjectsAreSentWithTheirAssignedFieldsUnderWireNames()
    {
        // Version is assigned null and so appears as null, while unassigned properties such as
        // ClientPublic are left out; the null inside the status list is kept.
        var variables = new
        {
            getInput = new GetImpersonatedAccessToken
            {
                Os = "linux",
                Version = null,
                PasswordAccess = new PasswordAccess { UserName = "ana" }
            },
            searchInput = new SearchTokens { Status = new List<TokenStatus?> { TokenStatus.Applied, null } }
        };

        Assert.Equal("""{"getInput":{"oS":"linux","version":null,"passwordAccess":{"userName":"ana"}},"searchInput":{"status":["APPLIED",null]}}""",
            JsonConvert.SerializeObject(variables));
    }
}
