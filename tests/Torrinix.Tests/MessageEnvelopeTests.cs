/*
 * Checks how messages, telemetry and related values are written to and read from JSON and XML.
 * Most messages are built from the reply that Connected() parses out of JSON, so the actor, user,
 * tenant and session ids set once in the static fields flow into later messages and can be checked
 * after a round trip. The XML tests write with XmlStream, parse with ToXmlDocumentAsync and read
 * back through the element readers. The later tests cover record equality, role scopes and the
 * refusal of an unknown type tag.
 */
using System.Text.Json;
using System.Xml.Serialization;
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using Torrinix.Actors.Applications.TorrinixApplications.Responses;
using Torrinix.Actors.Authorization;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.CSIP.Requests;
using Torrinix.Actors.Devices;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Devices.UninterruptiblePowerSupplies;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.Responses;
using Torrinix.Actors.Groups;
using Torrinix.Actors.HesApplications;
using Torrinix.Actors.HesApplications.Requests;
using Torrinix.Actors.Sites;
using Torrinix.Graph.Responses;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using Xunit;

namespace Torrinix.Tests;

public class MessageEnvelopeTests
{
    /// <summary>
    /// Fresh ids per test run; being static, they let Connected() and the assertions agree on them.
    /// </summary>
    internal static readonly Guid Actor = Guid.NewGuid(), User = Guid.NewGuid(), Tenant = Guid.NewGuid(), Session = Guid.NewGuid();

    internal static ConnectedResponseMessage Connected()
    {
        // The _t tag picks the message type that GetMessage builds; roles [3] is expected to read
        // back as Administrator, and the scope list holds the reset request's tag.
        var json = $$"""
            {"_aid":"{{Actor}}","_cid":"{{Session}}","_p":1765000000000,"_t":"Graph/Responses/Connected","_uid":"{{User}}","id":"{{Session}}",
             "result":{"roles":[3],"scopes":["Actors/Devices/Selmelix/Requests/SelmelixReset"],"tenantId":"{{Tenant}}" } }
            """;
        using var document = JsonDocument.Parse(json);
        return Assert.IsType<ConnectedResponseMessage>(document.RootElement.GetMessage());
    }

    /// <summary>
    /// The result of ToStream is cast to Stream and parsed; the caller owns and disposes the
    /// returned document.
    /// </summary>
    private static JsonDocument ToJson(IJsonSerialize value) => ((Stream)value.ToStream()).ToJson();

    [Fact]
    public void Connected_reply_carries_the_session_roles_and_scopes()
    {
        var connected = Connected();

        Assert.Equal(Actor, connected.ActorId);
        Assert.Equal(User, connected.UserId);
        Assert.Equal(Tenant, connected.Result.TenantId);
        Assert.Equal([RoleQualifier.Administrator], connected.Result.Roles);
    }

    [Fact]
    public void Device_request_round_trips_through_json()
    {
        var device = Guid.NewGuid();
        // Built from the Connected reply with a new device id: after the round trip the actor id
        // is the device, while the correlation and user ids come from the reply's session and
        // user.
        var request = new SelmelixResetRequestMessage(Connected(), device, new SelmelixResetRequest(ResetSubsystemType.AutomaticTransferSwitch));

        using var document = ToJson(request);
        var back = Assert.IsType<SelmelixResetRequestMessage>(document.RootElement.GetMessage());

        // The written _t property is the request's own Type, which is what the reader uses to
        // choose the class.
        Assert.Equal(request.Type, document.RootElement.GetProperty("_t").GetString());
        Assert.Equal(device, back.ActorId);
        Assert.Equal(Session, back.CorrelationId);
        Assert.Equal(User, back.UserId);
        Assert.Equal(request.Id, back.Id);
        Assert.Equal(ResetSubsystemType.AutomaticTransferSwitch, back.Request.Target);
    }

    [Fact]
    public async Task Device_request_round_trips_through_xml()
    {
        var device = Guid.NewGuid();
        var request = new SelmelixResetRequestMessage(Connected(), device, new SelmelixResetRequest(ResetSubsystemType.AutomaticTransferSwitch));

        // The same message through XML: the root element alone tells GetMessageFromElement which
        // type to build.
        await using var stream = await new XmlSerializeExtensions.XmlStream().WriteAsync(request);
        var document = await ((Stream)stream).ToXmlDocumentAsync();
        var back = Assert.IsType<SelmelixResetRequestMessage>(document.DocumentElement!.GetMessageFromElement());

        Assert.Equal(device, back.ActorId);
        Assert.Equal(Session, back.CorrelationId);
        Assert.Equal(request.Id, back.Id);
        Assert.Equal(ResetSubsystemType.AutomaticTransferSwitch, back.Request.Target);
    }

    [Fact]
    public async Task Device_messages_and_telemetry_are_read_from_xml_whose_namespace_is_bound_to_a_prefix()
    {
        // Copy rebuilds an element tree in the current prefixed document, moving every namespaced
        // element onto the prefix ns while elements without a namespace stay unprefixed; text and
        // other non-element nodes are imported as they are.
        var prefixed = new System.Xml.XmlDocument();
        System.Xml.XmlElement Copy(System.Xml.XmlElement element)
        {
            var copy = prefixed.CreateElement(element.NamespaceURI.Length > 0 ? "ns" : "", element.LocalName, element.NamespaceURI);
            foreach (System.Xml.XmlAttribute attribute in element.Attributes)
                if (attribute.Name != "xmlns") copy.SetAttribute(attribute.LocalName, attribute.NamespaceURI, attribute.Value);
            foreach (System.Xml.XmlNode child in element.ChildNodes)
                copy.AppendChild(child is System.Xml.XmlElement inner ? Copy(inner) : prefixed.ImportNode(child, true));
            return copy;
        }
        async Task<System.Xml.XmlElement> WrittenWithPrefix(IXmlSerialize message)
        {
            await using var stream = await new XmlSerializeExtensions.XmlStream().WriteAsync(message);
            var written = await ((Stream)stream).ToXmlDocumentAsync();
            // A new document per message: Copy captures prefixed and creates its elements there,
            // so the copy is appended to the very document it belongs to.
            prefixed = new System.Xml.XmlDocument();
            return (System.Xml.XmlElement)prefixed.AppendChild(Copy(written.DocumentElement!))!;
        }
        var owner = Guid.NewGuid();

        var back = Assert.IsType<SelmelixResetRequestMessage>((await WrittenWithPrefix(
            new SelmelixResetRequestMessage(Connected(), Guid.NewGuid(), new SelmelixResetRequest(ResetSubsystemType.AutomaticTransferSwitch)))).GetMessageFromElement());
        Assert.Equal(ResetSubsystemType.AutomaticTransferSwitch, back.Request.Target);

        // Messages of other kinds, a UPS add and an installation owner change, must read the same
        // way with the prefix.
        var ups = await WrittenWithPrefix(new AddUninterruptiblePowerSupplyRequestMessage(Connected(), Guid.NewGuid(), new UninterruptiblePowerSupplyDefinition("UPS")));
        var installation = await WrittenWithPrefix(new HesApplicationInstallationSetOwnerRequestMessage(Connected(), Guid.NewGuid(), new HesApplicationInstallationSetOwnerRequest(owner)));
        Assert.Equal("UPS", Assert.IsType<AddUninterruptiblePowerSupplyRequestMessage>(ups.GetMessageFromElement()).Request.Name);
        Assert.Equal(owner, Assert.IsType<HesApplicationInstallationSetOwnerRequestMessage>(installation.GetMessageFromElement()).Request.OwnerId);

        // A response message is first read from JSON, then written and reprefixed, so the
        // totalCost of 12.5 goes from JSON to XML and back as the decimal 12.5.
        using var json = JsonDocument.Parse($$"""
            {"_aid":"{{Actor}}","_cid":"{{Session}}","_p":1765000000000,"_t":"Actors/Devices/Selmelix/Protocol/Responses/SelmelixTransactionEvent","_uid":"{{User}}","id":"{{Session}}","result":{"totalCost":12.5} }
            """);
        var transaction = await WrittenWithPrefix(Assert.IsType<SelmelixTransactionEventResponseMessage>(json.RootElement.GetMessage()));
        Assert.Equal(12.5m, Assert.IsType<SelmelixTransactionEventResponseMessage>(transaction.GetMessageFromElement()).Result!.TotalCost);

        // Telemetry is read through GetDeviceTelemetryFromElement rather than the message reader;
        // grid readings of 1.5 and 0.5 and home readings of 2.5 come back with In values 1.5 and
        // 2.5.
        var interval = await WrittenWithPrefix(new SelmelixDeviceIntervalTelemetry(Guid.NewGuid(), Guid.NewGuid(), DateTimeOffset.UtcNow,
            new MetersInInterval(new EnergyReadingsType(1.5, 0.5), 15, home: new EnergyReadingsType(2.5)), 1765000000000));
        var meters = Assert.IsType<SelmelixDeviceIntervalTelemetry>(interval.GetDeviceTelemetryFromElement()).MeterReadings;
        Assert.Equal((1.5, 2.5), (meters.Grid.In, meters.Home!.In));
    }

    [Fact]
    public async Task Request_child_is_read_with_a_prefix_of_the_callers_choosing()
    {
        var request = new SelmelixResetRequestMessage(Connected(), Guid.NewGuid(), new SelmelixResetRequest(ResetSubsystemType.AutomaticTransferSwitch));
        await using var stream = await new XmlSerializeExtensions.XmlStream().WriteAsync(request);
        var written = await ((Stream)stream).ToXmlDocumentAsync();
        var holder = new System.Xml.XmlDocument();
        // Replace renames the written root's start and end tags to request, and the holder wraps
        // it in another default namespace, so only the element name and the prefix the caller
        // passes locate the message.
        holder.LoadXml($"<holder xmlns=\"urn:ieee:std:2030.5:ns\">{written.DocumentElement!.OuterXml.Replace(nameof(SelmelixResetRequestMessage), "request")}</holder>");

        var back = Assert.IsType<SelmelixResetRequestMessage>(holder.DocumentElement!.GetRequestMessageFromElement("request", "p"));
        Assert.Equal(request.Id, back.Id);
        // The unwrapped root is read with only a default prefix given, and must yield the same id.
        Assert.Equal(request.Id, written.DocumentElement.GetRequestMessageFromElement(defaultPrefix: "p").Id);
    }

    [Fact]
    public async Task Signing_authority_certificate_notification_round_trips_through_xml()
    {
        var request = new GetSigningAuthorityCertificateRequestMessage(Connected(), Guid.NewGuid(), new GetSigningAuthorityCertificateRequest(Guid.NewGuid()));
        // The notification wraps the request and a response to it; after XML its RequestId must
        // still be the request's Id.
        var notification = new GetSigningAuthorityCertificateNotificationMessage(request,
            new GetSigningAuthorityCertificateResponseMessage(request, new GetSigningAuthorityCertificateResponse("AAAA", Guid.NewGuid())), Guid.NewGuid());

        await using var stream = await new XmlSerializeExtensions.XmlStream().WriteAsync(notification);
        var document = await ((Stream)stream).ToXmlDocumentAsync();
        var back = Assert.IsType<GetSigningAuthorityCertificateNotificationMessage>(document.DocumentElement!.GetMessageFromElement());

        Assert.Equal(request.Id, back.RequestId);
    }

    [Fact]
    public async Task Energy_production_data_point_round_trips_through_xml()
    {
        var point = new EnergyProductionDataPoint(1765003600, 1765000000, pvOut: 2.5);

        await using var stream = await new XmlSerializeExtensions.XmlStream().WriteAsync(point);
        var back = (await ((Stream)stream).ToXmlDocumentAsync()).DocumentElement!.GetEnergyProductionDataPointFromElement();

        // The whole point, its two time values and pvOut 2.5, is compared by its own equality.
        Assert.Equal(point, back);
    }

    [Fact]
    public void Id_token_type_keeps_its_wire_value()
    {
        // An id token type whose type field is eMAID; the value must be written back as the same
        // string.
        using var document = JsonDocument.Parse("""{"additionalInfo":[],"idToken":"A1","type":"eMAID"}""");

        using var written = ToJson(document.RootElement.GetIdTokenType());

        Assert.Equal("eMAID", written.RootElement.GetProperty("type").GetString());
    }

    [Fact]
    public async Task Application_configuration_without_a_definition_becomes_variables()
    {
        // The cast to the interface reaches ToConfigurationVariablesAsync; even with no definition
        // the configuration must yield at least one variable.
        var variables = await ((IApplicationConfiguration)new ApplicationConfiguration(Guid.NewGuid(), true)).ToConfigurationVariablesAsync();

        Assert.NotEmpty(variables);
    }

    [Fact]
    public void Error_reply_prints()
    {
        var request = new GetSigningAuthorityCertificateRequestMessage(Connected(), Guid.NewGuid(), new GetSigningAuthorityCertificateRequest(Guid.NewGuid()));
        // ForException builds an error reply from a NotFound exception; its ToString must still
        // print a Result member.
        var reply = GetSigningAuthorityCertificateResponseMessage.ForException(request, RequestException.NotFound("no certificate"));

        Assert.Contains("Result = ", reply.ToString());
    }

    [Fact]
    public void A_message_equals_its_copy()
    {
        var request = new RemoveSelmelixDeviceRequestMessage(Connected(), Guid.NewGuid(), new RemoveSelmelixDeviceRequest(Guid.NewGuid()));

        // with { } makes a member-wise copy, which record equality has to treat as equal.
        Assert.True(request.Equals(request with { }));
    }

    [Fact]
    public void Two_groups_that_differ_only_in_id_are_two_groups()
    {
        var owner = Guid.NewGuid();

        // The two groups share name and owner; a set of two shows the id takes part in equality
        // and hashing.
        var groups = System.Collections.Immutable.ImmutableHashSet.Create(new SelmelixGroup(Guid.NewGuid(), "Home", owner), new SelmelixGroup(Guid.NewGuid(), "Home", owner));

        Assert.Equal(2, groups.Count);
    }

    [Fact]
    public void Two_users_that_differ_only_in_id_are_two_users()
    {
        var tenant = Guid.NewGuid();

        // The same check for users: same tenant, name and display name, different ids.
        var users = System.Collections.Immutable.ImmutableHashSet.Create(new Principals.Users.TorrinixUser(Guid.NewGuid(), tenant, "ann@example.org", displayName: "Ann"), new Principals.Users.TorrinixUser(Guid.NewGuid(), tenant, "ann@example.org", displayName: "Ann"));

        Assert.Equal(2, users.Count);
    }

    [Fact]
    public void Site_requests_the_site_controller_handles_are_in_its_scopes()
    {
        // The scopes for each role come from the controller type; the administrator's must include
        // the add-transformer request tag.
        var scopes = VertexTypeResolver.GetRoleScopes<SiteController>();

        Assert.Contains("Actors/Sites/Requests/AddTransformer", scopes.Administrator);
    }

    [Fact]
    public void Unknown_type_tag_is_refused()
    {
        // An unmapped _t tag must throw; any exception type is accepted.
        using var document = JsonDocument.Parse($$"""{"_t":"Actors/Nothing","id":"{{Guid.NewGuid()}}"}""");
        Assert.ThrowsAny<Exception>(() => document.RootElement.GetMessage());
    }
}
