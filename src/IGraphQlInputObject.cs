/*
 * Input objects expose their property values and are serialized through
 * GraphQlInputObjectConverter.
 */
using System.Collections.Generic;

namespace WelsaDex.Sdk;

[Newtonsoft.Json.JsonConverter(typeof(GraphQlInputObjectConverter))]
internal interface IGraphQlInputObject
{
    IEnumerable<InputPropertyInfo> GetPropertyValues();
}
