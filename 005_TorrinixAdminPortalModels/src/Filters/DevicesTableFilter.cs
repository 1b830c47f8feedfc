/*
 * Sorts a device table by a single column chosen from three nullable flags, where true is
 * ascending and false descending.
 */
namespace Torrinix.AdminPortal.Models.Filters;

public class DevicesTableFilter : BaseFilter<Device>
{
    public bool? IsAddressAsc { get; set; }
    public bool? IsModelAsc { get; set; }
    public bool? IsSerialNumberAsc { get; set; }
    public override IEnumerable<Device> Filter(IEnumerable<Device> devices)
    {
        if (IsNull())
        {
            return devices;
        }

        // Only the first set flag applies, checked in the order serial number, location, model.
        // For example, IsSerialNumberAsc false together with IsModelAsc true sorts by serial
        // number descending only.
        if (IsSerialNumberAsc != null)
        {
            devices = IsSerialNumberAsc.Value
                ? devices.OrderBy(u => u.SerialNumber)
                : devices.OrderByDescending(u => u.SerialNumber);
        }
        else if (IsAddressAsc != null)
        {
            devices = IsAddressAsc.Value
                ? devices.OrderBy(u => u.Location)
                : devices.OrderByDescending(u => u.Location);
        }
        else if (IsModelAsc != null)
        {
            devices = IsModelAsc.Value
                ? devices.OrderBy(u => u.SelmelixModel)
                : devices.OrderByDescending(u => u.SelmelixModel);
        }

        return devices;
    }

    public override bool IsNull()
    {
        return IsSerialNumberAsc == null && IsAddressAsc == null && IsModelAsc == null;
    }
}
