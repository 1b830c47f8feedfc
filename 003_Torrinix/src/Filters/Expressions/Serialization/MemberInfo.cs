/*
 * Describes a reflection member by its kind, its name and the type it was reflected from, so that
 * it can be written to JSON or XML and resolved back to a System.Reflection.MemberInfo. It can be
 * built from a live reflection member, from its three parts, or from a JSON or XML element, and
 * the writers emit the same three keys the readers expect. ToMemberInfo does the reverse lookup on
 * ReflectedType and picks the reflection call according to MemberType. Equality and hashing use
 * only these three values, so two descriptions of the same member compare equal.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Filters.Expressions.Serialization;

[XmlType(AnonymousType = false, Namespace = "urn:ieee:std:2030.5:ns", TypeName = "MemberInfo")]
public sealed class MemberInfo : IMemberInfo
{
    #region constructor

    public MemberInfo(System.Reflection.MemberInfo memberInfo)
    {
        // ReflectedType can be null for some members, so DeclaringType serves as the fallback.
        // When both are null, the constructor throws ArgumentNullException named after
        // ReflectedType.
        ReflectedType = memberInfo.ReflectedType ?? memberInfo.DeclaringType ?? throw new ArgumentNullException(nameof(ReflectedType));
        MemberType = memberInfo.MemberType;
        Name = memberInfo.Name;
    }

    /// <summary>
    /// Resolves only constructors, fields, methods and properties; any other kind, such as an event
    /// or a nested type, reaches the final throw. The types argument narrows a method lookup to one
    /// overload and is ignored for every other kind.
    /// </summary>
    public System.Reflection.MemberInfo ToMemberInfo(System.Type[] types = null)
    {
        switch (MemberType)
        {
            case System.Reflection.MemberTypes.Constructor:
                // Constructors are matched by count, not by name or parameters. Exactly one public
                // constructor is accepted and more than one throws; with none, indexing the empty
                // array throws IndexOutOfRangeException.
                var constructors = ReflectedType.GetConstructors();
                if (constructors.Length > 1)
                {
                    throw new InvalidOperationException($"Ambiguous constructors for {ReflectedType}.");
                }

                return constructors[0];
            case System.Reflection.MemberTypes.Field:
                // GetField, GetMethod and GetProperty called with a name only search public
                // members and return null when nothing matches, and the guard checks for that null
                // with the message shown.
                return Guard.Verify.IsNotNull(ReflectedType.GetField(Name), nameof(Name), $"The field: {Name} on type: {ReflectedType.Name} could not be found.");
            case System.Reflection.MemberTypes.Method:
                if (types != null)
                {
                    // With parameter types, GetMethod picks the overload whose parameters match.
                    // For example, types of [string] selects Contains(string) on System.String.
                    return Guard.Verify.IsNotNull(ReflectedType.GetMethod(Name, types), nameof(Name), $"The method: {Name} on type: {ReflectedType.Name} could not be found.");
                }

                // Without types, the lookup uses the name alone, and GetMethod throws
                // AmbiguousMatchException when the type has several public overloads with that
                // name.
                return Guard.Verify.IsNotNull(ReflectedType.GetMethod(Name), nameof(Name), $"The method: {Name} on type: {ReflectedType.Name} could not be found.");
            case System.Reflection.MemberTypes.Property:
                return Guard.Verify.IsNotNull(ReflectedType.GetProperty(Name), nameof(Name), $"The property: {Name} on type: {ReflectedType.Name} could not be found.");
        }

        throw new InvalidOperationException($"Type: {ReflectedType.Name} Name: {Name} MemberType: {MemberType} is invalid.");
    }

    /// <summary>
    /// Takes the parts as given, with no null checks and no fallback for reflectedType.
    /// </summary>
    public MemberInfo(System.Reflection.MemberTypes memberType, string name, System.Type reflectedType)
    {
        MemberType = memberType;
        Name = name;
        ReflectedType = reflectedType;
    }

    #endregion

    #region json

    internal MemberInfo(System.Text.Json.JsonElement json)
    {
        MemberType = System.Reflection.MemberTypesJsonSerializer.GetMemberTypes(json, "memberType");
        Name = json.GetString("name");
        ReflectedType = TypeJsonSerializer.GetType(json, "reflectedType");
    }

    public void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        writer.WriteEnum("memberType", MemberType);
        writer.WriteString("name", Name);
        TypeJsonSerializer.WriteType(writer, "reflectedType", ReflectedType);
    }

    #endregion

    #region xml

    internal MemberInfo(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
    {
        MemberType = System.Reflection.MemberTypesXmlSerializer.GetMemberTypesFromElement(xmlElement, "memberType", defaultPrefix, nsmgr);
        Name = XmlElementExtensions.GetStringFromElement(xmlElement, "name", defaultPrefix, nsmgr);
        ReflectedType = TypeXmlSerializer.GetTypeFromElement(xmlElement, "reflectedType", defaultPrefix, nsmgr);
    }

    public async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "MemberInfo", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(System.Xml.XmlWriter writer)
    {
        // MemberInfo has no XML attributes, so this completes at once with a default ValueTask.
        return new ValueTask();
    }

    public async ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
    {
        await writer.WriteEnumToElementAsync("memberType", default, default, MemberType).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("name", default, default, Name).ConfigureAwait(false);
        await TypeXmlSerializer.WriteTypeToElementAsync(writer, "reflectedType", ReflectedType).ConfigureAwait(false);
    }
    #endregion

    #region object

    [JsonPropertyName("memberType")]
    [XmlElement("memberType")]
    public System.Reflection.MemberTypes MemberType { get; init; }

    [JsonPropertyName("name")]
    [XmlElement("name")]
    public string Name { get; init; }

    [JsonPropertyName("reflectedType")]
    [XmlElement("reflectedType")]
    public System.Type ReflectedType { get; init; }
    #endregion

    #region equatable

    public override bool Equals(object obj)
    {
        return obj is MemberInfo other && Equals(other);
    }

    public bool Equals(MemberInfo other)
    {
        if (other is null)
        {
            return false;
        }

        var _other = other;
        // Tuple == compares each element with its own operator: the enum by value, the name as an
        // ordinal string, and the types with Type's == operator.
        return (MemberType, Name, ReflectedType) == (_other.MemberType, _other.Name, _other.ReflectedType);
    }

    public override int GetHashCode()
    {
        // Hashes the same three values that Equals compares, so equal descriptions hash alike.
        return (MemberType, Name, ReflectedType).GetHashCode();
    }

    public static bool operator ==(MemberInfo a, MemberInfo b)
    {
        // If both are null they are equal, if exactly one is null they are not, and otherwise
        // Equals decides.
        if (a is not null)
        {
            var _a = a;
            if (b is not null)
            {
                var _b = b;
                if (_a.Equals(_b))
                {
                    return true;
                }
            }
        }

        if (a is null)
        {
            return b is null;
        }

        return false;
    }

    public static bool operator !=(MemberInfo a, MemberInfo b)
    {
        if (a is not null)
        {
            var _a = a;
            if (b is not null)
            {
                var _b = b;
                if (_a.Equals(_b))
                {
                    return false;
                }
            }
        }

        if (a is null)
        {
            return b is not null;
        }

        return true;
    }

    #endregion
}
