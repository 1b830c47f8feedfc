/*
 * Converts device, company, tariff, optimizer and application configuration objects into flat
 * lists of SetVariableData entries, one per written property, all attached to a Component built
 * from a fixed label (or the application definition's type) plus the configuration's Id. Each
 * ToConfigurationVariablesAsync overload builds that component and, in all but the support-company
 * overload, first lets SetBaseConfigurationVariables or SetBaseApplicationConfigurationVariables
 * add the shared install and removal flags. It then appends its own properties, mostly skipping
 * unset nullables and null or empty strings. Variable names come from GetVariableName, and values
 * are strings made by ToString, by GetJsonString for graph-serializable objects, or by
 * JsonSerializer in MapToConfigurationJsonVariables. No overload does asynchronous work; each
 * returns an already completed task.
 */
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Actors.Companies.Support;
using Torrinix.Actors.Devices.AutomaticTransferSwitches;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Devices.EnergyStorageSystem;
using Torrinix.Actors.Devices.HomeEnergyMonitor;
using Torrinix.Actors.Devices.SolarPanels;
using Torrinix.Actors.Devices.UninterruptiblePowerSupplies;
using Torrinix.Actors.Devices.ElectricVehicles;
using Torrinix.Graph;
using Microsoft.IdentityModel.Tokens;
using Torrinix.Actors.Devices.Home;
using Torrinix.Actors.Devices.Transformer;

namespace Torrinix.Actors.Configuration;

/// <summary>
/// Stateless extension methods: each call allocates its own list and component, so calls share
/// nothing and can run in any order.
/// </summary>
public static class ConfigurationExtensions
{
    /// <summary>
    /// Resolves the variable name for one property so that every overload names its entries the
    /// same way: a ConfigurablePropertyAttribute name wins, then a JsonPropertyNameAttribute name,
    /// then the CLR property name. Callers pass GetProperty results for string literals, so a
    /// literal matching no public property gives null here and the entry is written with an empty
    /// name rather than throwing.
    /// </summary>
    public static string GetVariableName(PropertyInfo propertyInfo)
    {
        if (propertyInfo == null) return string.Empty;
        // The inherit flag is true, so an attribute declared on an overridden base property also
        // counts. For example, a property RatedKwh carrying only [JsonPropertyName("ratedKwh")]
        // resolves to "ratedKwh", while one that also carries a ConfigurablePropertyAttribute
        // takes that attribute's Name instead.
        if (propertyInfo.GetCustomAttributes(typeof(ConfigurablePropertyAttribute), true).FirstOrDefault() is ConfigurablePropertyAttribute
            configurablePropertyAttribute)
            return configurablePropertyAttribute.Name;
        if (propertyInfo.GetCustomAttributes(typeof(JsonPropertyNameAttribute), true).FirstOrDefault() is JsonPropertyNameAttribute
            jsonPropertyNameAttribute)
            return jsonPropertyNameAttribute.Name;
        // No attribute found, so the name is the property name exactly as declared, casing
        // included.
        return propertyInfo.Name;
    }
    /// <summary>
    /// Packs a whole object into a single variable whose value is its System.Text.Json text with
    /// default options, serialized as the static type T. The name is not looked up through
    /// GetVariableName; it is the given string with its first letter lowered, so "Dependencies"
    /// becomes "dependencies" whatever attributes the property carries. The returned list always
    /// holds exactly one entry.
    /// </summary>
    public static List<SetVariableData> MapToConfigurationJsonVariables<T>(T data, Component component, string variableName)
    {
        var setVariableData = new List<SetVariableData>(0);

        // Serialize the object into a JSON string.
        var jsonString = JsonSerializer.Serialize<T>(data);

        // Create a single configuration variable for the entire JSON string.
        var configurationVariable = CreateConfigurationVariable(
            component,
            variableName.ToFirstCharInLowerCase(),
            jsonString,
            VariableAttribute.Actual);

        setVariableData.Add(configurationVariable);

        return setVariableData;
    }
    /// <summary>
    /// The automatic transfer switch writes only the shared base flags, so its list holds
    /// IsInstalled and, when set, IsRemoved.
    /// </summary>
    public static async Task<List<SetVariableData>> ToConfigurationVariablesAsync(this AutomaticTransferSwitchConfiguration configuration)
    {
        var setVariableData = new List<SetVariableData>(0);

        // The first argument is a fixed label for this configuration type and the third is the Id
        // as a string; every entry in the returned list shares this one component.
        var component = new Component("AutomaticTransferSwitchConfiguration", null, configuration.Id.ToString());

        SetBaseConfigurationVariables(configuration, component, setVariableData);

        // Task.FromResult wraps a list that is already complete, so awaiting this method never
        // yields.
        return await Task.FromResult(setVariableData);
    }
    /// <summary>
    /// Support companies do not use the shared base flags. Each string field is written only when
    /// non-null; unlike the device overloads, an empty string is still written. The Id entry
    /// depends on whether any of those fields were written, and IsDefault is always last.
    /// </summary>
    public static async Task<List<SetVariableData>> ToConfigurationVariablesAsync(this SupportCompanyConfiguration configuration)
    {
        var setVariableData = new List<SetVariableData>(0);

        var component = new Component("SupportCompanyConfiguration", null, configuration.Id.ToString());

        // A null check only, so Name = "" still produces an entry with an empty value.
        if (configuration.Name != null)
        {
            var nameConfiguration = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty(@"Name")),
                configuration.Name,
                VariableAttribute.Actual);

            setVariableData.Add(nameConfiguration);
        }

        if (configuration.ContactNumber != null)
        {
            var contactNumberConfiguration = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty(@"ContactNumber")),
                configuration.ContactNumber,
                VariableAttribute.Actual);

            setVariableData.Add(contactNumberConfiguration);
        }

        if (configuration.Email != null)
        {
            var emailConfiguration = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty(@"Email")),
                configuration.Email,
                VariableAttribute.Actual);

            setVariableData.Add(emailConfiguration);
        }

        if (configuration.Website != null)
        {
            var websiteConfiguration = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty(@"Website")),
                configuration.Website,
                VariableAttribute.Actual);

            setVariableData.Add(websiteConfiguration);
        }

        if (configuration.Uri != null)
        {
            var uriConfiguration = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty(@"Uri")),
                configuration.Uri,
                VariableAttribute.Actual);

            setVariableData.Add(uriConfiguration);
        }

        if (configuration.Department != null)
        {
            var departmentConfiguration = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty(@"Department")),
                configuration.Department,
                VariableAttribute.Actual);

            setVariableData.Add(departmentConfiguration);
        }

        // The Id is added only after at least one of the six string fields has been written. If
        // all six are null the list ends up with just the IsDefault entry and carries no Id
        // variable.
        if (setVariableData.Any())
        {
            var idConfiguration = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty(@"Id")),
                configuration.Id.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(idConfiguration);
        }

        // A null IsDefault becomes false through GetValueOrDefault, so the value is always "True"
        // or "False" and this entry is always present.
        var isDefaultConfiguration = CreateConfigurationVariable(
            component,
            GetVariableName(configuration.GetType().GetProperty(@"IsDefault")),
            configuration.IsDefault.GetValueOrDefault().ToString(),
            VariableAttribute.Actual);

        setVariableData.Add(isDefaultConfiguration);

        return await Task.FromResult(setVariableData);
    }
    /// <summary>
    /// After the base flags, each optional property is written only when it has a value: nullable
    /// numbers need HasValue and strings must be non-empty.
    /// </summary>
    public static async Task<List<SetVariableData>> ToConfigurationVariablesAsync(this EnergyStorageSystemConfiguration configuration)
    {
        var setVariableData = new List<SetVariableData>(0);

        var component = new Component("EnergyStorageSystemConfiguration", null, configuration.Id.ToString());

        SetBaseConfigurationVariables(configuration, component, setVariableData);

        if (configuration.RatedKwh.HasValue)
        {
            // The number is formatted with ToString() and no culture argument, unlike Azimuth and
            // Tilt in the solar panel overload, which pass InvariantCulture.
            var setDataVariable = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty(@"RatedKwh")),
                configuration.RatedKwh.Value.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(setDataVariable);
        }

        // IsNullOrEmpty means an empty serial number is treated the same as a missing one and
        // produces no entry.
        if (!string.IsNullOrEmpty(configuration.SerialNumber))
        {
            var setDataVariable = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty(@"SerialNumber")),
                configuration.SerialNumber.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(setDataVariable);
        }

        if (!string.IsNullOrEmpty(configuration.Brand))
        {
            var setDataVariable = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty(@"Brand")),
                configuration.Brand.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(setDataVariable);
        }

        if (!string.IsNullOrEmpty(configuration.Model))
        {
            var setDataVariable = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty(@"Model")),
                configuration.Model.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(setDataVariable);
        }

        if (configuration.PowerReserveSoC.HasValue)
        {
            var setDataVariable = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty(@"PowerReserveSoC")),
                configuration.PowerReserveSoC.Value.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(setDataVariable);
        }

        return await Task.FromResult(setVariableData);
    }
    /// <summary>
    /// After the base flags, writes connection, connector-type, time-zone, site climate and
    /// location values when present, and finally the charging profiles as JSON text.
    /// </summary>
    public static async Task<List<SetVariableData>> ToConfigurationVariablesAsync(this SelmelixDeviceConfiguration configuration)
    {
        var setVariableData = new List<SetVariableData>(0);

        var component = new Component("SelmelixDeviceConfiguration", null, configuration.Id.ToString());

        SetBaseConfigurationVariables(configuration, component, setVariableData);

        if (!string.IsNullOrEmpty(configuration.ConnectionConfig))
        {
            var setDataVariable = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty(@"ConnectionConfig")),
                configuration.ConnectionConfig.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(setDataVariable);
        }

        // The nullable is unwrapped with Value before ToString, so the entry holds the underlying
        // value's text rather than the Nullable wrapper's.
        if (configuration.EvAcType.HasValue)
        {
            var setDataVariable = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty(@"EvAcType")),
                configuration.EvAcType.Value.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(setDataVariable);
        }

        if (configuration.EvDcType.HasValue)
        {
            var setDataVariable = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty(@"EvDcType")),
                configuration.EvDcType.Value.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(setDataVariable);
        }

        if (!string.IsNullOrEmpty(configuration.TimeZone))
        {
            var setDataVariable = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty(@"TimeZone")),
                configuration.TimeZone.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(setDataVariable);
        }

        if (configuration.AnnualAverageAtmosphericPressure.HasValue)
        {
            var setDataVariable = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty(@"AnnualAverageAtmosphericPressure")),
                configuration.AnnualAverageAtmosphericPressure.Value.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(setDataVariable);
        }

        if (configuration.AnnualAverageTemperature.HasValue)
        {
            var setDataVariable = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty(@"AnnualAverageTemperature")),
                configuration.AnnualAverageTemperature.Value.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(setDataVariable);
        }

        if (configuration.Elevation.HasValue)
        {
            var setDataVariable = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty(@"Elevation")),
                configuration.Elevation.Value.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(setDataVariable);
        }

        // Latitude and longitude are formatted by plain ToString() with no culture argument.
        if (configuration.Latitude.HasValue)
        {
            var setDataVariable = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty(@"Latitude")),
                configuration.Latitude.Value.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(setDataVariable);
        }

        if (configuration.Longitude.HasValue)
        {
            var setDataVariable = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty(@"Longitude")),
                configuration.Longitude.Value.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(setDataVariable);
        }

        // Charging profiles are not flattened into separate variables; GetJsonString turns them
        // into one JSON text value. Which overload runs, single object or array, is decided at
        // compile time by the property's declared type.
        if (configuration.ChargingProfiles != null)
        {
            var chargingProfiles = GetJsonString(configuration.ChargingProfiles);
            var setDataVariable = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty(@"ChargingProfiles")),
                chargingProfiles,
                VariableAttribute.Actual);

            setVariableData.Add(setDataVariable);
        }

        return await Task.FromResult(setVariableData);
    }
    /// <summary>
    /// Home energy monitors add nothing beyond the shared IsInstalled and IsRemoved flags.
    /// </summary>
    public static async Task<List<SetVariableData>> ToConfigurationVariablesAsync(this HomeEnergyMonitorConfiguration configuration)
    {
        var setVariableData = new List<SetVariableData>(0);

        var component = new Component("HomeEnergyMonitorConfiguration", null, configuration.Id.ToString());

        SetBaseConfigurationVariables(configuration, component, setVariableData);

        return await Task.FromResult(setVariableData);
    }
    /// <summary>
    /// Each AC installation flag is written only when it has a value, so a null flag is omitted
    /// rather than sent as "False".
    /// </summary>
    public static async Task<List<SetVariableData>> ToConfigurationVariablesAsync(this TransformerConfiguration configuration)
    {
        var setVariableData = new List<SetVariableData>(0);

        var component = new Component("TransformerConfiguration", null, configuration.Id.ToString());

        SetBaseConfigurationVariables(configuration, component, setVariableData);

        if (configuration.IsAC1Installed.HasValue)
        {
            var setDataVariable = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty(@"IsAC1Installed")),
                configuration.IsAC1Installed.Value.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(setDataVariable);
        }

        if (configuration.IsAC2Installed.HasValue)
        {
            var setDataVariable = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty(@"IsAC2Installed")),
                configuration.IsAC2Installed.Value.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(setDataVariable);
        }

        return await Task.FromResult(setVariableData);
    }
    /// <summary>
    /// The UPS type is the only type-specific value, and it is skipped when null or empty.
    /// </summary>
    public static async Task<List<SetVariableData>> ToConfigurationVariablesAsync(this UninterruptiblePowerSupplyConfiguration configuration)
    {
        var setVariableData = new List<SetVariableData>(0);

        var component = new Component("UninterruptiblePowerSupplyConfiguration", null, configuration.Id.ToString());

        SetBaseConfigurationVariables(configuration, component, setVariableData);

        if (!string.IsNullOrEmpty(configuration.UpsType))
        {
            var upsType = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty(@"UpsType")),
                configuration.UpsType.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(upsType);
        }

        return await Task.FromResult(setVariableData);
    }
    /// <summary>
    /// Besides the base flags, TariffName and Utility are always written. The tariff structure
    /// comes from the separately supplied tariffPayload string, not from the configuration object,
    /// and MeterId is written only when non-empty.
    /// </summary>
    public static async Task<List<SetVariableData>> ToConfigurationVariablesAsync(this TariffConfiguration configuration, string tariffPayload)
    {
        var setVariableData = new List<SetVariableData>(0);

        var component = new Component("TariffConfiguration", null, configuration.Id.ToString());

        SetBaseConfigurationVariables(configuration, component, setVariableData);

        // Added unconditionally with whatever TariffName holds, null included.
        var tariffName = CreateConfigurationVariable(
            component,
            GetVariableName(configuration.GetType().GetProperty("TariffName")),
            configuration.TariffName,
            VariableAttribute.Actual);

        setVariableData.Add(tariffName);

        var utility = CreateConfigurationVariable(
            component,
            GetVariableName(configuration.GetType().GetProperty("Utility")),
            configuration.Utility,
            VariableAttribute.Actual);

        setVariableData.Add(utility);

        // The TariffStructure property is looked up only to get a variable name; the value is the
        // caller's payload. When the payload is null or empty, no structure entry is written at
        // all.
        if (!string.IsNullOrEmpty(tariffPayload))
        {
            var tariffStructure = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty("TariffStructure")),
                tariffPayload.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(tariffStructure);
        }

        if (!string.IsNullOrEmpty(configuration.MeterId))
        {
            var meterId = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty("MeterId")),
                configuration.MeterId,
                VariableAttribute.Actual);

            setVariableData.Add(meterId);
        }

        return await Task.FromResult(setVariableData);
    }
    /// <summary>
    /// After the base flags, each optimizer setting is written only when its nullable has a value,
    /// so the list holds just the settings that were explicitly set.
    /// </summary>
    public static async Task<List<SetVariableData>> ToConfigurationVariablesAsync(this OptimizerApplicationConfiguration configuration)
    {
        var setVariableData = new List<SetVariableData>(0);

        var component = new Component("OptimizerApplicationConfiguration", null, configuration.Id.ToString());

        SetBaseConfigurationVariables(configuration, component, setVariableData);

        // A bool? with a value produces "True" or "False" via bool.ToString.
        if (configuration.ExportingEnabled.HasValue)
        {
            var exportingEnabled = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty("ExportingEnabled")),
                configuration.ExportingEnabled.Value.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(exportingEnabled);
        }

        if (configuration.ChargingPriority.HasValue)
        {
            var chargingPriority = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty("ChargingPriority")),
                configuration.ChargingPriority.Value.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(chargingPriority);
        }

        if (configuration.DischargingPriority.HasValue)
        {
            var dischargingPriority = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty("DischargingPriority")),
                configuration.DischargingPriority.Value.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(dischargingPriority);
        }

        if (configuration.HomeLoadForecastEnabled.HasValue)
        {
            var homeLoadForecastEnabled = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty("HomeLoadForecastEnabled")),
                configuration.HomeLoadForecastEnabled.Value.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(homeLoadForecastEnabled);
        }

        if (configuration.EvAvailabilityForecastEnabled.HasValue)
        {
            var evAvailabilityForecastEnabled = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty("EvAvailabilityForecastEnabled")),
                configuration.EvAvailabilityForecastEnabled.Value.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(evAvailabilityForecastEnabled);
        }

        if (configuration.EvDcMinSoC.HasValue)
        {
            // Both the value and the variable name come from EvDcMinSoC.
            var evAvailabilityForecastEnabled = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty("EvDcMinSoC")),
                configuration.EvDcMinSoC.Value.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(evAvailabilityForecastEnabled);
        }

        if (configuration.DesiredEvDcSoC.HasValue)
        {
            var desiredEvDcSoC = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty("DesiredEvDcSoC")),
                configuration.DesiredEvDcSoC.Value.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(desiredEvDcSoC);
        }

        // The departure time is written with its type's default ToString() format.
        if (configuration.DesiredEvDcDepartureTime.HasValue)
        {
            var desiredEvDcDepartureTime = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty("DesiredEvDcDepartureTime")),
                configuration.DesiredEvDcDepartureTime.Value.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(desiredEvDcDepartureTime);
        }

        return await Task.FromResult(setVariableData);
    }
    /// <summary>
    /// The component name is the definition's type, so every application of one type shares a
    /// component name and is told apart only by the Id. Without a definition the name is
    /// "ApplicationConfiguration".
    /// </summary>
    public static async Task<List<SetVariableData>> ToConfigurationVariablesAsync(this IApplicationConfiguration configuration)
    {
        var setVariableData = new List<SetVariableData>(0);

        // When Definition is null the null-conditional short-circuits and the fixed fallback label
        // from the summary is used. Otherwise the name is Definition.Type's ToString text.
        var component = new Component(configuration.Definition?.Type.ToString() ?? "ApplicationConfiguration", null, configuration.Id.ToString());

        // Application configurations use their own base method, which adds Definition and
        // Dependencies as JSON after the install flags.
        SetBaseApplicationConfigurationVariables(configuration, component, setVariableData);

        return await Task.FromResult(setVariableData);
    }
    /// <summary>
    /// After the base flags, Make and Model are always written, while EvDcMinSoc, Year,
    /// TransactionProfile and BatteryKwh are written only when set.
    /// </summary>
    public static async Task<List<SetVariableData>> ToConfigurationVariablesAsync(this ElectricVehicleConfiguration configuration)
    {
        var setVariableData = new List<SetVariableData>(0);

        var component = new Component("ElectricVehicleConfiguration", null, configuration.Id.ToString());

        SetBaseConfigurationVariables(configuration, component, setVariableData);

        if (configuration.EvDcMinSoc.HasValue)
        {
            var evDcMinSoc = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty("EvDcMinSoc")),
                configuration.EvDcMinSoc.Value.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(evDcMinSoc);
        }

        // Make and Model go through ToString with no null check, so if either is a null reference
        // this overload throws instead of skipping the entry.
        var make = CreateConfigurationVariable(
            component,
            GetVariableName(configuration.GetType().GetProperty("Make")),
            configuration.Make.ToString(),
            VariableAttribute.Actual);

        setVariableData.Add(make);

        var model = CreateConfigurationVariable(
            component,
            GetVariableName(configuration.GetType().GetProperty("Model")),
            configuration.Model.ToString(),
            VariableAttribute.Actual);

        setVariableData.Add(model);

        if (configuration.Year.HasValue)
        {
            var year = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty("Year")),
                configuration.Year.Value.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(year);
        }

        // An empty transaction profile is skipped the same way as a null one.
        if (!string.IsNullOrEmpty(configuration.TransactionProfile))
        {
            var transactionProfile = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty("TransactionProfile")),
                configuration.TransactionProfile.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(transactionProfile);
        }

        if (configuration.BatteryKwh.HasValue)
        {
            var batteryKwh = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty("BatteryKwh")),
                configuration.BatteryKwh.Value.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(batteryKwh);
        }

        if (configuration.EvDcMinSoc.HasValue)
        {
            var evDcMinSoc = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty("EvDcMinSoc")),
                configuration.EvDcMinSoc.Value.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(evDcMinSoc);
        }

        return await Task.FromResult(setVariableData);
    }
    /// <summary>
    /// The voltage and the four breaker and busbar ratings are always written via ToString; only
    /// SimulatedLoadProfile is optional and is skipped when empty.
    /// </summary>
    public static async Task<List<SetVariableData>> ToConfigurationVariablesAsync(this HomeConfiguration configuration)
    {
        var setVariableData = new List<SetVariableData>();

        var component = new Component("HomeConfiguration", null, configuration.Id.ToString());

        SetBaseConfigurationVariables(configuration, component, setVariableData);

        var householdVoltage = CreateConfigurationVariable(
            component,
            GetVariableName(configuration.GetType().GetProperty("HouseholdVoltage")),
            configuration.HouseholdVoltage.ToString(),
            VariableAttribute.Actual);

        setVariableData.Add(householdVoltage);

        var mainBreakerAmps = CreateConfigurationVariable(
            component,
            GetVariableName(configuration.GetType().GetProperty("MainBreakerAmps")),
            configuration.MainBreakerAmps.ToString(),
            VariableAttribute.Actual);

        setVariableData.Add(mainBreakerAmps);

        var mainPanelBusbarRatingAmps = CreateConfigurationVariable(
            component,
            GetVariableName(configuration.GetType().GetProperty("MainPanelBusbarRatingAmps")),
            configuration.MainPanelBusbarRatingAmps.ToString(),
            VariableAttribute.Actual);

        setVariableData.Add(mainPanelBusbarRatingAmps);

        var subPanelBusbarRatingAmps = CreateConfigurationVariable(
            component,
            GetVariableName(configuration.GetType().GetProperty("SubPanelBusbarRatingAmps")),
            configuration.SubPanelBusbarRatingAmps.ToString(),
            VariableAttribute.Actual);

        setVariableData.Add(subPanelBusbarRatingAmps);

        var subPanelMainBreakerRatingAmps = CreateConfigurationVariable(
            component,
            GetVariableName(configuration.GetType().GetProperty("SubPanelMainBreakerRatingAmps")),
            configuration.SubPanelMainBreakerRatingAmps.ToString(),
            VariableAttribute.Actual);

        setVariableData.Add(subPanelMainBreakerRatingAmps);

        if(!string.IsNullOrEmpty(configuration.SimulatedLoadProfile))
        {
            var simulatedLoadProfile = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty("SimulatedLoadProfile")),
                configuration.SimulatedLoadProfile,
                VariableAttribute.Actual);

            setVariableData.Add(simulatedLoadProfile);
        }

        return await Task.FromResult(setVariableData);
    }
    /// <summary>
    /// Writes the array geometry, module counts and DER values. A height, when present, adds two
    /// entries: the height itself and a wind adjustment factor computed from it.
    /// </summary>
    public static async Task<List<SetVariableData>> ToConfigurationVariablesAsync(this SolarPanelConfiguration configuration)
    {
        var setVariableData = new List<SetVariableData>();

        var component = new Component("SolarPanelConfiguration", null, configuration.Id.ToString());

        SetBaseConfigurationVariables(configuration, component, setVariableData);

        if (configuration.PvArrayHeight.HasValue)
        {
            var pvArrayHeight = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty("PvArrayHeight")),
                configuration.PvArrayHeight.Value.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(pvArrayHeight);

            // This factor is not a stored setting; it is computed from the height by
            // SolarPanelHelper and written under the name resolved for WindAdjustFactor. Without a
            // height, neither entry appears.
            var windAdjustFactor = SolarPanelHelper.GetWindAdjustFactor(configuration.PvArrayHeight.Value);
            var windAdjustFactorVariable = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty("WindAdjustFactor")),
                windAdjustFactor.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(windAdjustFactorVariable);
        }

        var attachedPvs = CreateConfigurationVariable(
            component,
            GetVariableName(configuration.GetType().GetProperty("AttachedPvs")),
            configuration.AttachedPvs.ToString(),
            VariableAttribute.Actual);

        setVariableData.Add(attachedPvs);

        // InvariantCulture keeps the decimal point fixed, so a value of 12.5 is written as "12.5"
        // even where the current culture uses a comma. Tilt below is formatted the same way.
        var azimuth = CreateConfigurationVariable(
            component,
            GetVariableName(configuration.GetType().GetProperty("Azimuth")),
            configuration.Azimuth.ToString(System.Globalization.CultureInfo.InvariantCulture),
            VariableAttribute.Actual);

        setVariableData.Add(azimuth);

        if (!string.IsNullOrEmpty(configuration.Brand))
        {
            var brand = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty("Brand")),
                configuration.Brand.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(brand);
        }

        if (!string.IsNullOrEmpty(configuration.Model))
        {
            var model = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty("Model")),
                configuration.Model.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(model);
        }

        if (!string.IsNullOrEmpty(configuration.MountingStandoff))
        {
            var mountingStandoff = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty("MountingStandoff")),
                configuration.MountingStandoff.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(mountingStandoff);
        }

        // The parallel and series counts are always written, even when they are zero.
        var numberInParallel = CreateConfigurationVariable(
            component,
            GetVariableName(configuration.GetType().GetProperty("NumberInParallel")),
            configuration.NumberInParallel.ToString(),
            VariableAttribute.Actual);

        setVariableData.Add(numberInParallel);

        var numberInSeries = CreateConfigurationVariable(
            component,
            GetVariableName(configuration.GetType().GetProperty("NumberInSeries")),
            configuration.NumberInSeries.ToString(),
            VariableAttribute.Actual);

        setVariableData.Add(numberInSeries);

        var tilt = CreateConfigurationVariable(
            component,
            GetVariableName(configuration.GetType().GetProperty("Tilt")),
            configuration.Tilt.ToString(System.Globalization.CultureInfo.InvariantCulture),
            VariableAttribute.Actual);

        setVariableData.Add(tilt);

        if (!string.IsNullOrEmpty(configuration.Surface))
        {
            var surface = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty("Surface")),
                configuration.Surface.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(surface);
        }

        // The three DER values are passed through as strings and each is skipped when empty.
        if (!string.IsNullOrEmpty(configuration.DERCapability))
        {
            var derCapability = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty("DERCapability")),
                configuration.DERCapability.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(derCapability);
        }

        if (!string.IsNullOrEmpty(configuration.DERSettings))
        {
            var derSettings = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty("DERSettings")),
                configuration.DERSettings.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(derSettings);
        }

        if (!string.IsNullOrEmpty(configuration.DERDeviceInformation))
        {
            var derDeviceInformation = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty("DERDeviceInformation")),
                configuration.DERDeviceInformation.ToString(),
                VariableAttribute.Actual);

            setVariableData.Add(derDeviceInformation);
        }

        return await Task.FromResult(setVariableData);
    }
    /// <summary>
    /// Lowers only the first character and leaves the rest unchanged: "Dependencies" gives
    /// "dependencies" and "URI" gives "uRI". A string that does not start with an uppercase letter
    /// is returned as it is.
    /// </summary>
    public static string ToFirstCharInLowerCase(this string str)
    {
        // Indexing str[0] assumes a non-empty string: an empty one throws IndexOutOfRangeException
        // and a null one throws NullReferenceException.
        if (!Char.IsUpper(str[0]))
            return str;

        // char.ToLower without a culture argument uses the current culture's casing rules.
        return str.Length == 1
            ? char.ToLower(str[0]).ToString()
            : char.ToLower(str[0]) + str.Substring(1, str.Length - 1);
    }
    /// <summary>
    /// Central factory for every entry in this class. The Variable is built from the name alone,
    /// and every caller here passes VariableAttribute.Actual.
    /// </summary>
    private static SetVariableData CreateConfigurationVariable(Component deviceComponent, string variableName, string variableValue, VariableAttribute variableAttribute)
    {
        var configurationVariable = new SetVariableData(
            variableValue,
            deviceComponent, // The station component.
            new Variable(variableName), // The capability to get/set.
            variableAttribute // The attribute type of the variable to set.
        );

        return configurationVariable;
    }
    /// <summary>
    /// Wraps one graph object in braces, so the object's ToJson must write only property name and
    /// value pairs, not its own start or end object. The result is the UTF-8 bytes decoded to a
    /// string.
    /// </summary>
    private static string GetJsonString(IGraphSerializable body)
    {
        using var stream = new MemoryStream();
        using var writer = new Utf8JsonWriter(stream);

        writer.WriteStartObject();

        body.ToJson(writer);

        writer.WriteEndObject();
        // Utf8JsonWriter buffers its output, so without Flush the MemoryStream could still be
        // empty or hold only part of the text when it is read below.
        writer.Flush();

        return Encoding.UTF8.GetString(stream.ToArray()) ?? string.Empty;
    }
    /// <summary>
    /// Array form: each item gets its own start and end object around its ToJson output, so two
    /// items give [{...},{...}] and an empty sequence gives "[]".
    /// </summary>
    private static string GetJsonString(IEnumerable<IGraphSerializable> body)
    {
        using var stream = new MemoryStream();
        using var writer = new Utf8JsonWriter(stream);

        writer.WriteStartArray();

        foreach (var item in body)
        {
            writer.WriteStartObject();

            item.ToJson(writer);

            writer.WriteEndObject();
        }

        writer.WriteEndArray();
        // Flushed before ToArray for the same reason as the single-object form; the using
        // declarations dispose the writer only after the method returns.
        writer.Flush();

        return Encoding.UTF8.GetString(stream.ToArray()) ?? string.Empty;
    }
    /// <summary>
    /// Base entries for application configurations: IsInstalled always, IsRemoved only when set,
    /// Definition as JSON text, and Dependencies as one JSON variable. These entries come before
    /// anything else in the list.
    /// </summary>
    private static void SetBaseApplicationConfigurationVariables(IApplicationConfiguration configuration, Component component, List<SetVariableData> data)
    {
        var isInstalled = CreateConfigurationVariable(
            component,
            GetVariableName(configuration.GetType().GetProperty("IsInstalled")),
            configuration.IsInstalled.ToString(),
            VariableAttribute.Actual);

        data.Add(isInstalled);

        if (configuration.IsRemoved.HasValue)
        {
            var isRemoved = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty("IsRemoved")),
                configuration.IsRemoved.Value.ToString(),
                VariableAttribute.Actual);

            data.Add(isRemoved);
        }

        if (configuration.Definition != null)
        {
            // The definition is written as one JSON text value through GetJsonString. It is
            // skipped entirely when Definition is null, and in that case the component name also
            // falls back to the fixed label.
            var definition = GetJsonString(configuration.Definition);
            var definitionJson =
                CreateConfigurationVariable(
                    component,
                    GetVariableName(configuration.GetType().GetProperty("Definition")),
                    definition,
                    VariableAttribute.Actual);

            data.Add(definitionJson);
        }

        if (configuration.Dependencies != null)
        {
            // Dependencies go through System.Text.Json rather than the graph writer, and the
            // variable is named "dependencies" by lowering the literal, not by GetVariableName.
            var dependenciesJson =
                MapToConfigurationJsonVariables(configuration.Dependencies, component, $"Dependencies");

            data.AddRange(dependenciesJson);
        }
    }
    /// <summary>
    /// Shared prefix for every device overload that calls it: IsInstalled is always added, so those
    /// lists are never empty, and IsRemoved is added only when it has a value. Because the
    /// overloads call this first, these entries always lead the list.
    /// </summary>
    private static void SetBaseConfigurationVariables(IComponentConfiguration configuration, Component component, List<SetVariableData> data)
    {
        // GetProperty runs on the runtime type, so an attribute on the concrete configuration
        // class can rename these shared variables.
        var isInstalled = CreateConfigurationVariable(
            component,
            GetVariableName(configuration.GetType().GetProperty("IsInstalled")),
            configuration.IsInstalled.ToString(),
            VariableAttribute.Actual);

        data.Add(isInstalled);

        if (configuration.IsRemoved.HasValue)
        {
            var isRemoved = CreateConfigurationVariable(
                component,
                GetVariableName(configuration.GetType().GetProperty("IsRemoved")),
                configuration.IsRemoved.Value.ToString(),
                VariableAttribute.Actual);

            data.Add(isRemoved);
        }
    }
}
