namespace Torrinix.Graph;

/// <summary>
/// An object that is written both as JSON and as XML.
/// </summary>
public interface IGraphSerializable : IJsonSerialize, IXmlSerialize
{
}
