/*
 * Chooses how built GraphQL text is laid out, and is passed to IGraphQlQueryBuilder.Build.
 */
namespace WelsaDex.Sdk;

public enum Formatting
{
    None = 0,
    Indented = 1
}
