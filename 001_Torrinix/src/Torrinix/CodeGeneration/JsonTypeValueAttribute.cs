namespace Torrinix.CodeGeneration;

/// <summary>
/// The value that the named property takes for this type. A marker: nothing is generated from it at build time.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = false, AllowMultiple = false)]
public sealed class JsonTypeValueAttribute(string propertyName, string value) : Attribute
{
    public string PropertyName { get; } = propertyName;

    public string Value { get; } = value;
}
