/*
 * Interface attribute that stores one boolean flag, which is true unless false is passed to the
 * constructor.
 */
namespace Torrinix.CodeGeneration;

[AttributeUsage(AttributeTargets.Interface, AllowMultiple = false)]
public class SerializedAttribute : Attribute
{
    public SerializedAttribute(bool value = true)
    {
        Value = value;
    }
    
    public bool Value { get; }
}
