/*
 * Marker attribute with no members, allowed at most once per interface.
 */
namespace Torrinix.CodeGeneration;

[AttributeUsage(AttributeTargets.Interface, AllowMultiple = false)]
public sealed class AddTypeDiscriminatorAttribute : Attribute
{
}
