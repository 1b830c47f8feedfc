/*
 * Lets a type write itself as JSON to a Utf8JsonWriter.
 */
using System.Text.Json;
namespace Torrinix.Graph
{
    public interface IJsonSerialize
    {
        void ToJson(Utf8JsonWriter writer);
    }
}
