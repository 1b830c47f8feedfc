/*
 * Reads SelmelixDataUriResponse from System.Text.Json elements: the element itself, a named
 * property, or an array, each in a strict and a nullable form. Only the first overload builds a
 * record, by calling the internal JsonElement constructor. Every other overload passes that
 * overload as a delegate to Torrinix.Text.Json helpers, which find the property or walk the array.
 */
namespace Torrinix.Actors.Devices.Selmelix;

/*
<xs:complexType name="SelmelixDataUriResponse">
    <xs:annotation>
        <xs:documentation>This message routes the location of Control/Telemetry to DeviceIsland</xs:documentation>
    </xs:annotation>
    <xs:sequence>
        <xs:element name="location" minOccurs="1" maxOccurs="1" type="xs:string">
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
/// JSON readers for SelmelixDataUriResponse; all overloads end in the internal JsonElement
/// constructor, so key names are decided there.
/// </summary>
public static class SelmelixDataUriResponseJsonSerializer
{
    /// <summary>
    /// Treats the element passed in as the object itself. It has to carry a "location" key that can
    /// be read as a Uri.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDataUriResponse GetSelmelixDataUriResponse(this Json.JsonElement element)
    {
        return new SelmelixDataUriResponse(element);
    }

    /// <summary>
    /// Finds propertyName on this element and parses its value with the overload above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDataUriResponse GetSelmelixDataUriResponse(this Json.JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetSelmelixDataUriResponse);
    }

    /// <summary>
    /// Nullable form for optional properties. A value that is present is parsed in the same way.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDataUriResponse? TryGetSelmelixDataUriResponse(this Json.JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetSelmelixDataUriResponse);
    }

    /// <summary>
    /// Treats this element as an array and builds one record for each item.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixDataUriResponse> GetSelmelixDataUriResponseArray(this Json.JsonElement element)
    {
        return element.GetObjectArray(GetSelmelixDataUriResponse);
    }

    /// <summary>
    /// The same array read, for an array stored under propertyName.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixDataUriResponse> GetSelmelixDataUriResponseArray(this Json.JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetSelmelixDataUriResponse);
    }

    /// <summary>
    /// Nullable form of the read of a named array. Its items are parsed as in the strict form.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixDataUriResponse>? TryGetSelmelixDataUriResponseArray(this Json.JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetSelmelixDataUriResponse);
    }

}
