namespace Torrinix.CodeGeneration;

/// <summary>
/// Marks a partial interface whose record is written from it. A marker: nothing is generated from it at build time.
/// </summary>
[AttributeUsage(AttributeTargets.Interface, Inherited = false, AllowMultiple = false)]
public sealed class GenerateInterfaceAttribute : Attribute
{
}
