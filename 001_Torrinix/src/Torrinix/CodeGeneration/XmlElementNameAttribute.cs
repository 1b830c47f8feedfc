namespace Torrinix.CodeGeneration;

/// <summary>
/// Marks the parameter that holds the XML element name. A marker: nothing is generated from it at build time.
/// </summary>
[AttributeUsage(AttributeTargets.Parameter, Inherited = false, AllowMultiple = false)]
public sealed class XmlElementNameAttribute : Attribute
{
}
