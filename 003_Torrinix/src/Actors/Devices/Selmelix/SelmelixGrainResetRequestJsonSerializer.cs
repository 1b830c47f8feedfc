/*
 * Reads SelmelixGrainResetRequest from System.Text.Json elements: the element itself, a named
 * property, or an array, each in a strict and a nullable form. Records are only built by the first
 * overload. The other overloads pass that overload as a delegate to Torrinix.Text.Json helpers,
 * which locate the property or iterate the array.
 */
namespace Torrinix.Actors.Devices.Selmelix;

/*
<xs:complexType name="SelmelixGrainResetRequest">
    <xs:annotation>
        <xs:documentation>This message routes request from the DeviceIsland to the Selmelix Device</xs:documentation>
    </xs:annotation>
    <xs:sequence>
        <xs:element name="id" minOccurs="1" maxOccurs="1" type="s:hexBinary16">
        </xs:element>
    </xs:sequence>
</xs:complexType>
*/

using System.Runtime.CompilerServices;
using System.Xml;
using Torrinix.Graph;
using Torrinix.Text.Json;

using Json = System.Text.Json;
using Sjx = System.Xml;
using Sxs = System.Xml.Serialization;

/// <summary>
/// JSON readers for SelmelixGrainResetRequest; every overload goes through the internal JsonElement
/// constructor, which owns the "id" key.
/// </summary>
public static class SelmelixGrainResetRequestJsonSerializer
{
    /// <summary>
    /// Treats the element passed in as the object itself. It must contain an "id" key that can be
    /// read as a Guid.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGrainResetRequest GetSelmelixGrainResetRequest(this Json.JsonElement element)
    {
        return new SelmelixGrainResetRequest(element);
    }

    /// <summary>
    /// Looks up propertyName on this element and parses its value with the overload above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGrainResetRequest GetSelmelixGrainResetRequest(this Json.JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetSelmelixGrainResetRequest);
    }

    /// <summary>
    /// Nullable form for optional properties. A value that is present is parsed in the same way as
    /// in the strict form.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGrainResetRequest? TryGetSelmelixGrainResetRequest(this Json.JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetSelmelixGrainResetRequest);
    }

    /// <summary>
    /// Treats this element as an array and produces one record for each item.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGrainResetRequest> GetSelmelixGrainResetRequestArray(this Json.JsonElement element)
    {
        return element.GetObjectArray(GetSelmelixGrainResetRequest);
    }

    /// <summary>
    /// The same array read, for an array held under propertyName.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGrainResetRequest> GetSelmelixGrainResetRequestArray(this Json.JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetSelmelixGrainResetRequest);
    }

    /// <summary>
    /// Nullable form of the read of a named array. Its items are parsed as in the strict version.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGrainResetRequest>? TryGetSelmelixGrainResetRequestArray(this Json.JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetSelmelixGrainResetRequest);
    }

}
