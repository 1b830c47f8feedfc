namespace Torrinix.Messaging;

/// <summary>
/// A response that carries only an error.
/// </summary>
public interface IErrorResponseMessage : IResponseMessage
{
}
