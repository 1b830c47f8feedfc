/*
 * Base record for an installable configuration, holding an id, an installed flag and two optional
 * flags, which can be built from values, a JSON object or an XML element and written back to both
 * formats. Derived records reuse the virtual ToJson, WriteXmlElementsAsync and PrintMembers by
 * calling them first and then appending their own members, while each ToXmlAsync writes its own
 * element name. Equality and hashing take the runtime type into account through EqualityContract,
 * so a base instance never equals a derived one that holds the same values.
 */
namespace Torrinix.Actors.Configuration;

[XmlType(TypeName = nameof(Configuration), Namespace = "urn:ieee:std:2030.5:ns")]
public record Configuration : IConfiguration
{
    public Configuration(
        Guid id,
        bool isInstalled,
        bool? isRemoved = default,
        bool? isSynced = default)
        => (Id, IsInstalled, IsRemoved, IsSynced) =
           (id, isInstalled, isRemoved, isSynced);

    /// <summary>
    /// id and installed are read with the non-Try readers, while the two nullable flags use TryGet
    /// readers; the JSON key for IsInstalled is installed, not isInstalled.
    /// </summary>
    internal Configuration(JsonElement json)
        => (Id, IsInstalled, IsRemoved, IsSynced) =
           (json.GetGuid("id"), json.GetBoolean("installed"), json.TryGetBoolean("isRemoved"), json.TryGetBoolean("isSynced"));

    /// <summary>
    /// Child elements are found by local name under defaultPrefix, which is resolved through nsmgr.
    /// </summary>
    internal Configuration(
        XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr)
        => (Id, IsInstalled, IsRemoved, IsSynced) =
           (xmlElement.GetGuidFromElement("id", defaultPrefix, nsmgr),
            xmlElement.GetBooleanFromElement("installed", defaultPrefix, nsmgr),
            xmlElement.TryGetBooleanFromElement("isRemoved", defaultPrefix, nsmgr),
            xmlElement.TryGetBooleanFromElement("isSynced", defaultPrefix, nsmgr));

    /// <summary>
    /// Writes properties into a JSON object that is already open; derived types call this first and
    /// then append their own properties.
    /// </summary>
    public virtual void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteGuid("id", Id);
        writer.WriteBoolean("installed", IsInstalled);
        writer.SafeWriteBoolean("isRemoved", IsRemoved);
        writer.SafeWriteBoolean("isSynced", IsSynced);
    }

    public virtual async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name is fixed to this type, so derived types override this method to write
        // their own name.
        await writer.WriteStartElementAsync(default, nameof(Configuration), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Hook for derived types that need XML attributes; ToXmlAsync calls it before any child
    /// element because XmlWriter accepts attributes only before element content.
    /// </summary>
    public virtual ValueTask WriteXmlAttributesAsync(XmlWriter writer) =>
        ValueTask.CompletedTask;

    public virtual async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteGuidToElementAsync("id", default, default, Id).ConfigureAwait(false);
        await writer.WriteBooleanToElementAsync("installed", default, default, IsInstalled).ConfigureAwait(false);
        await writer.SafeWriteBooleanToElementAsync("isRemoved", default, default, IsRemoved).ConfigureAwait(false);
        await writer.SafeWriteBooleanToElementAsync("isSynced", default, default, IsSynced).ConfigureAwait(false);
    }

    [XmlElement("id")]
    [JsonPropertyName("id")]
    public Guid Id { get; init; }

    [XmlElement("installed")]
    [JsonPropertyName("installed")]
    public bool IsInstalled { get; init; }

    [XmlElement("isRemoved")]
    [JsonPropertyName("isRemoved")]
    public bool? IsRemoved { get; init; }

    [XmlElement("isSynced")]
    [JsonPropertyName("isSynced")]
    public bool? IsSynced { get; init; }

    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(Configuration));
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    protected virtual bool PrintMembers(StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException instead of overflowing the stack when
        // printing nests deeply through members that print other records.
        RuntimeHelpers.EnsureSufficientExecutionStack();

        builder.Append("Id = "); builder.Append(Id.ToString());
        builder.Append(", IsInstalled = "); builder.Append(IsInstalled.ToString());
        builder.Append(", IsRemoved = "); builder.Append(IsRemoved.ToString());
        builder.Append(", IsSynced = "); builder.Append(IsSynced.ToString());
        return true;
    }

    /// <summary>
    /// Starts from the hash of the runtime type's EqualityContract, then for each field multiplies
    /// by -1521134295 and adds the field's hash; a null flag hashes as 0.
    /// </summary>
    public override int GetHashCode()
        => (((EqualityContract.GetHashCode() * -1521134295 + Id.GetHashCode()) * -1521134295 + IsInstalled.GetHashCode()) * -1521134295 + IsRemoved.GetHashCode()) * -1521134295 + IsSynced.GetHashCode();

    /// <summary>
    /// The runtime types must match through EqualityContract, so a Configuration and an
    /// ApplicationConfiguration with the same four values are not equal; the nullable flags compare
    /// with lifted ==, so null equals only null.
    /// </summary>
    public virtual bool Equals(Configuration? other)
        => ReferenceEquals(this, other) || (other is not null &&
           EqualityContract == other.EqualityContract &&
           Id == other.Id && IsInstalled == other.IsInstalled && IsRemoved == other.IsRemoved && IsSynced == other.IsSynced);

    /// <summary>
    /// Used by with-expressions and by derived copy constructors, which chain to it to copy the
    /// four base fields.
    /// </summary>
    protected Configuration(Configuration original)
        => (Id, IsInstalled, IsRemoved, IsSynced) =
           (original.Id, original.IsInstalled, original.IsRemoved, original.IsSynced);
}

#region " Json/Xml Serializer "

/// <summary>
/// The element-only form calls the internal JSON constructor, and the propertyName forms pass it as
/// the reader for a child value or array.
/// </summary>
public static class ConfigurationJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Configuration GetConfiguration(this JsonElement element)
        => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Configuration GetConfiguration(this JsonElement element, string propertyName)
        => element.GetObject<Configuration>(propertyName, GetConfiguration);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Configuration? TryGetConfiguration(this JsonElement element, string propertyName)
        => element.TryGetObject<Configuration>(propertyName, GetConfiguration);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Configuration> GetConfigurationArray(this JsonElement element)
        => element.GetObjectArray<Configuration>(GetConfiguration);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Configuration> GetConfigurationArray(this JsonElement element, string propertyName)
        => element.GetObjectArray<Configuration>(propertyName, GetConfiguration);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Configuration>? TryGetConfigurationArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray<Configuration>(propertyName, GetConfiguration);
}

#endregion
