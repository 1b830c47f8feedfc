namespace Torrinix.CodeGeneration;

/// <summary>
/// Marks a type that is wrapped by a generated class. A marker: nothing is generated from it at build time.
/// </summary>
[AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
public sealed class GenerateWrapperAttribute : Attribute
{
}
