/*
 * Abstract attribute base with no members; GenerateClassAttribute derives from it.
 */
namespace Torrinix.CodeGeneration;

[AttributeUsage(AttributeTargets.Interface, Inherited = true, AllowMultiple = false)]
public abstract class CodeGenerationAttribute : Attribute
{
}
