/*
 * Turns a raw GraphQL response into an ApiResponse<T>. Errors become a status code and a message.
 * The data field named after the request's operation is found and deserialized into T. When
 * deserialization fails, the code either converts the token directly or falls back to a fixed 500
 * response.
 */
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WelsaDex.Sdk.Extensions;

internal static class GraphQlClientExtensions
{
    internal static ApiResponse<T> GetResponse<T>(this GraphQL.GraphQLResponse<JObject> response, ApiRequest request)
    {
        // The result field name is the operation name with its first letter lowered, so
        // "GetUserLogin" gives "getUserLogin". An empty OperationName throws here, before the try
        // block.
        string lCaseFirstLetterQPropertyName =
            char.ToLower(request.OperationName[0]) + request.OperationName.Substring(1);

        ApiResponse<T> responseModel = new ApiResponse<T>();

        HttpStatusCode httpStatusCode = HttpStatusCode.OK;
        try
        {
            if (response == null)
                return new ApiResponse<T>
                {
                    Message = "It wasn't possible to get a response from the server.",
                    Code = HttpStatusCode.InternalServerError
                };

            // Only the first error is used, and its "code" extension becomes the status, so a code
            // of 404 gives NotFound. If there is no code entry the value is null, and
            // Convert.ToInt32 turns that into 0.
            if (response.Errors is { Length: > 0 })
            {
                // It was decided to use the first error message to simplify the error handling.
                httpStatusCode = (HttpStatusCode)Convert.ToInt32(response.Errors
                    .FirstOrDefault()?.Extensions?
                    .FirstOrDefault(r => r.Key == "code").Value);

                responseModel = new ApiResponse<T>
                {
                    Code = httpStatusCode,
                    Message = response.Errors.FirstOrDefault()?.Message?.Replace("GraphQL.ExecutionError: ", "")
                };
            }

            if (response?.Data != null)
            {
                // The "$.." path searches at any depth, so the field is still found when the
                // result is nested under a parent object, as in the Mutations groups.
                responseModel.Response =
                    JsonConvert.DeserializeObject<T>(
                        response.Data?.SelectToken("$.." + lCaseFirstLetterQPropertyName)?.ToString() ??
                        string.Empty, new JsonSerializerSettings
                        {
                            NullValueHandling = NullValueHandling.Ignore
                        });
                // If data comes back together with errors, the error's status is kept. Otherwise
                // the status is OK.
                responseModel.Code = httpStatusCode == HttpStatusCode.OK
                    ? HttpStatusCode.OK
                    : httpStatusCode;
            }
        }
        catch (JsonReaderException)
        {
            // A reader error means the selected text was not JSON for T, for example a bare string
            // scalar. Converting the token directly handles that case.
            if (response != null && response.Data != null)
                return new ApiResponse<T>
                {
                    Response =
                        response.Data.SelectToken("$.." + lCaseFirstLetterQPropertyName)
                            .ToObject<T>(),
                    Code = httpStatusCode == HttpStatusCode.OK
                        ? HttpStatusCode.OK
                        : httpStatusCode
                };

            return new ApiResponse<T>
            {
                Message = "Error serializing api response.",
                Code = HttpStatusCode.InternalServerError
            };
        }
        catch (JsonSerializationException)
        {
            // If an error was already recorded, that error is returned instead of the generic
            // deserialization message.
            if (responseModel.Code != HttpStatusCode.OK && !string.IsNullOrEmpty(responseModel.Message))
                return responseModel;

            return new ApiResponse<T>
            {
                Message = "It wasn't possible to deserialize a response from the server.",
                Code = HttpStatusCode.InternalServerError
            };
        }

        return responseModel;
    }
}
