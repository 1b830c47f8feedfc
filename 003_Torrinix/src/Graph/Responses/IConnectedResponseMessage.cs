namespace Torrinix.Graph.Responses;

/// <summary>
/// The response that opens a session or stream, carrying the caller's roles and scopes.
/// </summary>
public interface IConnectedResponseMessage : IResponseMessage<IConnectedResponse>
{
}
