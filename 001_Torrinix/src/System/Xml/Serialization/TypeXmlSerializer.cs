/*
 * Writes a Type to XML and reads it back. A type becomes an element whose t attribute holds its
 * full name. A generic type instead stores the full name of its open definition in t, with each
 * type argument as a nested a element written the same way. Reading resolves the t name through
 * TypeJsonSerializer.GetType and, for a generic definition, rebuilds the closed type from the a
 * children. The named overloads pass the prefix-based reader to shared object-reading helpers as
 * the per-element reader.
 */
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace System.Xml.Serialization;

public static class TypeXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Type GetTypeFromElement(this XmlElement element, string prefix, XmlNamespaceManager nsmgr)
    {
        // The t attribute is read with the given prefix and namespace manager, and the callback
        // receives the resolved type for any generic closing.
        return TypeJsonSerializer.GetType(element.GetStringFromAttribute("t", prefix, nsmgr), (t) =>
        {
            ArgumentNullException.ThrowIfNull(t);

            if (t.IsGenericType)
            {
                // Each a child is resolved by calling this method again, so arguments that are
                // themselves generic are closed first, to any depth.
                Type[] types = [.. element.GetProperty("a", prefix, nsmgr)
                        .Select(e => e.GetTypeFromElement(prefix, nsmgr))];
                // The children are read in document order and become the type arguments in that
                // order. For example, Dictionary`2 with children System.String and System.Int32
                // becomes Dictionary<string,int>.
                t = t.MakeGenericType(types);
            }
            return t;
        });
    }

    /// <summary>
    /// These overloads find the named child element through the shared helpers and let the
    /// prefix-based reader above turn it into a Type.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Type GetTypeFromElement(this XmlElement element, string propertyName, string defaultNamespace, XmlNamespaceManager nsmgr)
        => element.GetObjectFromElement(propertyName, defaultNamespace, nsmgr, GetTypeFromElement);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Type? TryGetTypeFromElement(this XmlElement element, string propertyName, string defaultNamespace, XmlNamespaceManager nsmgr)
        => element.TryGetObjectFromElement(propertyName, defaultNamespace, nsmgr, GetTypeFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ImmutableArray<Type> GetTypeArrayFromElement(this XmlElement element, string propertyName, string defaultNamespace, XmlNamespaceManager nsmgr)
        => element.GetObjectArrayFromElement(propertyName, defaultNamespace, nsmgr, GetTypeFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ImmutableArray<Type>? TryGetTypeArrayFromElement(this XmlElement element, string propertyName, string propertyPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetObjectArrayFromElement(propertyName, propertyPrefix, nsmgr, GetTypeFromElement);

    /// <summary>
    /// Writes <paramref name="value"/>, using its <see cref="Type.FullName"/>, as the value of the &lt;type&gt; element.
    /// </summary>
    public static Task WriteTypeToElementAsync(this XmlWriter writer, Type value) => writer.WriteTypeToElementAsync("type", value);

    /// <summary>
    /// Writes <paramref name="value"/>, using its <see cref="Type.FullName"/>, as the value of the <paramref name="propertyName"/> element.
    /// </summary>
    [SuppressMessage("Style", "VSTHRD200:Use \"Async\" suffix for async methods", Justification = "Uses [GenerateAsync] to generate overload methods.")]
    public static async Task WriteTypeToElementAsync(this XmlWriter writer, string propertyName, Type value)
    {
        // The element is opened before the branch so that both paths write their t attribute onto
        // it, and it is closed only after any nested a elements.
        await writer.WriteStartElementAsync(null, propertyName, null).ConfigureAwait(false);

        if (value.IsGenericType)
        {
            await writer.WriteGenericTypeValueAsync(value).ConfigureAwait(false);
        }
        else
        {
            await writer.WriteTypeValueAsync(value).ConfigureAwait(false);
        }

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    private static async Task WriteGenericTypeValueAsync(this XmlWriter writer, Type value)
    {
        // XmlWriter only accepts attributes before child content, so t must be written before the
        // loop adds the a elements.
        await writer.WriteAttributeStringAsync(null, "t", null, value.GetGenericTypeDefinition().FullName).ConfigureAwait(false);

        // Each argument becomes a nested <a> element, written recursively. For example,
        // Dictionary<string,int> gives t="System.Collections.Generic.Dictionary`2" with children
        // t="System.String" and t="System.Int32".
        foreach (var genericArgument in value.GetGenericArguments())
        {
            await writer.WriteTypeToElementAsync("a", genericArgument).ConfigureAwait(false);
        }
    }

    private static Task WriteTypeValueAsync(this XmlWriter writer, Type value)
    {
        // A non-generic type is stored as its full name alone, with no child elements.
        return writer.WriteAttributeStringAsync(null, "t",null, value.FullName);
    }
}
