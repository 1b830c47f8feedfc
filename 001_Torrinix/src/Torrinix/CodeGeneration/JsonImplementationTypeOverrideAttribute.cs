namespace Torrinix.CodeGeneration;

/// <summary>
/// Replaces the JSON type discriminator of an implementation. A marker: nothing is generated from it at build time.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = false, AllowMultiple = false)]
public sealed class JsonImplementationTypeOverrideAttribute : Attribute
{
    public string? Type { get; set; }
}
