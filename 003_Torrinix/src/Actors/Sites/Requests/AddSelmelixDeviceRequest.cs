/*
 * Wraps one ISelmelixDevice as an immutable, equatable request that can be read from and written
 * to both JSON and XML. The JSON and XML constructors read the device from a child named "device",
 * and ToJson and WriteXmlElementsAsync write it under that same name, so a written request reads
 * back through the matching constructor. ToXmlAsync puts that child inside an
 * AddSelmelixDeviceRequest element in the urn:ieee:std:2030.5:ns namespace. Two static extension
 * classes let callers read one request, an optional one or a list from a JsonElement or an
 * XmlElement, and each of these reads ends in one of the internal constructors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Sites.Requests
{
[XmlType("AddSelmelixDeviceRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddSelmelixDeviceRequest : IAddSelmelixDeviceRequest
{
	/// <summary>
	/// Equals and GetHashCode both use this value. The record is sealed, so the value is always
	/// this type: it adds a fixed part to the hash and never rejects an instance of this class.
	/// </summary>
	private System.Type EqualityContract => typeof(AddSelmelixDeviceRequest);
	
	public AddSelmelixDeviceRequest(ISelmelixDevice device)
    {
	    // The device is stored as given, with no null check. A null device is kept, ToString then
	    // prints nothing after "Device = ", and GetHashCode counts it as 0.
	    Device = device;
    }

    internal AddSelmelixDeviceRequest(JsonElement json)
    {
	    Device = SelmelixDeviceJsonSerializer.GetSelmelixDevice(json, "device");
    }

    internal AddSelmelixDeviceRequest(XmlElement xmlElement, string defaultPrefix,
        System.Xml.XmlNamespaceManager nsmgr)
    {
	    // The device is found in a child element named "device", using the prefix and namespace
	    // manager the caller passes in. The XML serializer class below supplies defaults for both.
	    Device = SelmelixDeviceXmlSerializer.GetSelmelixDeviceFromElement(xmlElement, "device", defaultPrefix, nsmgr);
    }
    /// <inheritdoc />
    public void ToJson(Utf8JsonWriter writer)
    {
        // Only the "device" property is written, with no start or end object, so the caller must
        // already have opened the enclosing JSON object. The name matches what the JSON
        // constructor reads.
        writer.WriteObject("device", Device);
    }

    /// <inheritdoc />
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The order matters. XmlWriter accepts attributes only straight after the start element,
        // so attributes are written before any child element, and the element is closed last.
        await writer.WriteStartElementAsync(null, "AddSelmelixDeviceRequest", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    /// <inheritdoc />
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // The request has no XML attributes, so this returns an already completed ValueTask and
        // writes nothing.
        return default;
    }

    /// <inheritdoc />
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteObjectToElementAsync("device", null, null, Device)
            .ConfigureAwait(false);
    }
    
    [System.Text.Json.Serialization.JsonPropertyName("device")]
    [System.Xml.Serialization.XmlElement("device")]
    public Torrinix.Actors.Devices.Selmelix.ISelmelixDevice Device {get;init;}
    
    /// <inheritdoc />
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("AddSelmelixDeviceRequest");
        sb.Append(" { ");
        // PrintMembers always returns true here, so the output is "AddSelmelixDeviceRequest { Device
        // = ... }".
        if (PrintMembers(sb))
        {
            sb.Append(' ');
        }

        sb.Append('}');

        return sb.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        // This throws InsufficientExecutionStackException when the stack is nearly full, so a deep
        // chain of nested ToString calls through Device fails before it overflows the stack.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("Device = ");
        // Append(object) uses the device's own ToString, and a null device appends nothing.
        builder.Append(Device);
        return true;
    }
    
    /// <inheritdoc />
    public override int GetHashCode()
    {
        // The hash is the type hash times -1521134295, plus the device hash. For example, a type
        // hash of 2 and a device hash of 5 give 2 × -1521134295 = -3042268590. Under default
        // unchecked arithmetic that wraps to 1252698706, and adding 5 gives 1252698711.
        return (EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<Torrinix.Actors.Devices.Selmelix.ISelmelixDevice>.Default.GetHashCode(Device));
    }

    /// <inheritdoc />
    public bool Equals(AddSelmelixDeviceRequest? other)
    {
        // Casting to object makes both tests reference comparisons, so no overloaded == runs.
        // Devices are compared through the default comparer, which calls the device's own Equals
        // and treats two null devices as equal.
        return (object)this == other || ((object?)other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<Torrinix.Actors.Devices.Selmelix.ISelmelixDevice>.Default.Equals(Device, other.Device));
    }
    
    private AddSelmelixDeviceRequest(AddSelmelixDeviceRequest original)
    {
        // This is used by with-expressions. The copy holds the same device reference; the device
        // itself is not cloned.
        Device = original.Device;
    }
}

    /// <summary>
    /// Reads requests from JsonElement values. Every overload ends in the internal JSON
    /// constructor, either directly or by passing the one-argument GetAddSelmelixDeviceRequest to a
    /// generic helper as the factory.
    /// </summary>
    public static class AddSelmelixDeviceRequestJsonSerializer
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Sites.Requests.AddSelmelixDeviceRequest GetAddSelmelixDeviceRequest(
            this System.Text.Json.JsonElement element)
        {
            return new Torrinix.Actors.Sites.Requests.AddSelmelixDeviceRequest(element);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Sites.Requests.AddSelmelixDeviceRequest GetAddSelmelixDeviceRequest(
            this System.Text.Json.JsonElement element, System.String propertyName)
        {
            return element.GetObject(propertyName, GetAddSelmelixDeviceRequest);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Sites.Requests.AddSelmelixDeviceRequest TryGetAddSelmelixDeviceRequest(
            this System.Text.Json.JsonElement element, System.String propertyName)
        {
            return element.TryGetObject(propertyName, GetAddSelmelixDeviceRequest
                );
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Sites.Requests.AddSelmelixDeviceRequest>
            GetAddSelmelixDeviceRequestArray(this System.Text.Json.JsonElement element)
        {
            return element.GetObjectArray(GetAddSelmelixDeviceRequest);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Sites.Requests.AddSelmelixDeviceRequest>
            GetAddSelmelixDeviceRequestArray(
                this System.Text.Json.JsonElement element, System.String propertyName)
        {
            return element.GetObjectArray(propertyName, GetAddSelmelixDeviceRequest);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Sites.Requests.AddSelmelixDeviceRequest>
                TryGetAddSelmelixDeviceRequestArray(
                    this System.Text.Json.JsonElement element, System.String propertyName) =>
            element.TryGetObjectArray(propertyName,
                GetAddSelmelixDeviceRequest);
    }
    
    /// <summary>
    /// When the caller passes no prefix or namespace manager, every overload falls back to the
    /// prefix "ns". It also falls back to a manager that DefaultNamespaceManager builds from the
    /// element with "ns" and urn:ieee:std:2030.5:ns, which is the namespace the writer uses.
    /// </summary>
    public static class AddSelmelixDeviceRequestXmlSerializer
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Sites.Requests.AddSelmelixDeviceRequest 
            GetAddSelmelixDeviceRequestFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null,
                System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            // This overload reads the request from this element itself. The overloads below take a
            // propertyName and go through generic helpers with this method as the factory.
            return new Torrinix.Actors.Sites.Requests.AddSelmelixDeviceRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Sites.Requests.AddSelmelixDeviceRequest 
            GetAddSelmelixDeviceRequestFromElement(this System.Xml.XmlElement xmlElement, System.String propertyName, string? defaultPrefix = null,
                System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSelmelixDeviceRequestFromElement);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Sites.Requests.AddSelmelixDeviceRequest TryGetAddSelmelixDeviceRequestFromElement(
            this System.Xml.XmlElement xmlElement, System.String propertyName, string? defaultPrefix = null,
                System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSelmelixDeviceRequestFromElement
                );
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Sites.Requests.AddSelmelixDeviceRequest>
            GetAddSelmelixDeviceRequestArrayFromElement(this System.Xml.XmlElement xmlElement,
                System.String propertyName, string? defaultPrefix = null,
                System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSelmelixDeviceRequestFromElement);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Sites.Requests.AddSelmelixDeviceRequest>
                TryGetAddSelmelixDeviceRequestArrayFromElement(this System.Xml.XmlElement xmlElement,
                    System.String propertyName, string? defaultPrefix = null,
                    System.Xml.XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetAddSelmelixDeviceRequestFromElement);
    }

}
