/*
 * Settable storage form of a solar panel, with the same property names and types as
 * ISolarPanelModel except BrandName and ModelName, which are not declared here. A type changed
 * here without the same change there leaves the two interfaces out of step.
 */
using Azure.Data.Tables;

namespace Torrinix.Common.Services.Catalog.Tables;

public interface ISolarPanelTableEntity : ITableEntity
{
    double AC { get; set; }

    double Adjust { get; set; }

    double AlphaSc { get; set; }

    double ARef { get; set; }

    double BetaOc { get; set; }

    int Bifacial { get; set; }

    string? BIPV { get; set; }

    string? Date { get; set; }

    double GammaR { get; set; }

    int Id { get; set; }

    double ILRef { get; set; }

    double IMpRef { get; set; }

    double IORef { get; set; }

    double IScRef { get; set; }

    double Length { get; set; }

    int NS { get; set; }

    double PTC { get; set; }

    double RS { get; set; }

    double RShRef { get; set; }

    double STC { get; set; }

    string Technology { get; set; }

    double TNOCT { get; set; }

    string Version { get; set; }

    double VMpRef { get; set; }

    double VOcRef { get; set; }

    double Width { get; set; }
}
