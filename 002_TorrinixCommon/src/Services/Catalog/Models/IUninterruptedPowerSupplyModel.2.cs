/*
 * Uninterrupted power supply catalog entry with brand, model and integer Id; same shape as
 * IBatteryModel.
 */
using Torrinix.Graph;

namespace Torrinix.Common.Services.Catalog.Models
{
    public interface IUninterruptedPowerSupplyModel : IGraphSerializable, IXmlSerialize, IJsonSerialize
    {
        string BrandName { get; }

        string ModelName { get; }

        int Id { get; }
    }
}
