/*
 * Status codes for an EV availability forecast result: XML serialization writes each member as the
 * digit 0 to 3, and every member except Success also carries a camel-case EnumMember name.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "EvAvailabilityForecastResultResponseStatus")]
public enum EvAvailabilityForecastResultResponseStatus
{
    [XmlEnum("0")]
    Success,

    [XmlEnum("1")]
    [EnumMember(Value = "readingsNotFound")]
    ReadingsNotFound,

    [XmlEnum("2")]
    [EnumMember(Value = "insufficientData")]
    InsufficientData,

    [XmlEnum("3")]
    [EnumMember(Value = "internalEngineError")]
    InternalEngineError,

}
