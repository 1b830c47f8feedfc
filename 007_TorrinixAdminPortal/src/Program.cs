using AuroraApps.BlazorSpinner;
using Blazored.TextEditor;
using BlazorApplicationInsights;
using AutoMapper;
using Torrinix.AdminPortal;
using Torrinix.AdminPortal.Extensions;
using Torrinix.AdminPortal.Services.Consumers;
using Torrinix.AdminPortal.Services.Customers;
using Torrinix.AdminPortal.Services.Impersonation;
using Torrinix.AdminPortal.Services.Main2.Communication;
using Torrinix.AdminPortal.Services.Main2.Customers;
using Torrinix.AdminPortal.Services.Outlets;
using Torrinix.AdminPortal.Services.Outlets.WoltIntegration;
using Torrinix.AdminPortal.Services.Outlets.Zones;
using Torrinix.AdminPortal.Services.Products;
using Torrinix.AdminPortal.Services.Marketing;
using Torrinix.AdminPortal.Services.Requests;
using Torrinix.AdminPortal.Services.Requests.Documents;
using Torrinix.AdminPortal.Services.Suppliers;
using Torrinix.AdminPortal.Services.UserContext;
using Torrinix.AdminPortal.Utils;
using Torrinix.AdminPortal.Utils.Theme;
using Torrinix.Common.Extensions.AuthExtenstions;
using Torrinix.Common.Extensions.ServicesCollection;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Logging;
using MudBlazor.Services;
using AuroraApps.BlazorSpinner.Extensions;
using Torrinix.AdminPortal.Services.Common.CurrencyConverter;
using Torrinix.AdminPortal.Services.ConfigParameters;
using Torrinix.AdminPortal.Services.Delivery;
using Torrinix.AdminPortal.Services.Main2.Shifts;
using Torrinix.AdminPortal.Services.Outlets.OutletDetails;
using Torrinix.AdminPortal.Services.Outlets.Payment;
using Torrinix.AdminPortal.Services.Outlets.Shifts;
using Torrinix.AdminPortal.Services.Promotions;
using Torrinix.AdminPortal.Services.Promotions.Memberships;
using Torrinix.AdminPortal.Services.Promotions.Offers;
using Torrinix.AdminPortal.Services.Promotions.Points;
using Torrinix.AdminPortal.Services.Promotions.PromotionRules;
using Torrinix.AdminPortal.Services.Promotions.Vouchers;
using Torrinix.AdminPortal.Services.Users;
using GoogleMapsComponents;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using Torrinix.AdminPortal.Services.Main2.Authentication;
using Torrinix.AdminPortal.Services.UserContext.Managers;
using Torrinix.AdminPortal.Services.UserContext.Providers;
using MudBlazor;
using MudBlazor.ThemeManager;
using Microsoft.Extensions.Options;

namespace Torrinix.AdminPortal;

public class Program
{
    public static async Task Main(string[] args)
    {
        // CreateDefault wires up configuration from the app's static settings files and the host
        // environment whose BaseAddress is used below.
        var builder = WebAssemblyHostBuilder.CreateDefault(args);
        var serviceCollection = builder.Services;

        // Snackbars sit bottom left and stay about 4000 ms in all: 500 ms to appear, 3000 ms
        // visible, 500 ms to fade. Identical messages are not merged, and newer ones queue below
        // older ones.
        serviceCollection.AddMudServices(config =>
        {
            config.SnackbarConfiguration.PositionClass = Defaults.Classes.Position.BottomLeft;

            config.SnackbarConfiguration.PreventDuplicates = false;
            config.SnackbarConfiguration.NewestOnTop = false;
            config.SnackbarConfiguration.ShowCloseIcon = true;
            config.SnackbarConfiguration.VisibleStateDuration = 3000;
            config.SnackbarConfiguration.HideTransitionDuration = 500;
            config.SnackbarConfiguration.ShowTransitionDuration = 500;
            config.SnackbarConfiguration.SnackbarVariant = Variant.Filled;
        });

        builder.Services.AddBlazorApplicationInsights(config =>
        {
            // This is read when the options are built, from the configuration that CreateDefault
            // loads. If the Telemetry section or its ConnectionString key is absent, the value
            // passed on is null.
            var telemetryResource = builder.Configuration.GetSection("Telemetry").GetValue<string>("ConnectionString");
            config.ConnectionString = telemetryResource;
        });


        serviceCollection.AddAuthorizationCore();

        // This replaces the framework's default provider, so every AuthorizeView and cascading
        // authentication state resolves this type. In WebAssembly a scoped service lives as long
        // as the app, so one instance holds the state.
        serviceCollection.AddScoped<AuthenticationStateProvider, CustomAuthStateProvider>();

        // Delegating handlers are resolved fresh for each HTTP handler pipeline the client factory
        // builds, so this has to stay transient and must not hold state between requests.
        serviceCollection.AddTransient<AuthenticationDelegationHandler>();

        // Custom Authorization Service

        serviceCollection
            .AddTransient<AuthHelper>();

        // Torrinix Http Client

        serviceCollection
            .AddHttpClientService(builder.HostEnvironment.BaseAddress);

        // Customer Service

        serviceCollection
            .AddTransient<ICustomerDocumentsService, CustomerDocumentsService>();

        serviceCollection
            .AddTransient<ICustomersService, CustomersService>();

        // Customers Service
        serviceCollection
            .AddTransient<ICustomerService, CustomerService>()
            .AddTransient<ICustomerSurveysService, CustomerSurveysService>()
            .AddTransient<IExcellConsumersService, ExcellConsumersService>()
            .AddTransient<ICustomerSourceService, CustomerSourceService>();

        // Membership Service
        serviceCollection
            .AddTransient<IMembershipService, MembershipService>();

        // Promotions Services

        serviceCollection
            .AddTransient<IPromotionService, PromotionService>()
            .AddTransient<IPromotionRuleService, PromotionRuleService>();

        // Voucher Services
        serviceCollection.AddTransient<IVoucherTransactionService, VoucherTransactionService>();

        // Supplier Services
        serviceCollection
            .AddTransient<ISupplierService, SupplierService>()
            .AddTransient<ISuppliersProductHttpService, SuppliersProductHttpService>();

        serviceCollection.AddTransient<IAdsService, AdsService>();

        // User Services

        serviceCollection.AddTransient<IUserService, UserService>();

        // Offer Services

        serviceCollection.AddTransient<IOfferService, OfferService>();

        // Points Services

        serviceCollection.AddTransient<IPromoPointsService, PromoPointsService>();
        // Customer Impersonation Service

        serviceCollection.AddTransient<ICustomerImpersonationService, CustomerImpersonationService>();

        // Outlets Service
        serviceCollection
            .AddTransient<IOutletDetailsService, OutletDetailsService>()
            .AddTransient<IWoltIntegrationService, WoltIntegrationService>();

        serviceCollection
            .AddTransient<IOutletShiftsService, OutletShiftsService>();

        serviceCollection
            .AddTransient<IOutletPaymentService, OutletPaymentService>()
            .AddTransient<IOutletShiftService, OutletShiftService>()
            .AddTransient<IOutletShiftPaymentHttpService, OutletShiftPaymentHttpService>()
            .AddTransient<IOutletZoneService, OutletZoneService>();

        serviceCollection
            .AddTransient<IMasterShiftService, MasterShiftService>();

        // Management Services
        serviceCollection
            .AddTransient<IDeliveryMethodsService, DeliveryMethodsService>();

        // Scoped so every component talks to the same dialog service instance, while the currency
        // converter is created anew per injection.
        serviceCollection
            .AddScoped<ModalDialogService>()
            .AddTransient<ICurrencyConverterService, CurrencyConverterService>();

        // Request Services
        serviceCollection.AddTransient<IRequestService, RequestService>();
        serviceCollection.AddTransient<IDocumentReaderService, DocumentReaderService>();

        // Config parameter Service
        serviceCollection.AddTransient<IConfigParameterService, ConfigParameterService>();

        // Delivery Service
        serviceCollection.AddTransient<IDeliveryService, DeliveryService>();

        // Communications
        serviceCollection.AddTransient<ICommunicationServices, CommunicationServices>();

        // Products
        serviceCollection.AddTransient<IProductsService, ProductsService>();


        // Guards
        serviceCollection
            .AddTransient<IOfferActivatedGuard, OfferActivatedGuard>()
            .AddTransient<IPointActivatedGuard, PointActivatedGuard>()
            .AddTransient<IMembershipActivatedGuard, MembershipActivatedGuard>()
            .AddTransient<IVoucherActivatedGuard, VoucherActivatedGuard>();

        // The download helper is registered with a per-injection lifetime here rather than its
        // default one.
        serviceCollection.AddBlazorDownloadFile(ServiceLifetime.Transient);

        serviceCollection.AddTransient<OutletImageService>();

        // These scoped registrations share one instance across all components for the lifetime of
        // the browser tab. State kept in them survives page navigation but not a reload.
        serviceCollection.AddScoped<UserContextService>();

        serviceCollection.AddScoped<ShiftProvider>();

        serviceCollection.AddScoped<OutletProvider>();

        serviceCollection.AddScoped<ShiftManager>();

        serviceCollection.AddScoped<MessageBoard>();

        // Transient, so each consumer gets its own instance, unlike the scoped providers and
        // manager above.
        serviceCollection.AddTransient<IShiftsProviderService, ShiftsProviderService>();

        // Scoped so that theme changes made in one component are seen by every other component
        // that injects it.
        serviceCollection.AddScoped<ThemeManager>();

        // All registrations must come before Build. The container is fixed once built, and
        // RunAsync does not return while the app is running.
        await builder.Build().RunAsync();
    }
}
