/*
 * Reads a named child element as a System.Reflection.MemberTypes value through the generic enum
 * helper; the caller supplies the prefix and namespace manager, and there are no defaults.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace System.Reflection;

/// <summary>
/// XML reader for <see cref="MemberTypes"/> values.
/// </summary>
public static class MemberTypesXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MemberTypes GetMemberTypesFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => xmlElement.GetEnumFromElement<MemberTypes>(propertyName, defaultPrefix, nsmgr);
}
