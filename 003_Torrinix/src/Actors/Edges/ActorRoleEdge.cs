/*
 * Defines two sealed record edge types, Reader and Device, and pairs each with static extension
 * classes that build it from JSON or XML. The two records carry the same data and differ only in
 * the element name ToXmlAsync writes and the fixed Relationship string they expose. Reading runs
 * from a JsonElement or XmlElement, through the extension methods, into the records' internal
 * constructors, which hand the element straight to the ActorRole base. Writing mirrors this:
 * ToJson defers entirely to the base, while ToXmlAsync wraps the base's attribute and child
 * writers in an element in the urn:ieee:std:2030.5:ns namespace. The XML helpers share one
 * default: with no prefix or namespace manager given, they use "ns" and a manager from
 * DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns").
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Edges;

using Graph;
using Graph.Edges;

/// <summary>
/// The XmlType namespace is the same one ToXmlAsync writes, so the type name Reader is tied to
/// urn:ieee:std:2030.5:ns both for attribute-driven XML handling and for the hand-written writer.
/// </summary>
[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(Reader))]
public sealed record Reader
    : ActorRole, IReader {

    /// <summary>
    /// Reader declares no fields of its own; all four values go to the ActorRole constructor and
    /// are held there.
    /// </summary>
    public Reader(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId)
        : base(id, relatedPartitionKey, sinkId, vertexId) { }

    /// <summary>
    /// Internal, so JSON reaches this only through ReaderJsonSerializer or other code in the
    /// assembly; the base does all the parsing.
    /// </summary>
    internal Reader(JsonElement json)
        : base(json) { }

    /// <summary>
    /// defaultPrefix and nsmgr pass through unchanged; the extension methods in ReaderXmlSerializer
    /// fill in "ns" and a 2030.5 namespace manager when callers leave them out.
    /// </summary>
    internal Reader(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr) { }

    /// <summary>
    /// Overridden only to forward, so Reader adds no JSON beyond what ActorRole writes.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

    /// <summary>
    /// A null prefix with an explicit namespace lets XmlWriter choose the prefix already in scope
    /// for that namespace. Attributes have to be written before any child content, which is why
    /// WriteXmlAttributesAsync runs before WriteXmlElementsAsync; swapping them would make the
    /// writer reject the attributes.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer) {
        await writer.WriteStartElementAsync(prefix: null, localName: nameof(Reader), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Closes the element opened above. Every await uses ConfigureAwait(false), so
        // continuations do not return to a captured synchronization context.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

#region IActorRole Implementation
    /// <summary>
    /// This fixed string is what tells a Reader from a Device, since both otherwise carry identical
    /// ActorRole data; it is named "r" in both JSON and XML.
    /// </summary>
    [JsonPropertyName(name: "r")]
    [XmlElement(ElementName = "r")]
    public override string Relationship => "Actors/Reader";
#endregion IActorRole

    /// <summary>
    /// Produces the usual record text form. A space goes before the closing brace only when
    /// PrintMembers reports that it wrote something, so an empty member list gives "Reader { }"
    /// rather than "Reader {  }".
    /// </summary>
    public override string ToString() {
        var builder = new StringBuilder();

        builder.Append(nameof(Reader));
        builder.Append(" { ");

        if (PrintMembers(builder))
            builder.Append(' ');

        builder.Append('}');

        return builder.ToString();
    }

#region IEqualityOperators
    /// <summary>
    /// Forwards to the base so the text lists the ActorRole members, since Reader adds none of its
    /// own.
    /// </summary>
    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    /// <summary>
    /// Hashing and equality both defer to the base, which keeps them consistent: Readers that the
    /// base calls equal also hash alike.
    /// </summary>
    public override int GetHashCode() => base.GetHashCode();

    /// <summary>
    /// The reference check answers self-comparison at once; in every other case the ActorRole
    /// comparison decides.
    /// </summary>
    public bool Equals(Reader? other) => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Copy constructor used by with-expressions. It can be private because the record is sealed,
    /// and it copies only through the base because Reader has no fields.
    /// </summary>
    private Reader(Reader original) : base(original) { }
#endregion IEqualityOperators

}

/// <summary>
/// Every method here ends in the internal JSON constructor. The property-name and array overloads
/// pass that construction as a static allocator to the shared GetObject family, and the Try forms
/// return nullable results.
/// </summary>
public static class ReaderJsonSerializer {
    [System.Runtime.CompilerServices.MethodImpl(methodImplOptions: System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Reader GetReader(this JsonElement element) => new(json: element);

    [System.Runtime.CompilerServices.MethodImpl(methodImplOptions: System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Reader GetReader(this JsonElement element, string propertyName) 
        => element.GetObject(propertyName: propertyName, allocator: static e => new Reader(json: e));

    [System.Runtime.CompilerServices.MethodImpl(methodImplOptions: System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Reader? TryGetReader(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName: propertyName, allocator: static e => new Reader(json: e));

    [System.Runtime.CompilerServices.MethodImpl(methodImplOptions: System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Reader> GetReaderArray(this JsonElement element) 
        => element.GetObjectArray(allocator: static e => new Reader(json: e));

    [System.Runtime.CompilerServices.MethodImpl(methodImplOptions: System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Reader> GetReaderArray(this JsonElement element, string propertyName) 
        => element.GetObjectArray(propertyName: propertyName, allocator: static e => new Reader(json: e));

    [System.Runtime.CompilerServices.MethodImpl(methodImplOptions: System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Reader>? TryGetReaderArray(this JsonElement element, string propertyName) 
        => element.TryGetObjectArray(propertyName: propertyName, allocator: static e => new Reader(json: e));
}

/// <summary>
/// The overload without propertyName constructs a Reader directly. The other four pass it as the
/// per-element factory to the shared FromElement helpers, after resolving the prefix and namespace
/// manager once.
/// </summary>
public static class ReaderXmlSerializer {
    /// <summary>
    /// Called with only an element, this resolves to prefix "ns" and a manager from
    /// DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"). A manager the caller supplies is
    /// used as given, with no 2030.5 binding added.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(methodImplOptions: System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Reader GetReaderFromElement(this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The ?? defaults are evaluated here, before GetObjectFromElement runs, so the helper always
    /// receives a non-null prefix and manager.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(methodImplOptions: System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Reader GetReaderFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetReaderFromElement);

    /// <summary>
    /// The Try form returns Reader? instead of Reader; the prefix and manager defaults are the same
    /// as in the Get form.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(methodImplOptions: System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Reader? TryGetReaderFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetReaderFromElement);

    [System.Runtime.CompilerServices.MethodImpl(methodImplOptions: System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Reader> GetReaderArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetReaderFromElement);

    [System.Runtime.CompilerServices.MethodImpl(methodImplOptions: System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Reader>? TryGetReaderArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetReaderFromElement);
}

/// <summary>
/// Mirrors Reader member for member; the only differences are the element name ToXmlAsync writes
/// and the Relationship string.
/// </summary>
[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(Device))]
public sealed record Device
    : ActorRole, IDevice {

    public Device(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId)
        : base(id, relatedPartitionKey, sinkId, vertexId) { }

    internal Device(JsonElement json)
        : base(json) { }

    internal Device(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr) { }

    public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

    /// <summary>
    /// Same order as in Reader: the start element first, then attributes, then child elements,
    /// because XmlWriter accepts attributes only before content.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer) {
        await writer.WriteStartElementAsync(prefix: null, localName: nameof(Device), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

#region IActorRole Implementation
    /// <summary>
    /// "Actors/Device" is the value that tells this edge from a Reader, serialized under "r".
    /// </summary>
    [JsonPropertyName(name: "r")]
    [XmlElement(ElementName = "r")]
    public override string Relationship => "Actors/Device";
#endregion IActorRole

    /// <summary>
    /// Gives "Device { }" when PrintMembers writes nothing, and adds a trailing space before the
    /// brace when it does.
    /// </summary>
    public override string ToString() {
        var sb = new StringBuilder();

        sb.Append(nameof(Device));
        sb.Append(" { ");

        if (PrintMembers(builder: sb))
            sb.Append(' ');

        sb.Append('}');

        return sb.ToString();
    }

#region IEqualityOperators
    
    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    public override int GetHashCode() => base.GetHashCode();

    /// <summary>
    /// Equality and hashing both rest on the ActorRole data, so two Devices that the base calls
    /// equal also hash alike.
    /// </summary>
    public bool Equals(Device? other) => ReferenceEquals(this, other) || base.Equals(other);

    private Device(Device original) : base(original) { }
#endregion IEqualityOperators

}

/// <summary>
/// Unlike ReaderJsonSerializer, the allocators here call GetDevice rather than the constructor, so
/// every path runs through that one method.
/// </summary>
public static class DeviceJsonSerializer {
    [System.Runtime.CompilerServices.MethodImpl(methodImplOptions: System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Device GetDevice(this JsonElement element) => new(json: element);
    
    [System.Runtime.CompilerServices.MethodImpl(methodImplOptions: System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Device GetDevice(this JsonElement element, string propertyName) 
        => element.GetObject(propertyName: propertyName, allocator: static e => e.GetDevice());

    [System.Runtime.CompilerServices.MethodImpl(methodImplOptions: System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Device? TryGetDevice(this JsonElement element, string propertyName) 
        => element.TryGetObject(propertyName: propertyName, allocator: static e => e.GetDevice());

    [System.Runtime.CompilerServices.MethodImpl(methodImplOptions: System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Device> GetDeviceArray(this JsonElement element) 
        => element.GetObjectArray(allocator: static e => e.GetDevice());
    
    [System.Runtime.CompilerServices.MethodImpl(methodImplOptions: System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Device> GetDeviceArray(this JsonElement element, string propertyName) 
        => element.GetObjectArray(propertyName: propertyName, allocator: static e => e.GetDevice());

    [System.Runtime.CompilerServices.MethodImpl(methodImplOptions: System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Device>? TryGetDeviceArray(this JsonElement element, string propertyName) 
        => element.TryGetObjectArray(propertyName: propertyName, allocator: static e => e.GetDevice());
}

/// <summary>
/// As with Reader, the overload without propertyName is the factory that the other overloads pass
/// to the shared FromElement helpers.
/// </summary>
public static class DeviceXmlSerializer {
    [System.Runtime.CompilerServices.MethodImpl(methodImplOptions: System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Device GetDeviceFromElement(this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [System.Runtime.CompilerServices.MethodImpl(methodImplOptions: System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Device GetDeviceFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetDeviceFromElement);

    [System.Runtime.CompilerServices.MethodImpl(methodImplOptions: System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Device? TryGetDeviceFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetDeviceFromElement);

    [System.Runtime.CompilerServices.MethodImpl(methodImplOptions: System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Device> GetDeviceArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetDeviceFromElement);

    [System.Runtime.CompilerServices.MethodImpl(methodImplOptions: System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Device>? TryGetDeviceArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetDeviceFromElement);
}
