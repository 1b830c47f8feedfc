using Torrinix.Actors.HesApplications.Requests;
using Torrinix.Messaging;
using System.Text.Json;
using System.Collections.Immutable;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using Torrinix.Xml;
using Torrinix.Xml.Serialization;

namespace Torrinix.Actors.HesApplications.Requests;

[JsonGenerateSerializer]
public static partial class AddHesApplicationVersionRequestJsonSerializer;

[XmlGenerateSerializer]
public static partial class AddHesApplicationVersionRequestXmlSerializer;
