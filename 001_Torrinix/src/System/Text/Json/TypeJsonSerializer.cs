namespace System.Text.Json;

using System.Collections.Immutable;
using System.Linq;
using System.Reflection;
using Torrinix.Text.Json;

/// <summary>
/// JSON extensions for <see cref="Type"/> values.
/// </summary>
public static class TypeJsonSerializer
{
    /// <summary>
    /// Gets the <see cref="Type"/> value from the <see cref="JsonElement"/> value.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> value.</param>
    /// <returns>The <see cref="Type"/> value.</returns>
    public static Type GetType(this JsonElement element) => GetType(element.GetString("t"), t =>
    {
        // Throws when the name resolved to no type, because the search below passes a possibly
        // null result on.
        t = t ?? throw new ArgumentNullException(nameof(t));
        if (t.IsGenericType)
        {
            // A generic definition needs its arguments from the "a" array; a missing "a" property
            // throws KeyNotFoundException.
            JsonElement.ArrayEnumerator innerElement = element.GetProperty("a").EnumerateArray();
            try
            {
                // Each argument is read recursively with the same object shape, so nested generics
                // such as a list of dictionaries resolve depth first.
                Type[] typeArguments = innerElement.Select(e => GetType(e)).ToArray();
                t = t.MakeGenericType(typeArguments);
            }
            finally
            {
                innerElement.Dispose();
            }
        }
        return t;
    });

    /// <summary>
    /// Gets a <see cref="Type"/> value from a <see cref="JsonElement"/> property.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> value.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The result from the JSON property.</returns>
    public static Type GetType(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetType);

    /// <summary>
    /// Gets an immutable array of <see cref="Type"/> values.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <returns>An immutable array of <see cref="Type"/> values.</returns>
    public static ImmutableArray<Type> GetTypeArray(this JsonElement element) => element.GetObjectArray(GetType);

    /// <summary>
    /// Gets an array of <see cref="Type"/> values from a <see cref="JsonElement"/> property.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> value.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>An <see cref="ImmutableArray{T}"/> result from the JSON property.</returns>
    public static ImmutableArray<Type> GetTypeArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetType);

    /// <summary>
    /// Gets the try get Type.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> value.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The result from the JSON property.</returns>
    public static Type TryGetType(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetType);

    /// <summary>
    /// Gets the try get Type Array.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> value.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>An <see cref="ImmutableArray{T}"/> result from the JSON property.</returns>
    public static ImmutableArray<Type>? TryGetTypeArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetType);

    /// <summary>
    /// Writes the <see cref="Type"/> value to the stream.
    /// </summary>
    /// <param name="value">The <see cref="Type"/> value.</param>
    /// <param name="writer">The <see cref="Utf8JsonWriter"/> value.</param>
    public static void WriteType(this Utf8JsonWriter writer, Type value)
    {
        // Written shape: {"t": full name} or, for generics, {"t": definition name, "a": [argument
        // objects]}, matching what GetType reads.
        writer.WriteStartObject();
        if (value.IsGenericType)
            WriteGenericTypeValue(writer, value);
        else
            WriteTypeValue(writer, value);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Writes the <see cref="Type"/> value to a property.
    /// </summary>
    /// <param name="value">The <see cref="Type"/> value.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <param name="writer">The <see cref="Utf8JsonWriter"/> value.</param>
    public static void WriteType(this Utf8JsonWriter writer, string propertyName, Type value)
    {
        writer.WriteStartObject(propertyName);
        if (value.IsGenericType)
            WriteGenericTypeValue(writer, value);
        else
            WriteTypeValue(writer, value);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Lookup order: Type.GetType, then every loaded assembly, then referenced assemblies not yet
    /// loaded; finalize gets null when none matches.
    /// </summary>
    internal static Type GetType(string typeName, Func<Type, Type> finalize)
    {
        Type? t = Type.GetType(typeName);
        if (t is not null)
        {
            return finalize(t);
        }

        Assembly[] loadedAssemblies = AppDomain.CurrentDomain.GetAssemblies();

        foreach (Assembly aa in loadedAssemblies)
        {
            t = aa.GetType(typeName);
            if (t is not null)
            {
                break;
            }
        }

        if (t is not null)
        {
            return finalize(t);
        }

        List<Assembly> checkedAssemblies = loadedAssemblies.ToList();
        foreach (Assembly a in loadedAssemblies)
        {
            AssemblyName[] assemblies = a.GetReferencedAssemblies();
            foreach (AssemblyName referencedAssemblyName in assemblies)
            {
                // AssemblyName has no value equality, so this reference comparison is true for
                // almost every entry and most references are loaded again.
                if (checkedAssemblies.All(x => x.GetName() != referencedAssemblyName))
                {
                    // this assembly is not loaded into the currentdomain yet lets load it...
                    try
                    {
                        Assembly loadedAssembly = Assembly.Load(referencedAssemblyName);
                        t = loadedAssembly.GetType(typeName);
                        if (t is not null)
                        {
                            // This break only leaves the inner loop; the check after it stops the
                            // outer loop.
                            break;
                        }

                        checkedAssemblies.Add(loadedAssembly);
                    }
                    catch
                    {
                        // swallow exceptions, we're just ignoring assemblies we can't load...
                        // could be a c dll so no .net metadata to read
                    }
                }
            }

            if (t is not null)
            {
                break;
            }
        }

        return finalize(t!);
    }

    private static void WriteGenericTypeValue(this Utf8JsonWriter writer, Type value)
    {
        // The open generic definition's name is written, since the full name of a closed generic
        // embeds assembly-qualified arguments.
        writer.WriteString("t", value.GetGenericTypeDefinition().FullName!);
        writer.WriteStartArray("a");
        foreach (Type a in value.GetGenericArguments())
            WriteType(writer, a);
        writer.WriteEndArray();
    }

    private static void WriteTypeValue(this Utf8JsonWriter writer, Type value) => writer.WriteString("t", value.FullName!);
}
