namespace Torrinix.CodeGeneration;

/// <summary>
/// Marks an interface whose implementations are abstract. A marker: nothing is generated from it at build time.
/// </summary>
[AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
public sealed class GenerateAbstractInterfaceAttribute : Attribute
{
}
