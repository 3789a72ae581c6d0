/*
 * Builds query text. Build takes a layout and an indentation size, which defaults to 2.
 */
namespace WelsaDex.Sdk;

public interface IGraphQlQueryBuilder
{
    void Clear();
    void IncludeAllFields();

    string Build(Formatting formatting = Formatting.None,
        byte indentationSize = 2);
}
