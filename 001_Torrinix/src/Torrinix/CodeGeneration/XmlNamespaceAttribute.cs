namespace Torrinix.CodeGeneration;

/// <summary>
/// The XML namespace of a type. A marker: nothing is generated from it at build time.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = false, AllowMultiple = false)]
public sealed class XmlNamespaceAttribute(string ns) : Attribute
{
    public string Namespace { get; } = ns;
}
