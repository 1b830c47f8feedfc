/*
 * Reads and writes one AlgorithmIdentifier. Decoding takes its SEQUENCE off a shared reader or
 * from a whole buffer. Encoding writes the identifier and, when present, the parameters as bytes
 * that are already encoded.
 */
namespace System.Security.Cryptography.Asn1
{
    using System.Formats.Asn1;
    using Torrinix.Resources;

    /// <summary>
    /// Value form of the AlgorithmIdentifier SEQUENCE: an object identifier followed by optional
    /// parameters, kept encoded.
    /// </summary>
    internal struct AlgorithmIdentifierAsn
    {
        internal string Algorithm;
        internal ReadOnlyMemory<byte>? Parameters;

        /// <summary>
        /// Advances the caller's reader past exactly one SEQUENCE. Inside it only the identifier
        /// and at most one further value may appear; anything more fails.
        /// </summary>
        internal static void Decode(ref AsnValueReader reader, ReadOnlyMemory<byte> rebind, out AlgorithmIdentifierAsn decoded)
        {
            try
            {
                AsnValueReader sequenceReader = reader.ReadSequence();
                decoded = default;
                decoded.Algorithm = sequenceReader.ReadObjectIdentifier();
                if (sequenceReader.HasData)
                {
                    // Copied to an array because the span points into the caller's buffer.
                    decoded.Parameters = sequenceReader.ReadEncodedValue().ToArray();
                }

                sequenceReader.ThrowIfNotEmpty();
            }
            catch (AsnContentException e)
            {
                throw new CryptographicException(Strings.Cryptography_Der_Invalid_Encoding, e);
            }
        }

        internal static AlgorithmIdentifierAsn Decode(ReadOnlyMemory<byte> encoded, AsnEncodingRules ruleSet)
        {
            var reader = new AsnValueReader(encoded.Span, ruleSet);
            Decode(ref reader, encoded, out AlgorithmIdentifierAsn decoded);
            // Rejects bytes after the SEQUENCE, so the buffer must hold exactly one value.
            reader.ThrowIfNotEmpty();
            return decoded;
        }

        internal void Encode(AsnWriter writer)
        {
            using (writer.PushSequence())
            {
                writer.WriteObjectIdentifier(Algorithm);
                // Absent parameters write nothing at all, which differs from writing an encoded
                // NULL.
                if (Parameters.HasValue)
                {
                    writer.WriteEncodedValue(Parameters.Value.Span);
                }
            }
        }
    }
}
