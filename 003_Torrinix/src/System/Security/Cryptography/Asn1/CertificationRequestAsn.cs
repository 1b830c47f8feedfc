/*
 * Decodes a whole PKCS #10 request from one buffer. It opens the outer SEQUENCE and reads its
 * three fields in order through one shared child reader. Any malformed or extra data ends in a
 * CryptographicException.
 */
namespace System.Security.Cryptography.Asn1
{
    using System.Formats.Asn1;
    using Torrinix.Resources;

    /// <summary>
    /// Value form of the CertificationRequest SEQUENCE (PKCS #10): the request info, the signature
    /// algorithm and the signature.
    /// </summary>
    internal struct CertificationRequestAsn
    {
        internal CertificationRequestInfoAsn CertificationRequestInfo;
        internal AlgorithmIdentifierAsn SignatureAlgorithm;
        internal ReadOnlyMemory<byte> SignatureValue;

        internal static CertificationRequestAsn Decode(ReadOnlyMemory<byte> encoded, AsnEncodingRules ruleSet)
        {
            try
            {
                var reader = new AsnValueReader(encoded.Span, ruleSet);
                AsnValueReader sequenceReader = reader.ReadSequence();
                CertificationRequestAsn decoded = default;
                // Each nested Decode advances sequenceReader, so the next field starts where the
                // previous one ended.
                CertificationRequestInfoAsn.Decode(ref sequenceReader, encoded, out decoded.CertificationRequestInfo);
                AlgorithmIdentifierAsn.Decode(ref sequenceReader, encoded, out decoded.SignatureAlgorithm);
                // The unused-bit count is discarded, and the signature bytes come back as a new
                // array.
                decoded.SignatureValue = sequenceReader.ReadBitString(out _);
                sequenceReader.ThrowIfNotEmpty();
                reader.ThrowIfNotEmpty();
                return decoded;
            }
            catch (AsnContentException e)
            {
                throw new CryptographicException(Strings.Cryptography_Der_Invalid_Encoding, e);
            }
        }
    }
}
