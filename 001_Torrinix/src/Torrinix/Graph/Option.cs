namespace Torrinix.Graph;

/// <summary>
/// Class for a request option.
/// </summary>
public abstract class Option
{
    /// <summary>
    /// Instantiates a new <see cref="Option"/> class.
    /// </summary>
    /// <param name="name">Name of the option.</param>
    /// <param name="value">Value of the option.</param>
    protected Option(string name, string value)
    {
        // Name and value are stored as given; null or empty strings are not rejected here.
        Name = name;
        // Both properties are get-only, so an option cannot change after construction and may be
        // shared between requests.
        Value = value;
    }

    /// <summary>
    /// The name of the option.
    /// </summary>
    public string Name { get; }

    /// <summary>
    /// The value of the option.
    /// </summary>
    public string Value { get; }
}

/// <summary>
/// Query options specify query parameters to pass in API requests.
/// </summary>
/// <see href="https://learn.microsoft.com/en-us/graph/query-parameters">Microsoft Graph Documentation for Query Options</see>
public class QueryOption : Option
{
    /// <summary>
    /// Instantiates a new <see cref="QueryOption"/> class with the give <paramref name="name"/> and
    /// <paramref name="value"/>.
    /// </summary>
    /// <param name="name">Name of the option</param>
    /// <param name="value">Value of the option</param>
    public QueryOption(string name, string value)
        : base(name, value)
    {
    }
}
