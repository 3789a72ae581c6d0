using System.Collections.Generic;

namespace WelsaDex.Sdk;

/// <summary>
/// Lists an input object's properties for serialization into GraphQL arguments.
/// </summary>
internal interface IGraphQlInputObject
{
    IEnumerable<InputPropertyInfo> GetPropertyValues();
}
