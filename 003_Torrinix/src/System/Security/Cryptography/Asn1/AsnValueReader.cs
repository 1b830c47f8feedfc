/*
 * Walks a span of encoded values from front to back. Each Read method hands the remaining bytes
 * and the rule set to the matching AsnDecoder call, then drops the consumed bytes, so successive
 * calls take the fields in order. ReadSequence and ReadSetOf return a child reader over the
 * contents while the parent moves past the whole value. The Peek methods leave the position alone.
 * Malformed data surfaces as AsnContentException, which the callers turn into
 * CryptographicException.
 */
namespace System.Security.Cryptography.Asn1
{
    using System.Formats.Asn1;
    using System.Numerics;

    /// <summary>
    /// A forward-only reader over a span of encoded ASN.1 values; a span form of
    /// <see cref="AsnReader"/> built on <see cref="AsnDecoder"/>.
    /// </summary>
    internal ref struct AsnValueReader
    {
        /// <summary>
        /// The bytes not yet read; it only ever shrinks from the front.
        /// </summary>
        private ReadOnlySpan<byte> _data;
        /// <summary>
        /// Passed on unchanged to every child reader.
        /// </summary>
        private readonly AsnEncodingRules _ruleSet;

        internal AsnValueReader(ReadOnlySpan<byte> data, AsnEncodingRules ruleSet)
        {
            _data = data;
            _ruleSet = ruleSet;
        }

        internal bool HasData => !_data.IsEmpty;

        internal void ThrowIfNotEmpty()
        {
            if (!_data.IsEmpty)
            {
                throw new AsnContentException("The encoded value has trailing data.");
            }
        }

        internal Asn1Tag PeekTag() => Asn1Tag.Decode(_data, out _);

        internal ReadOnlySpan<byte> PeekEncodedValue()
        {
            // consumed covers the tag, the length and the contents, so the slice is the whole
            // value: 05 00 gives 2 bytes.
            AsnDecoder.ReadEncodedValue(_data, _ruleSet, out _, out _, out int consumed);
            return _data.Slice(0, consumed);
        }

        internal ReadOnlySpan<byte> ReadEncodedValue()
        {
            ReadOnlySpan<byte> value = PeekEncodedValue();
            _data = _data.Slice(value.Length);
            return value;
        }

        internal AsnValueReader ReadSequence(Asn1Tag? expectedTag = null)
        {
            // For 30 03 02 01 05 the content offset is 2, the length 3 and consumed 5. The child
            // reads 02 01 05, and the parent resumes after all five bytes.
            AsnDecoder.ReadSequence(_data, _ruleSet, out int contentOffset, out int contentLength, out int consumed, expectedTag);
            ReadOnlySpan<byte> content = _data.Slice(contentOffset, contentLength);
            _data = _data.Slice(consumed);
            return new AsnValueReader(content, _ruleSet);
        }

        internal AsnValueReader ReadSetOf(Asn1Tag? expectedTag = null)
        {
            // Under DER the decoder also checks that the elements are in sorted order.
            AsnDecoder.ReadSetOf(_data, _ruleSet, out int contentOffset, out int contentLength, out int consumed, expectedTag: expectedTag);
            ReadOnlySpan<byte> content = _data.Slice(contentOffset, contentLength);
            _data = _data.Slice(consumed);
            return new AsnValueReader(content, _ruleSet);
        }

        internal string ReadObjectIdentifier(Asn1Tag? expectedTag = null)
        {
            string oid = AsnDecoder.ReadObjectIdentifier(_data, _ruleSet, out int consumed, expectedTag);
            _data = _data.Slice(consumed);
            return oid;
        }

        internal ReadOnlySpan<byte> ReadIntegerBytes(Asn1Tag? expectedTag = null)
        {
            // The returned span is a slice of the input, not a copy.
            ReadOnlySpan<byte> value = AsnDecoder.ReadIntegerBytes(_data, _ruleSet, out int consumed, expectedTag);
            _data = _data.Slice(consumed);
            return value;
        }

        internal BigInteger ReadInteger(Asn1Tag? expectedTag = null)
        {
            BigInteger value = AsnDecoder.ReadInteger(_data, _ruleSet, out int consumed, expectedTag);
            _data = _data.Slice(consumed);
            return value;
        }

        internal bool TryReadInt32(out int value, Asn1Tag? expectedTag = null)
        {
            // False means the INTEGER does not fit in an int.
            bool read = AsnDecoder.TryReadInt32(_data, _ruleSet, out value, out int consumed, expectedTag);
            _data = _data.Slice(consumed);
            return read;
        }

        internal bool TryReadPrimitiveBitString(out int unusedBitCount, out ReadOnlySpan<byte> value, Asn1Tag? expectedTag = null)
        {
            // Only the primitive form can come back as a slice of the input. For other forms
            // ReadBitString, which copies, reads the value.
            bool read = AsnDecoder.TryReadPrimitiveBitString(_data, _ruleSet, out unusedBitCount, out value, out int consumed, expectedTag);
            _data = _data.Slice(consumed);
            return read;
        }

        internal byte[] ReadBitString(out int unusedBitCount, Asn1Tag? expectedTag = null)
        {
            byte[] value = AsnDecoder.ReadBitString(_data, _ruleSet, out unusedBitCount, out int consumed, expectedTag);
            _data = _data.Slice(consumed);
            return value;
        }

        internal bool TryReadPrimitiveOctetString(out ReadOnlySpan<byte> value, Asn1Tag? expectedTag = null)
        {
            bool read = AsnDecoder.TryReadPrimitiveOctetString(_data, _ruleSet, out value, out int consumed, expectedTag);
            _data = _data.Slice(consumed);
            return read;
        }

        internal byte[] ReadOctetString(Asn1Tag? expectedTag = null)
        {
            byte[] value = AsnDecoder.ReadOctetString(_data, _ruleSet, out int consumed, expectedTag);
            _data = _data.Slice(consumed);
            return value;
        }
    }
}
