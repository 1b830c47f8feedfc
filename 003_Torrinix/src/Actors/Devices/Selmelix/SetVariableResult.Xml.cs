/*
 * Extension methods on XmlElement that build SetVariableResult objects from XML. Each overload
 * first resolves two optional settings: a null prefix becomes "ns", and a null namespace manager
 * is replaced by one from DefaultNamespaceManager built from "ns" and the IEEE 2030.5 namespace
 * URN. The first overload passes the element and these settings to the SetVariableResult
 * constructor. The others pass propertyName, the same settings and GetSetVariableResultFromElement
 * as the converter to the matching generic helper: single, optional, list or optional list.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

public static class SetVariableResultXmlSerializer
{
    /// <summary>
    /// Builds the result from xmlElement itself. When nsmgr is null, each call builds a fresh
    /// manager from the pair "ns" and the 2030.5 URN, whatever defaultPrefix is; a caller who
    /// passes defaultPrefix "x" but no manager still gets a manager made from "ns".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetVariableResult                          GetSetVariableResultFromElement(this XmlElement xmlElement,
                                                                                             string?         defaultPrefix  = null,
                                                                                             XmlNamespaceManager? nsmgr      = null)
                                                            => new SetVariableResult(xmlElement, defaultPrefix ?? "ns", nsmgr  ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Resolves the settings the same way, then hands propertyName, the resolved prefix and
    /// manager, and GetSetVariableResultFromElement to GetObjectFromElement, which returns a
    /// non-nullable result.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetVariableResult                          GetSetVariableResultFromElement(this XmlElement         xmlElement,
                                                                                             string                  propertyName,
                                                                                             string?                 defaultPrefix  = null,
                                                                                             XmlNamespaceManager?    nsmgr          = null)
                                                            => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr  ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetVariableResultFromElement);

    /// <summary>
    /// Nullable counterpart of the previous overload, routed through TryGetObjectFromElement; any
    /// null result comes from that helper, not from this method.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetVariableResult?                         TryGetSetVariableResultFromElement(this XmlElement         xmlElement,
                                                                                                string                  propertyName,
                                                                                                string?                 defaultPrefix  = null,
                                                                                                XmlNamespaceManager?    nsmgr          = null)
                                                            => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr  ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetVariableResultFromElement);

    /// <summary>
    /// List form: GetObjectArrayFromElement receives the same arguments and returns a read-only
    /// list of results.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetVariableResult>           GetSetVariableResultArrayFromElement(this XmlElement      xmlElement,
                                                                                                  string               propertyName,
                                                                                                  string?              defaultPrefix  = null,
                                                                                                  XmlNamespaceManager? nsmgr          = null)
                                                            => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr  ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetVariableResultFromElement);

    /// <summary>
    /// Nullable list form via TryGetObjectArrayFromElement; a caller-supplied prefix or manager
    /// passes through unchanged, and only null arguments are replaced by the "ns" defaults.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetVariableResult>?          TryGetSetVariableResultArrayFromElement(this XmlElement      xmlElement,
                                                                                                     string               propertyName,
                                                                                                     string?              defaultPrefix  = null,
                                                                                                     XmlNamespaceManager? nsmgr          = null)
                                                            => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr  ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetVariableResultFromElement);
}
