/*
 * Reads the explicit curve SEQUENCE from a shared reader, field by field in the fixed order of the
 * structure. The nested field and curve values are decoded by their own types, and the optional
 * trailing fields are recognised by their tags.
 */
namespace System.Security.Cryptography.Asn1
{
    using System.Formats.Asn1;

    /// <summary>
    /// Value form of the SpecifiedECDomain SEQUENCE (SEC 1): version, field, curve, base point,
    /// order and the optional cofactor and hash.
    /// </summary>
    internal struct SpecifiedECDomain
    {
        internal int Version;
        internal FieldID FieldID;
        internal CurveAsn Curve;
        internal ReadOnlyMemory<byte> Base;
        internal ReadOnlyMemory<byte> Order;
        internal ReadOnlyMemory<byte>? Cofactor;
        internal string? Hash;

        internal static void Decode(ref AsnValueReader reader, out SpecifiedECDomain decoded)
        {
            decoded = default;
            AsnValueReader sequenceReader = reader.ReadSequence();
            // A version that does not fit an int fails the decode.
            if (!sequenceReader.TryReadInt32(out decoded.Version))
            {
                throw new AsnContentException();
            }

            FieldID.Decode(ref sequenceReader, out decoded.FieldID);
            CurveAsn.Decode(ref sequenceReader, out decoded.Curve);
            decoded.Base = sequenceReader.ReadOctetString();
            decoded.Order = sequenceReader.ReadIntegerBytes().ToArray();
            // Cofactor and Hash may each be absent, and they are tried in this order only. A hash
            // placed before a cofactor is therefore left unread and fails the empty check.
            if (sequenceReader.HasData && sequenceReader.PeekTag().HasSameClassAndValue(Asn1Tag.Integer))
            {
                decoded.Cofactor = sequenceReader.ReadIntegerBytes().ToArray();
            }

            if (sequenceReader.HasData && sequenceReader.PeekTag().HasSameClassAndValue(Asn1Tag.ObjectIdentifier))
            {
                decoded.Hash = sequenceReader.ReadObjectIdentifier();
            }

            sequenceReader.ThrowIfNotEmpty();
        }
    }
}
