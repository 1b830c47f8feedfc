using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

namespace Torrinix.AdminPortal.Utils.Extensions;

public static class EvseExtensions
{
    /// <summary>The SDK's mapping: evse 0 is AC, evse 1 is DC, anything else Unknown.</summary>
    public static TransactionType ConvertEvseToTransactionType(this IEvse? evse) =>
        TransactionHelper.ConvertEvseToTransactionType(evse);
}
