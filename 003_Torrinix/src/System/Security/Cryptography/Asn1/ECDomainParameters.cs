/*
 * Decodes the curve-parameters CHOICE from one buffer by peeking at the first tag. A SEQUENCE goes
 * to SpecifiedECDomain and an identifier fills Named, so exactly one of the two is set.
 */
namespace System.Security.Cryptography.Asn1
{
    using System.Formats.Asn1;
    using Torrinix.Resources;

    /// <summary>
    /// Value form of the ECParameters CHOICE (RFC 5480 / SEC 1): explicit domain parameters or a
    /// named curve.
    /// </summary>
    internal struct ECDomainParameters
    {
        internal SpecifiedECDomain? Specified;
        internal string? Named;

        internal static ECDomainParameters Decode(ReadOnlyMemory<byte> encoded, AsnEncodingRules ruleSet)
        {
            try
            {
                var reader = new AsnValueReader(encoded.Span, ruleSet);
                ECDomainParameters decoded = default;
                // Peeking does not consume, so the chosen decoder still sees the whole value.
                Asn1Tag tag = reader.PeekTag();
                if (tag.HasSameClassAndValue(Asn1Tag.Sequence))
                {
                    SpecifiedECDomain.Decode(ref reader, out SpecifiedECDomain specified);
                    decoded.Specified = specified;
                }
                else if (tag.HasSameClassAndValue(Asn1Tag.ObjectIdentifier))
                {
                    decoded.Named = reader.ReadObjectIdentifier();
                }
                else
                {
                    // Any other tag is rejected with the same message as a malformed encoding.
                    throw new CryptographicException(Strings.Cryptography_Der_Invalid_Encoding);
                }

                reader.ThrowIfNotEmpty();
                return decoded;
            }
            catch (AsnContentException e)
            {
                // Also wraps the AsnContentException that SpecifiedECDomain throws when the
                // version does not fit an int.
                throw new CryptographicException(Strings.Cryptography_Der_Invalid_Encoding, e);
            }
        }
    }
}
