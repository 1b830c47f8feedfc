namespace Torrinix.CodeGeneration;

/// <summary>
/// The XML namespace and type name of a type. A marker: nothing is generated from it at build time.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = false, AllowMultiple = false)]
public sealed class XmlTypeInfoAttribute : Attribute
{
    public string? Namespace { get; set; }

    public string? TypeName { get; set; }
}
