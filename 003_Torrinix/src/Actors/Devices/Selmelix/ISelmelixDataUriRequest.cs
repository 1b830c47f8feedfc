/*
 * Request for a data location by type and permissions.
 */
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix;

[GenerateInterface]
public partial interface ISelmelixDataUriRequest : IGraphSerializable
{
    SelmelixDataType DataType { get; }
    /// <summary>
    /// Permission values are bit flags that combine, e.g. Read|Update = 1|4 = 5; All is -1, which
    /// sets every bit.
    /// </summary>
    SelmelixStoragePermissions Permissions { get; }
}
