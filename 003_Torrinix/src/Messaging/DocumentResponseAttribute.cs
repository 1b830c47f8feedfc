using System;

namespace Torrinix.Messaging;

/// <summary>
/// Marks a request type with a document type it may return; the type is stored as given.
/// </summary>
public sealed class DocumentResponseAttribute : Attribute
{
    public DocumentResponseAttribute(Type type)
        => Type = type;

    /// <summary>
    /// A IDocument type that is a valid response payload for the request type.
    /// </summary>
    public Type Type { get; }
}
