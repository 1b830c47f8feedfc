/*
 * Exposes LogLevel-specific reads from XmlElement and writes to XmlWriter as extension methods,
 * each forwarding its arguments unchanged to a generic enum helper with LogLevel as the type
 * argument. Reads are synchronous and come in element or attribute form, single or array, plain or
 * Try returning a nullable. Writes are asynchronous and come in the same element/attribute and
 * single/array shapes, each with a plain and a Safe variant. AggressiveInlining asks the JIT to
 * fold these one-line forwarders into their callers, so the cost is that of the generic helper
 * alone.
 */
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace System.Xml.Serialization;

public static class LogLevelXmlSerializer
{
    #region Sync methods
    #region ...From/To Element
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LogLevel GetLogLevelFromElement(this XmlElement element)
    {
        // Takes no name or namespace, so the value is read from the given element itself rather
        // than from a child found by name.
        return element.GetEnumFromElement<LogLevel>();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LogLevel GetLogLevelFromElement(this XmlElement element, string propertyName, string defaultNamespace, XmlNamespaceManager nsmgr)
    {
        return element.GetEnumFromElement<LogLevel>(propertyName, defaultNamespace, nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LogLevel? TryGetLogLevelFromElement(this XmlElement element, string propertyName, string defaultNamespace, XmlNamespaceManager nsmgr)
    {
        // The nullable return lets the helper report a value as null instead of throwing; which
        // inputs yield null is decided by TryGetEnumFromElement.
        return element.TryGetEnumFromElement<LogLevel>(propertyName, defaultNamespace, nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ImmutableArray<LogLevel> GetLogLevelArrayFromElement(this XmlElement element, string propertyName, string defaultNamespace, XmlNamespaceManager nsmgr)
    {
        // Yields an ImmutableArray, so callers get a sequence that cannot be changed after the
        // read.
        return element.GetEnumArrayFromElement<LogLevel>(propertyName, defaultNamespace, nsmgr);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ImmutableArray<LogLevel>? TryGetLogLevelArrayFromElement(this XmlElement element, string propertyName, string defaultNamespace, XmlNamespaceManager nsmgr)
    {
        return element.TryGetEnumArrayFromElement<LogLevel>(propertyName, defaultNamespace, nsmgr);
    }
    #endregion
    #region ...From/To Attribute
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LogLevel GetLogLevelFromAttribute(this XmlElement element, string propertyName, string defaultNamespace, XmlNamespaceManager nsmgr)
    {
        // Reads from an attribute of this element rather than from a child element; the name,
        // namespace and manager are forwarded as given.
        return element.GetEnumFromAttribute<LogLevel>(propertyName, defaultNamespace, nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LogLevel? TryGetLogLevelFromAttribute(this XmlElement element, string propertyName, string defaultNamespace, XmlNamespaceManager nsmgr)
    {
        return element.TryGetEnumFromAttribute<LogLevel>(propertyName, defaultNamespace, nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ImmutableArray<LogLevel> GetLogLevelArrayFromAttribute(this XmlElement element, string propertyName, string defaultNamespace, XmlNamespaceManager nsmgr)
    {
        return element.GetEnumArrayFromAttribute<LogLevel>(propertyName, defaultNamespace, nsmgr);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ImmutableArray<LogLevel>? TryGetLogLevelArrayFromAttribute(this XmlElement element, string propertyName, string defaultNamespace, XmlNamespaceManager nsmgr)
    {
        return element.TryGetEnumArrayFromAttribute<LogLevel>(propertyName, defaultNamespace, nsmgr);
    }
    #endregion
    #endregion

    #region Async methods
    #region ...From/To Element
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Task WriteLogLevelToElementAsync(this XmlWriter writer, string propertyName, string propertyPrefix, string propertyNamespace, LogLevel value)
    {
        // The helper's Task is returned without await, so no state machine is built here. Callers
        // must await it before starting another write, because an XmlWriter allows only one
        // pending asynchronous operation.
        return writer.WriteStringEnumToElementAsync(propertyName, propertyPrefix, propertyNamespace, value);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Task SafeWriteLogLevelToElementAsync(this XmlWriter writer, string propertyName, string propertyPrefix, string propertyNamespace, LogLevel? value)
    {
        // Takes LogLevel? where the plain writer takes LogLevel, and passes a null on to the Safe
        // helper, which decides what is written for it.
        return writer.SafeWriteStringEnumToElementAsync(propertyName, propertyPrefix, propertyNamespace, value);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Task WriteLogLevelArrayToElementAsync(this XmlWriter writer, string propertyName, string propertyPrefix, string propertyNamespace, IEnumerable<LogLevel> value)
    {
        return writer.WriteStringEnumArrayToElementAsync(propertyName, propertyPrefix, propertyNamespace, value);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Task SafeWriteLogLevelArrayToElementAsync(this XmlWriter writer, string propertyName, string propertyPrefix, string propertyNamespace, IEnumerable<LogLevel> value)
    {
        // Has the same signature as WriteLogLevelArrayToElementAsync; the only difference is which
        // helper receives the sequence.
        return writer.SafeWriteStringEnumArrayToElementAsync(propertyName, propertyPrefix, propertyNamespace, value);
    }
    #endregion

    #region ...From/To Attribute
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Task WriteLogLevelToAttributeAsync(this XmlWriter writer, string propertyName, LogLevel value)
    {
        // Attribute writes take only a name; unlike the element writers above, no prefix or
        // namespace is passed.
        return writer.WriteStringEnumToAttributeAsync(propertyName, value);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Task SafeWriteLogLevelToAttributeAsync(this XmlWriter writer, string propertyName, LogLevel? value)
    {
        return writer.SafeWriteStringEnumToAttributeAsync(propertyName, value);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Task WriteLogLevelArrayToAttributeAsync(this XmlWriter writer, string propertyName, IEnumerable<LogLevel> value)
    {
        return writer.WriteStringEnumArrayToAttributeAsync(propertyName, value);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Task SafeWriteLogLevelArrayToAttributeAsync(this XmlWriter writer, string propertyName, IEnumerable<LogLevel> value)
    {
        // As with the element pair, the Safe and plain array attribute writers differ only in the
        // helper they call.
        return writer.SafeWriteStringEnumArrayToAttributeAsync(propertyName, value);
    }
    #endregion
    #endregion

}
