/*
 * Holds a device-side electric heater record that extends the shared HVAC controller with a brand,
 * an installed flag and a model, and writes them back as JSON. The JSON constructor lets the base
 * read the common fields first, then reads the three heater keys, and ToJson emits them in the
 * same order after the base output, so a read followed by a write keeps the same key names. The
 * nested builders turn a Guid into a request object. Each request is given an
 * ElectricHeaterJsonSerializer factory that decides which record type its JSON response is parsed
 * into.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;

#nullable enable
// ReSharper disable InconsistentNaming

namespace Torrinix.Actors.Devices.HVACs.ElectricHeater;

public sealed record ElectricHeaterController : HVACController, IElectricHeater
{
    /// <summary>
    /// Internal, so instances come from JSON parsing inside the library, not from callers building
    /// them by hand.
    /// </summary>
    internal ElectricHeaterController(JsonElement json) : base(json)
    {
        // Brand and model are read with the Try form and are nullable, while installed is read
        // with the non-Try form into a plain bool.
        Brand = json.TryGetString("brand");
        IsInstalled = json.GetBoolean("installed");
        Model = json.TryGetString("model");
    }

    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // The base writes the inherited properties first, and the heater keys follow them in the
        // order the constructor reads them.
        base.ToJson(writer);

        // The Safe variant is used for the two nullable strings, while installed, a non-null bool,
        // goes through the plain WriteBoolean.
        writer.SafeWriteString("brand", Brand);
        writer.WriteBoolean("installed", IsInstalled);
        writer.SafeWriteString("model", Model);
    }
    
    /// <inheritdoc/>
    [JsonPropertyName("pk")]
    [XmlElement("pk")]
    public override string Type => "Actors/Devices/HVACs/ElectricHeater/ElectricHeater";

    /// <summary>
    /// Manufacturer of the unit.
    /// </summary>
    [JsonPropertyName("brand")]
    [XmlElement("brand")]
    public string? Brand { get; init; }

    /// <summary>
    /// Indicates whether the unit has been installed.
    /// </summary>
    [JsonPropertyName("installed")]
    [XmlElement("installed")]
    public bool IsInstalled { get; init; }

    /// <summary>
    /// Manufacturer's model or part of the unit.
    /// </summary>
    [JsonPropertyName("model")]
    [XmlElement("model")]
    public string? Model { get; init; }

    /// <summary>
    /// A builder for an <see cref="ElectricHeater"/> client that supports arrays.
    /// </summary>
    public class CollectionRequestBuilder : VertexCollectionRequestBuilder
    {
        internal CollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient) : base(torrinixGraphClient)
        {
        }

        /// <summary>
        /// Each lookup makes a new RequestBuilder for that id on the shared client, and nothing is
        /// cached between calls.
        /// </summary>
        public RequestBuilder this[Guid id] => new(id, TorrinixGraphClient);

        public sealed record ElectricHeaterCollectionRequest : VertexCollectionRequest<ElectricHeater, ElectricHeaterCollectionRequest>
        {
            internal ElectricHeaterCollectionRequest(TorrinixGraphClient torrinixGraphClient) : base(torrinixGraphClient,
                ElectricHeaterJsonSerializer.GetElectricHeater)
            {
            }
        }

        /// <summary>
        /// Returns a collection request.
        /// </summary>
        public ElectricHeaterCollectionRequest Request() => new(TorrinixGraphClient);
    }

    /// <inheritdoc cref="IElectricHeater" />
    public sealed record RequestBuilder : VertexRequestBuilder
    {
        internal RequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient) : base(
            controllerId, torrinixGraphClient)
        {
        }

        /// <summary>
        /// Public requests parse responses into the ElectricHeater type.
        /// </summary>
        public ElectricHeaterRequest<ElectricHeater> Request() => new(
            ControllerId,
            TorrinixGraphClient,
            ElectricHeaterJsonSerializer.GetElectricHeater
        );

        /// <summary>
        /// The internal variant reuses the same id and client but parses into
        /// ElectricHeaterController through a different factory.
        /// </summary>
        internal ElectricHeaterRequest<ElectricHeaterController> Controller() => new(
            ControllerId,
            TorrinixGraphClient,
            ElectricHeaterJsonSerializer.GetElectricHeaterController
        );

        /// <inheritdoc />
        public sealed record ElectricHeaterRequest<T> : EdgeDeviceController.RequestBuilder.EntityRequest<T> where T : Vertex, IElectricHeater
        {
            /// <summary>
            /// The allocator passed in is the factory that turns response JSON into T, and the
            /// constraint keeps T to vertex types that carry the heater contract.
            /// </summary>
            internal ElectricHeaterRequest(Guid id, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
                : base(id, torrinixGraphClient, allocator)
            {
            }
        }
    }
}
