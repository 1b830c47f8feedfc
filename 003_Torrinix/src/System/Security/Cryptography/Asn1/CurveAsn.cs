namespace System.Security.Cryptography.Asn1
{
    using System.Formats.Asn1;

    /// <summary>
    /// Value form of the Curve SEQUENCE (SEC 1): the coefficients a and b and the optional seed.
    /// </summary>
    internal struct CurveAsn
    {
        internal ReadOnlyMemory<byte> A;
        internal ReadOnlyMemory<byte> B;
        internal ReadOnlyMemory<byte>? Seed;

        internal static void Decode(ref AsnValueReader reader, out CurveAsn decoded)
        {
            decoded = default;
            AsnValueReader sequenceReader = reader.ReadSequence();
            decoded.A = sequenceReader.ReadOctetString();
            decoded.B = sequenceReader.ReadOctetString();
            if (sequenceReader.HasData && sequenceReader.PeekTag().HasSameClassAndValue(Asn1Tag.PrimitiveBitString))
            {
                decoded.Seed = sequenceReader.ReadBitString(out _);
            }

            sequenceReader.ThrowIfNotEmpty();
        }
    }
}
