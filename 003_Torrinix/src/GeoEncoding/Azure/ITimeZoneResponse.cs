/*
 * Time zone response carrying one string value named SomeValue.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using System.Text.Json.Serialization;

namespace Torrinix.GeoEncoding.Azure;

public interface ITimeZoneResponse : IGraphSerializable
{
    String SomeValue { get; }
}
