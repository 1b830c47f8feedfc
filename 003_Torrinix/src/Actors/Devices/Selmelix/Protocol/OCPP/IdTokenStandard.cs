/*
 * Kinds of id token for IIdTokenType; implicit values start at 0 in declaration order.
 */
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

[JsonStringEnum]
public enum IdTokenStandard
{
    Central,
    eMAID,
    ISO14443,
    KeyCode,
    Local,
    NoAuthorization,
    ISO15693
}
