using System.Xml.Serialization;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Xml;
using Torrinix;
using Torrinix.Configuration;
using Torrinix.Types;
using Torrinix.Networking;
using Torrinix.IO;
using Torrinix.Xml.Serialization;
using Torrinix.Types.UnitOfMeasure;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Caching.Memory;
namespace Torrinix.Actors.Devices.Selmelix
{
}
