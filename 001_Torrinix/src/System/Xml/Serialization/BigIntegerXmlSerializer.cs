/*
 * Reads BigInteger values from an XmlElement's attributes or child elements, parsing each text as
 * hexadecimal with BigInteger.Parse and NumberStyles.HexNumber. Every public method passes one of
 * the two text parsers below to a shared generic helper (attribute or element, single or array,
 * throwing or Try) and then converts the result. Changing a parser therefore changes every read
 * path that uses it.
 */
using System.Collections.Immutable;
using System.Globalization;
using System.Numerics;

namespace System.Xml.Serialization;

public static class BigIntegerXmlSerializer
{
    public static ImmutableArray<BigInteger> GetBigIntegerArrayFromAttribute(this XmlElement xmlElement, string propertyName, string defaultNamespace, XmlNamespaceManager nsmgr)
    {
        return xmlElement.GetIntrisicsFromAttribute(propertyName, defaultNamespace, nsmgr, GetBigIntegerFromAttribute).ToImmutableArray();
    }

    public static ImmutableArray<BigInteger> GetBigIntegerArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultNamespace, XmlNamespaceManager nsmgr)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultNamespace, nsmgr, GetBigIntegerFromElement);
    }

    /// <summary>
    /// Hex text is read as two's complement, so a leading digit from 8 to F gives a negative
    /// number: "FF" parses to -1 while "0FF" parses to 255. A value meant to be positive needs a
    /// leading 0.
    /// </summary>
    public static BigInteger GetBigIntegerFromAttribute(string value)
    {
        return BigInteger.Parse(value, NumberStyles.HexNumber);
    }
    public static BigInteger GetBigIntegerFromAttribute(this XmlElement xmlElement, string propertyName, string prefix, XmlNamespaceManager nsmgr)
    {
        return xmlElement.GetIntrisicFromAttribute(propertyName, prefix, nsmgr, GetBigIntegerFromAttribute);
    }

    public static BigInteger GetBigIntegerFromElement(this XmlElement xmlElement, string prefix, XmlNamespaceManager nsmgr)
    {
        // Parses the element's own text with the same hexadecimal rules as the attribute parser,
        // including the sign taken from the first digit.
        return BigInteger.Parse(xmlElement.InnerText ?? "0x00", NumberStyles.HexNumber);
    }
    public static BigInteger GetBigIntegerFromElement(this XmlElement xmlElement, string propertyName, string prefix, XmlNamespaceManager nsmgr)
    {
        return xmlElement.GetObjectFromElement(propertyName, prefix, nsmgr, GetBigIntegerFromElement);
    }

    public static ImmutableArray<BigInteger>? TryGetBigIntegerArrayFromAttribute(this XmlElement xmlElement, string propertyName, string prefix, XmlNamespaceManager nsmgr)
    {
        // The null-conditional keeps a null from the Try helper as null instead of calling
        // ToImmutableArray on it.
        return xmlElement.TryGetIntrisicsFromAttribute(propertyName, prefix, nsmgr, GetBigIntegerFromAttribute)?.ToImmutableArray();
    }

    public static ImmutableArray<BigInteger>? TryGetBigIntegerArrayFromElement(this XmlElement xmlElement, string propertyName, string prefix, XmlNamespaceManager nsmgr)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, prefix, nsmgr, GetBigIntegerFromElement);
    }

    public static BigInteger? TryGetBigIntegerFromAttribute(this XmlElement xmlElement, string propertyName, string prefix, XmlNamespaceManager nsmgr)
    {
        // The lambda lifts the non-nullable parse result to BigInteger? so it matches the nullable
        // type argument the Try helper returns.
        return xmlElement.TryGetIntrisicFromAttribute<BigInteger?>(propertyName, prefix, nsmgr, s => GetBigIntegerFromAttribute(s));
    }

    public static BigInteger? TryGetBigIntegerFromElement(this XmlElement xmlElement, string propertyName, string prefix, XmlNamespaceManager nsmgr)
    {
        // With three arguments the lambda calls the overload that parses the found element's own
        // text, and it lifts that result to BigInteger?.
        return xmlElement.TryGetObjectFromElement<BigInteger?>(propertyName, prefix, nsmgr, (e, p, n) => GetBigIntegerFromElement(e, p, n));
    }
}
