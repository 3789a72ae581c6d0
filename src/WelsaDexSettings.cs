namespace WelsaDex.Sdk;

/// <summary>
/// Defaults point at a local endpoint, so hosts must override WelsaDexApiEndpoint outside
/// development.
/// </summary>
public class WelsaDexSettings
{
    public string WelsaDexApiEndpoint { get; set; } = "http://localhost:6510/graphql/";
    public bool DryRun { get; set; } = false;
    /// <summary>
    /// Sent as the AppId header; a null value is passed to the header as is.
    /// </summary>
    public string? ApplicationName { get; set; }
}
