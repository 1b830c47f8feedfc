/*
 * Reads and writes an ASN.1 SubjectPublicKeyInfo, a sequence of an algorithm identifier followed
 * by a bit string. Every Decode overload ends in DecodeCore, and AsnContentException is rethrown
 * as CryptographicException. Encode writes the same two fields in the same order.
 */
namespace System.Security.Cryptography.Asn1
{
	using System;
    using System.Formats.Asn1;
    using System.Numerics;
    using System.Security.Cryptography;
    using System.Security.Cryptography.Asn1;
    using Torrinix.Resources;
    
	internal struct SubjectPublicKeyInfoAsn
    {
		#region Fields

		internal AlgorithmIdentifierAsn Algorithm;
		/// <summary>
		/// Holds the bit string contents without the unused-bit count, and may point into the
		/// caller's buffer instead of a copy.
		/// </summary>
		internal ReadOnlyMemory<byte> SubjectPublicKey;

		#endregion

		#region Methods

		internal static SubjectPublicKeyInfoAsn Decode(Asn1Tag expectedTag, ReadOnlyMemory<byte> encoded, AsnEncodingRules ruleSet)
		{
		    try 
			{
			    AsnValueReader reader = new AsnValueReader(encoded.Span, ruleSet);
				DecodeCore(ref reader, expectedTag, encoded, out SubjectPublicKeyInfoAsn decoded);
				
				// Trailing bytes after the sequence are rejected only here; the ref-reader
				// overloads leave the outer reader after the sequence for a containing structure
				// to keep reading.
				reader.ThrowIfNotEmpty();

				return decoded;
			}
			catch (AsnContentException e)
			{
				throw new CryptographicException(Strings.Cryptography_Der_Invalid_Encoding, e);
			}
        }

		/// <summary>
		/// rebind must be the buffer that reader reads from, so decoded fields can be slices of it.
		/// </summary>
		internal static void Decode(ref AsnValueReader reader, ReadOnlyMemory<byte> rebind, out SubjectPublicKeyInfoAsn decoded)
		{
		    Decode(ref reader, Asn1Tag.Sequence, rebind, out decoded);
		}

		internal static void Decode(ref AsnValueReader reader, Asn1Tag expectedTag, ReadOnlyMemory<byte> rebind, out SubjectPublicKeyInfoAsn decoded)
		{
		    try 
			{
				DecodeCore(ref reader, expectedTag, rebind, out decoded);
			}
			catch (AsnContentException e)
			{
				throw new CryptographicException(Strings.Cryptography_Der_Invalid_Encoding, e);
			}
        }

		internal static SubjectPublicKeyInfoAsn Decode(ReadOnlyMemory<byte> encoded, AsnEncodingRules ruleSet)
		{
		    return Decode(Asn1Tag.Sequence, encoded, ruleSet);
		}
		
		internal void Encode(AsnWriter writer)
		{
		    Encode(writer, Asn1Tag.Sequence);
		}

		internal void Encode(AsnWriter writer, Asn1Tag tag)
		{
		    using (var _ = writer.PushSequence(tag))
			{
				Algorithm.Encode(writer);
				writer.WriteBitString(SubjectPublicKey.Span);
				writer.PopSequence(tag);
            }
		}

		private static void DecodeCore(ref AsnValueReader reader, Asn1Tag expectedTag, ReadOnlyMemory<byte> rebind, out SubjectPublicKeyInfoAsn decoded)
		{
		    decoded = default;

			// This moves the outer reader past the whole sequence, and the fields are then read
			// from sequenceReader.
			AsnValueReader sequenceReader = reader.ReadSequence(expectedTag);
			ReadOnlySpan<byte> rebindSpan = rebind.Span;
			AlgorithmIdentifierAsn.Decode(ref sequenceReader, rebind, out decoded.Algorithm);
			// A primitive bit string gives a span directly: inside rebind it becomes a slice
			// without copying, otherwise a new array. A constructed encoding, which BER allows, is
			// assembled by ReadBitString.
			if (sequenceReader.TryReadPrimitiveBitString(out _, out ReadOnlySpan<byte> spanValue))
			{
				if (rebindSpan.Overlaps(spanValue, out int offset))
				{
					decoded.SubjectPublicKey = rebind.Slice(offset, spanValue.Length);
				}
				else
				{
					decoded.SubjectPublicKey = spanValue.ToArray();
				}
			}
			else
			{
				decoded.SubjectPublicKey = sequenceReader.ReadBitString(out _);
			}
		
            // Any element after the bit string makes decoding fail.
            sequenceReader.ThrowIfNotEmpty();
		}

		#endregion
	}
}
