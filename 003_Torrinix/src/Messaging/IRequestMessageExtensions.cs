namespace Torrinix.Messaging;

public static class IRequestMessageExtensions
{
    /// <summary>
    /// Currently accepts any request without checking it.
    /// </summary>
    public static void Validate(this IRequestMessage request)
    {
    }
}
