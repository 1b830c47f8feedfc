namespace Torrinix.Streams;

/// <summary>
/// The outcome of looking for one whole JSON object in a buffer.
/// </summary>
public enum ParseResult
{
    Completed,
    Incomplete
}
