// Plain stand-in for the WelsaDex GraphQL API, a sign-in and token service that can't be had:
// GraphQL.NET over ASP.NET Core, in memory, on http://localhost:6510/graphql/ (the SDK's default endpoint).
using GraphQL;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddHttpContextAccessor();
builder.Services.AddGraphQL(graphQl => graphQl
    .AddAutoSchema<WelsaDexApi.Queries>(schema => schema.WithMutation<WelsaDexApi.Mutations>())
    .AddSystemTextJson()
    .AddErrorInfoProvider(new WelsaDexApi.StatusCodeErrorInfoProvider()));

var app = builder.Build();
// One request at a time, so the in-memory store needs no locks.
var gate = new SemaphoreSlim(1);
app.Use(async (context, next) =>
{
    await gate.WaitAsync();
    try { await next(); }
    finally { gate.Release(); }
});
app.UseGraphQL("/graphql/", options => options.ValidationErrorsReturnBadRequest = false);
app.Run("http://localhost:6510");
