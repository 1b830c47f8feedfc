using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Graph.Requests;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Torrinix.Environments.Source.Serialization", "1.1.0.0")]
[System.Diagnostics.DebuggerNonUserCodeAttribute]
public static class QueryRequestMessageXmlSerializer
{
    
    #region System.Xml.Serialization

    /// <summary>
    /// Deserialization from element to <see cref="QueryRequestMessage"/> if element is not null.
    /// </summary>
    /// <param name="xmlElement">The xml doc element.</param>
    /// <param name="defaultPrefix">default prefix to use for namespace.</param>
    /// <param name="nsmgr">The namespace manager to use.</param>
    /// <returns>A <see cref="QueryRequestMessage"/> from element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static QueryRequestMessage GetQueryRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager nsmgr = null!)
    {
        return new QueryRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    /// <summary>
    /// Deserialization to element at propertyName to <see cref="QueryRequestMessage"/>.
    /// </summary>
    /// <param name="xmlElement">The xml doc element.</param>
    /// <param name="propertyName">The xml node(s) name to search for.</param>
    /// <param name="defaultPrefix">default prefix to use for namespace.</param>
    /// <param name="nsmgr">The namespace manager to use.</param>
    /// <returns>A <see cref="QueryRequestMessage"/> from element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static QueryRequestMessage GetQueryRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager nsmgr = null!)
    {
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetQueryRequestMessageFromElement);
    }

    /// <summary>
    /// Tries deserialization to element at propertyName to <see cref="QueryRequestMessage"/>.
    /// </summary>
    /// <param name="xmlElement">The xml doc element.</param>
    /// <param name="propertyName">The xml node(s) name to search for.</param>
    /// <param name="defaultPrefix">default prefix to use for namespace.</param>
    /// <param name="nsmgr">The namespace manager to use.</param>
    /// <returns>A <see cref="QueryRequestMessage"/> from element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static QueryRequestMessage? TryGetQueryRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager nsmgr = null!)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetQueryRequestMessageFromElement);
    }

    /// <summary>
    /// Deserialization to element at propertyName to <see cref="QueryRequestMessage"/>.
    /// </summary>
    /// <param name="xmlElement">The xml doc element.</param>
    /// <param name="propertyName">The xml node(s) name to search for.</param>
    /// <param name="defaultPrefix">default prefix to use for namespace.</param>
    /// <param name="nsmgr">The namespace manager to use.</param>
    /// <returns>A <see cref="QueryRequestMessage"/> from element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<QueryRequestMessage> GetQueryRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager nsmgr = null!)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetQueryRequestMessageFromElement);
    }

    /// <summary>
    /// Tries deserialization to element at propertyName to <see cref="QueryRequestMessage"/>.
    /// </summary>
    /// <param name="xmlElement">The xml doc element.</param>
    /// <param name="propertyName">The xml node(s) name to search for.</param>
    /// <param name="defaultPrefix">default prefix to use for namespace.</param>
    /// <param name="nsmgr">The namespace manager to use.</param>
    /// <returns>A <see cref="QueryRequestMessage"/> from element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<QueryRequestMessage>? TryGetQueryRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager nsmgr = null!)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetQueryRequestMessageFromElement);
    }
    #endregion
}
