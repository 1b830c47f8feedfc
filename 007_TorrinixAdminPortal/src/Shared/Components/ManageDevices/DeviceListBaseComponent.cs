/*
 * Shared base for device list components: it holds the route Id, the device table sort state and
 * the delete permission, and leaves filtering and the admin check to subclasses. Each Sort method
 * toggles one column's direction, clears the other two so only one column sorts at a time, then
 * calls ApplyFilters.
 */
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.Filters;
using Microsoft.AspNetCore.Components;

namespace Torrinix.AdminPortal.Shared.Components.ManageDevices
{
    public abstract class DeviceListBaseComponent : SelmelixComponent
    {
        [Parameter] public string Id { get; set; }
        /// <summary>
        /// Initial order is serial number ascending.
        /// </summary>
        protected DevicesTableFilter filter = new DevicesTableFilter
        {
            IsSerialNumberAsc = true,
            IsAddressAsc = null,
            IsModelAsc = null
        };
        protected Guid guidId = Guid.Empty;
        protected bool isDefaultSupportOrGroup;
        /// <summary>
        /// Admins may delete unless isDefaultSupportOrGroup is set, which subclasses assign.
        /// </summary>
        protected bool IsDeletable()
        {
            return IsAdmin() && !isDefaultSupportOrGroup;
        }
        protected void SortByAddress()
        {
            // A null direction becomes true, and a set one is negated, so repeated clicks go null
            // → true → false → true.
            filter.IsAddressAsc = filter.IsAddressAsc == null ? true : filter.IsAddressAsc == null ? null : !filter.IsAddressAsc;
            filter.IsSerialNumberAsc = null;
            filter.IsModelAsc = null;
            ApplyFilters();
        }
        protected void SortByModel()
        {
            filter.IsModelAsc = filter.IsModelAsc == null ? true : filter.IsModelAsc == null ? null : !filter.IsModelAsc;
            filter.IsAddressAsc = null;
            filter.IsSerialNumberAsc = null;
            ApplyFilters();
        }
        protected void SortBySerialNumber()
        {
            filter.IsSerialNumberAsc = filter.IsSerialNumberAsc == null ? true : filter.IsSerialNumberAsc == null ? null : !filter.IsSerialNumberAsc;
            filter.IsAddressAsc = null;
            filter.IsModelAsc = null;
            ApplyFilters();
        }
        protected abstract void ApplyFilters();
        protected abstract bool IsAdmin();
    }
}
