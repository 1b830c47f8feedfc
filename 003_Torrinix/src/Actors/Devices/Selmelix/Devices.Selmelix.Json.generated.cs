using System.Xml.Serialization;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix;
using Torrinix.Configuration;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Caching.Memory;
namespace Torrinix.Actors.Devices.Selmelix
{
}
