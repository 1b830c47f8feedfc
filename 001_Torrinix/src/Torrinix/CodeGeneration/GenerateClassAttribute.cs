/*
 * Holds class-generation settings for a class or interface, and is inherited by derived types.
 * Each flag defaults to false except GenerateAsRecord, which defaults to true; both discriminator
 * settings stay null unless set.
 */
namespace Torrinix.CodeGeneration;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = true, AllowMultiple = false)]
public sealed class GenerateClassAttribute : CodeGenerationAttribute
{
    public bool GenerateAsRecord { get; set; } = true;

    public Type? DiscriminatorAttribute { get; set; }

    public string? DiscriminatorField { get; set; }

    public bool GenerateAsIEquatable { get; set; } = false;
    
    public bool GenerateAsIEqualityComparer { get; set; } = false;
    
    public bool IsAbstract { get; set; } = false;
}
