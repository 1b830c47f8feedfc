using Torrinix.AdminPortal.MonitorStores;
using Torrinix.AdminPortal.Shared;
using Torrinix.AdminPortal.Shared.Components;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;

namespace Torrinix.AdminPortal.Pages;


[Authorize]
[Route("/devices")]
[Layout(typeof(MainLayout))]
public partial class Devices : SelmelixComponent
{

}
