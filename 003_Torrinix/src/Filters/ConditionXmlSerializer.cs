/*
 * Turns an XML element into the right Condition subtype by reading a _t discriminator and
 * dispatching on it. The discriminator is parsed as a ConditionType. Binary, Group and OfType
 * values go to the BinaryCondition, Grouping and OfType readers, and any other value raises an
 * exception. The named-child and array overloads pass the dispatching overload as their converter,
 * so every child they produce goes through the same switch.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace Torrinix.Filters 
{
public static class ConditionXmlSerializer
{
    public static Condition GetConditionFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        Condition result;
        // When no manager was passed, the discriminator lookup calls DefaultNamespaceManager with
        // only the resolved prefix, not the two-argument form the other overloads use. Example: a
        // _t value of Group selects GroupingXmlSerializer.
        switch (ConditionTypeXmlSerializer.GetConditionTypeFromElement(xmlElement, "_t", defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager(defaultPrefix ?? "ns")))
        {
            case ConditionType.Binary:
                // nsmgr is forwarded unchanged and possibly null, so each subtype reader applies
                // its own fallback manager.
                result = BinaryConditionXmlSerializer.GetBinaryConditionFromElement(xmlElement!, defaultPrefix ?? "ns", nsmgr);
                break;
            case ConditionType.Group:
                result = GroupingXmlSerializer.GetGroupingFromElement(xmlElement!, defaultPrefix ?? "ns", nsmgr);
                break;
            case ConditionType.OfType:
                result = OfTypeXmlSerializer.GetOfTypeFromElement(xmlElement!, defaultPrefix ?? "ns", nsmgr);
                break;
            default:
                // The discriminator is read a second time to put the unmatched value into the
                // message; the exception type is System.Text.Json.JsonException even for XML
                // input.
                throw new System.Text.Json.JsonException($"Invalid virtual discriminator: '{ConditionTypeXmlSerializer.GetConditionTypeFromElement(xmlElement, "_t", defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager(defaultPrefix ?? "ns"))}'.");
        }
        return result;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Condition GetConditionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement!.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetConditionFromElement!);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Condition TryGetConditionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement!.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetConditionFromElement!);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Condition> GetConditionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement!.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetConditionFromElement!);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Condition> TryGetConditionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement!.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetConditionFromElement!);
}

} // end of namespace Torrinix.Filters
