/*
 * Describes a solar panel as a graph vertex with a brand and a nominal kilowatt rating held as a
 * double.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Vertices;

namespace Torrinix.Actors.Devices.SolarPanels;

[AddTypeDiscriminator]
public interface ISolarPanelMetadata:IVertex
{
    string Brand { get; }
    double NominalKilowattRating { get; }
}
