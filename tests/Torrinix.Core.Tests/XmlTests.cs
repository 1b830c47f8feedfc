/*
 * Round-trip tests for the Graph XML extension methods. Each test writes values with the XmlWriter
 * extensions inside a root element of the 2030.5 namespace, parses the text into an XmlDocument,
 * and reads the values back with the matching element or attribute readers through the root's
 * namespace manager. Passing the same "ns" prefix to writer and reader is what ties both sides to
 * the namespace bound at the root. Other tests cover sequences serialized by XmlStream, numbers
 * written under another culture, generic type names and log levels kept in attributes.
 */
using System.Globalization;
using System.Net;
using System.Numerics;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Extensions.Logging;
using Torrinix.Graph;
using Xunit;

namespace Torrinix.Core.Tests;

public class XmlTests
{
    private const string Ns = "urn:ieee:std:2030.5:ns";

    /// <summary>
    /// Opens the root with prefix "ns" bound to Ns, so any child written with prefix "ns" lands in
    /// that namespace. The text is only parsed after the using block has disposed the writer, which
    /// flushes its output.
    /// </summary>
    private static async Task<XmlDocument> WriteAsync(Func<XmlWriter, Task> write)
    {
        var text = new StringWriter();
        // Async must be enabled in the settings, because XmlWriter's async methods throw
        // InvalidOperationException otherwise.
        await using (var writer = XmlWriter.Create(text, new XmlWriterSettings { Async = true }))
        {
            await writer.WriteStartElementAsync("ns", "root", Ns);
            await write(writer);
            await writer.WriteEndElementAsync();
        }
        var document = new XmlDocument();
        document.LoadXml(text.ToString());
        return document;
    }

    [Fact]
    public async Task Elements_are_written_and_read_in_the_2030_5_namespace()
    {
        var id = Guid.NewGuid();
        var document = await WriteAsync(async w =>
        {
            await w.WriteStringToElementAsync("name", "ns", Ns, "station");
            await w.WriteGuidToElementAsync("id", "ns", Ns, id);
            await w.WriteBigIntegerToElementAsync("big", "ns", Ns, new BigInteger(255));
        });
        var root = document.DocumentElement!;
        // The reads below find elements by the "ns" prefix through this manager.
        var nsmgr = root.DefaultNamespaceManager();

        Assert.Equal("station", root.GetStringFromElement("name", "ns", nsmgr));
        Assert.Equal(id, root.GetGuidFromElement("id", "ns", nsmgr));
        // An absent element yields null here.
        Assert.Null(root.TryGetStringFromElement("missing", "ns", nsmgr));
        // The test expects BigInteger 255 to be read back as the text "00FF".
        Assert.Equal("00FF", root.GetStringFromElement("big", "ns", nsmgr));
    }

    [Fact]
    public async Task An_enumeration_of_none_or_several_is_written_as_one_readable_document()
    {
        // Two errors written as one sequence come back as a RequestError array, in the same order.
        await using var two = await new XmlSerializeExtensions.XmlStream().WriteAsync(
            [new RequestError("a", HttpStatusCode.NotFound), new RequestError("b", HttpStatusCode.Conflict)]);
        var root = (await ((Stream)two).ToXmlDocumentAsync()).DocumentElement!;
        var errors = root.GetRequestErrorArrayFromElement("RequestError", "ns", root.DefaultNamespaceManager());
        Assert.Equal(["a", "b"], errors.Select(e => e.ErrorMessage));

        // An empty sequence still gives a parseable document, whose root has no children.
        await using var none = await new XmlSerializeExtensions.XmlStream().WriteAsync([]);
        Assert.Empty((await ((Stream)none).ToXmlDocumentAsync()).DocumentElement!.ChildNodes);
    }

    [Fact]
    public async Task Numbers_written_under_a_decimal_comma_culture_are_read_back_under_another()
    {
        var culture = CultureInfo.CurrentCulture;
        try
        {
            // Writing under de-DE, where the decimal separator is a comma, and reading under the
            // invariant culture only passes if the stored text does not depend on the writer's
            // culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            var document = await WriteAsync(async w =>
            {
                await w.WriteDoubleToElementAsync("d", "ns", Ns, 1.5);
                await w.WriteDecimalToElementAsync("m", "ns", Ns, 2.25m);
            });
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var root = document.DocumentElement!;
            var nsmgr = root.DefaultNamespaceManager();

            Assert.Equal(1.5, root.GetDoubleFromElement("d", "ns", nsmgr));
            Assert.Equal(2.25m, root.GetDecimalFromElement("m", "ns", nsmgr));
        }
        finally
        {
            // Restores the culture so later tests on this thread are not affected.
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public async Task Generic_types_are_written_and_read_back()
    {
        // A generic type with a nullable argument must survive the round trip. It is read with an
        // empty prefix, matching a writer call that names no namespace.
        var document = await WriteAsync(w => w.WriteTypeToElementAsync("type", typeof(Dictionary<string, int?>)));
        var root = document.DocumentElement!;

        Assert.Equal(typeof(Dictionary<string, int?>), root.GetTypeFromElement("type", "", root.DefaultNamespaceManager()));
    }

    [Fact]
    public async Task Log_levels_are_written_to_attributes_and_read_back()
    {
        var document = await WriteAsync(async w =>
        {
            await w.WriteLogLevelToAttributeAsync("level", LogLevel.Warning);
            // Several levels share one attribute, and the order must be kept.
            await w.WriteLogLevelArrayToAttributeAsync("levels", [LogLevel.Error, LogLevel.Debug]);
        });
        var root = document.DocumentElement!;
        var nsmgr = root.DefaultNamespaceManager();

        Assert.Equal(LogLevel.Warning, root.GetStringEnumFromAttribute<LogLevel>("level", "", nsmgr));
        Assert.Equal([LogLevel.Error, LogLevel.Debug], root.GetStringEnumArrayFromAttribute<LogLevel>("levels", "", nsmgr).ToArray());
    }
}
