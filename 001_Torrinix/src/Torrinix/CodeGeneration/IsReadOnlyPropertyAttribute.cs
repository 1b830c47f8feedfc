/*
 * Marker attribute with no members that can only be applied to properties.
 */
namespace Torrinix.CodeGeneration;

[AttributeUsage(AttributeTargets.Property)]
public class IsReadOnlyPropertyAttribute : Attribute
{
}
