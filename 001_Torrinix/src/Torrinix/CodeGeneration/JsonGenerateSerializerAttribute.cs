namespace Torrinix.CodeGeneration;

/// <summary>
/// Marks a type whose JSON serializer is generated. A marker: nothing is generated from it at build time.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = false, AllowMultiple = false)]
public sealed class JsonGenerateSerializerAttribute : Attribute
{
}
