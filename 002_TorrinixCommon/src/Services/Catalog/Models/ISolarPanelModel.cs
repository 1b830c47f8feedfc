/*
 * Read-only solar panel catalog entry. Apart from BrandName and ModelName its properties carry the
 * same names and types as ISolarPanelTableEntity, so a change to one needs the matching change in
 * the other. Numbers are doubles except Bifacial, Id and NS, which are integers; BIPV and Date are
 * optional strings.
 */
using Torrinix.Graph;

namespace Torrinix.Common.Services.Catalog.Models;

public interface ISolarPanelModel : IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    string BrandName { get; }

    string ModelName { get; }

    double AC { get; }

    double ARef { get; }

    double Adjust { get; }

    double AlphaSc { get; }

    double BetaOc { get; }

    int Bifacial { get; }

    string? BIPV { get; }

    string? Date { get; }

    double GammaR { get; }

    double ILRef { get; }

    double IMpRef { get; }

    double IORef { get; }

    double IScRef { get; }

    int Id { get; }

    double Length { get; }

    int NS { get; }

    double PTC { get; }

    double RS { get; }

    double RShRef { get; }

    double STC { get; }

    double TNOCT { get; }

    string Technology { get; }

    double VMpRef { get; }

    double VOcRef { get; }

    string Version { get; }

    double Width { get; }
}
