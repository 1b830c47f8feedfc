namespace System.Security.Cryptography.Asn1
{
    /// <summary>
    /// Value form of the FieldID SEQUENCE (SEC 1): the field type and its parameters, kept encoded.
    /// </summary>
    internal struct FieldID
    {
        internal string FieldType;
        internal ReadOnlyMemory<byte> Parameters;

        internal static void Decode(ref AsnValueReader reader, out FieldID decoded)
        {
            decoded = default;
            AsnValueReader sequenceReader = reader.ReadSequence();
            decoded.FieldType = sequenceReader.ReadObjectIdentifier();
            decoded.Parameters = sequenceReader.ReadEncodedValue().ToArray();
            sequenceReader.ThrowIfNotEmpty();
        }
    }
}
