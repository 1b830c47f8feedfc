namespace Torrinix.CodeGeneration;

/// <summary>
/// The JSON type discriminator of an implementation. A marker: nothing is generated from it at build time.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = false, AllowMultiple = false)]
public sealed class JsonImplementationTypeAttribute : Attribute
{
    public string? Type { get; set; }
}
