/*
 * Contract for turning an argument into GraphQL text. TryBuild reports whether any text was
 * produced.
 */
namespace WelsaDex.Sdk;

public interface IGraphQlArgumentBuilder
{
    bool TryBuild(GraphQlArgumentBuilderContext context, out string graphQlString);
}
