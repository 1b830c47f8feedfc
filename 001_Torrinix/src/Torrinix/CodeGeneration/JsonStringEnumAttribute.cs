/*
 * Enum attribute that stores a JsonStringEnumFormat, which is JsonStringEnumFormat.Default when
 * the constructor argument is left out.
 */
namespace Torrinix.CodeGeneration;

[AttributeUsage(AttributeTargets.Enum)]
public class JsonStringEnumAttribute : Attribute
{
    public JsonStringEnumAttribute(JsonStringEnumFormat format = JsonStringEnumFormat.Default)
    {
        Format = format;
    }
    
    public JsonStringEnumFormat Format { get; }
}
