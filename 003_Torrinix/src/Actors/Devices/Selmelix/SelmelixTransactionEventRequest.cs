/*
 * Holds a transaction-event request that can be built directly, read from a JSON element or an XML
 * element, and written back out as JSON or XML under the same field names (for example "seqNo" for
 * SequenceNumber and "meterValue" for MeterValues). The three constructors and both writers visit
 * the thirteen properties in the same order. A property added to one of them needs matching lines
 * in all the others. Equality and hashing are written by hand so the meter-value list goes through
 * the EnumerableExtensions sequence helpers instead of the list's own Equals.
 */
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Graph;
using Torrinix.Text.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// The type name and namespace here match the element name and namespace that ToXmlAsync writes
    /// by hand, so change them together.
    /// </summary>
    [XmlType(TypeName = nameof(SelmelixTransactionEventRequest), Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record SelmelixTransactionEventRequest : ISelmelixTransactionEventRequest, IGraphSerializable
    {
        [XmlElement("cableMaxCurrent")]
        [System.Text.Json.Serialization.JsonPropertyName("cableMaxCurrent")]
        public decimal? CableMaxCurrent { get; init; }

        [XmlElement("eventType")]
        [System.Text.Json.Serialization.JsonPropertyName("eventType")]
        public TransactionEvent EventType { get; init; }

        [XmlElement("evse")]
        [System.Text.Json.Serialization.JsonPropertyName("evse")]
        public IEvse? Evse { get; init; }

        [XmlElement("idToken")]
        [System.Text.Json.Serialization.JsonPropertyName("idToken")]
        public IIdTokenType? IdToken { get; init; }

        [XmlElement("meterValue")]
        [System.Text.Json.Serialization.JsonPropertyName("meterValue")]
        public IReadOnlyList<IMeterValueType>? MeterValues { get; init; }

        [XmlElement("numberOfPhasesUsed")]
        [System.Text.Json.Serialization.JsonPropertyName("numberOfPhasesUsed")]
        public long? NumberOfPhasesUsed { get; init; }

        [XmlElement("offline")]
        [System.Text.Json.Serialization.JsonPropertyName("offline")]
        public bool? Offline { get; init; }

        [XmlElement("reservationId")]
        [System.Text.Json.Serialization.JsonPropertyName("reservationId")]
        public long? ReservationId { get; init; }

        [XmlElement("seqNo")]
        [System.Text.Json.Serialization.JsonPropertyName("seqNo")]
        public long SequenceNumber { get; init; }

        [XmlElement("timestamp")]
        [System.Text.Json.Serialization.JsonPropertyName("timestamp")]
        public DateTimeOffset Timestamp { get; init; }

        [XmlElement("transactionData")]
        [System.Text.Json.Serialization.JsonPropertyName("transactionData")]
        public ITransaction TransactionData { get; init; }

        [XmlElement("triggerReason")]
        [System.Text.Json.Serialization.JsonPropertyName("triggerReason")]
        public TriggerReason TriggerReason { get; init; }

        [XmlElement("triggerSource")]
        [System.Text.Json.Serialization.JsonPropertyName("triggerSource")]
        public ITriggerSource? TriggerSource { get; init; }

        /// <summary>
        /// Only five arguments lack a default: event type, sequence number, timestamp, transaction
        /// data and trigger reason, matching the five non-nullable properties; every other property
        /// stays null unless given.
        /// </summary>
        public SelmelixTransactionEventRequest(
            TransactionEvent eventType,
            long sequenceNumber,
            DateTimeOffset timestamp,
            ITransaction transactionData,
            TriggerReason triggerReason,
            decimal? cableMaxCurrent = default,
            IEvse? evse = default,
            IIdTokenType? idToken = default,
            IEnumerable<IMeterValueType>? meterValues = default,
            long? numberOfPhasesUsed = default,
            bool? offline = default,
            long? reservationId = default,
            ITriggerSource? triggerSource = default)
        {
            CableMaxCurrent = cableMaxCurrent;
            EventType = eventType;
            Evse = evse;
            IdToken = idToken;
            // A null argument stays null rather than becoming an empty list. Otherwise the items
            // are copied once into an ImmutableArray. For example, a List of two meter values
            // gives a two-element array that stays at two even if the caller later adds a third.
            MeterValues = meterValues == null ? default : ImmutableArray.ToImmutableArray(meterValues) as IReadOnlyList<IMeterValueType>;
            NumberOfPhasesUsed = numberOfPhasesUsed;
            Offline = offline;
            ReservationId = reservationId;
            SequenceNumber = sequenceNumber;
            Timestamp = timestamp;
            TransactionData = transactionData;
            TriggerReason = triggerReason;
            TriggerSource = triggerSource;
        }

        /// <summary>
        /// Reads each property from the key that ToJson writes, so ToJson output can be fed back
        /// here. The Try readers fill the eight nullable properties, and the plain Get readers fill
        /// the five that the public constructor also requires.
        /// </summary>
        internal SelmelixTransactionEventRequest(JsonElement json)
        {
            CableMaxCurrent = json.TryGetDecimal("cableMaxCurrent");
            EventType = json.GetTransactionEvent("eventType");
            Evse = json.TryGetEvse("evse");
            IdToken = json.TryGetIdTokenType("idToken");
            MeterValues = json.TryGetMeterValueTypeArray("meterValue");
            NumberOfPhasesUsed = json.TryGetInt64("numberOfPhasesUsed");
            Offline = json.TryGetBoolean("offline");
            ReservationId = json.TryGetInt64("reservationId");
            SequenceNumber = json.GetInt64("seqNo");
            Timestamp = json.GetDateTimeOffset("timestamp");
            TransactionData = json.GetTransaction("transactionData");
            TriggerReason = json.GetTriggerReason("triggerReason");
            TriggerSource = json.TryGetTriggerSource("triggerSource");
        }

        /// <summary>
        /// Scalar values (cableMaxCurrent, numberOfPhasesUsed, offline, reservationId, seqNo,
        /// timestamp) are looked up with defaultPrefix. Enum and object-typed elements (eventType,
        /// evse, idToken, meterValue, transactionData, triggerReason, triggerSource) are looked up
        /// with an empty prefix. Beyond the element name, the calls differ only in that argument.
        /// </summary>
        internal SelmelixTransactionEventRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            CableMaxCurrent = xmlElement.TryGetDecimalFromElement("cableMaxCurrent", defaultPrefix, nsmgr);
            EventType = xmlElement.GetTransactionEventFromElement("eventType", "", nsmgr);
            Evse = xmlElement.TryGetEvseFromElement("evse", "", nsmgr);
            IdToken = xmlElement.TryGetIdTokenTypeFromElement("idToken", "", nsmgr);
            MeterValues = xmlElement.TryGetMeterValueTypeArrayFromElement("meterValue", "", nsmgr);
            NumberOfPhasesUsed = xmlElement.TryGetInt64FromElement("numberOfPhasesUsed", defaultPrefix, nsmgr);
            Offline = xmlElement.TryGetBooleanFromElement("offline", defaultPrefix, nsmgr);
            ReservationId = xmlElement.TryGetInt64FromElement("reservationId", defaultPrefix, nsmgr);
            SequenceNumber = xmlElement.GetInt64FromElement("seqNo", defaultPrefix, nsmgr);
            Timestamp = xmlElement.GetDateTimeOffsetFromElement("timestamp", defaultPrefix, nsmgr);
            TransactionData = xmlElement.GetTransactionFromElement("transactionData", "", nsmgr);
            TriggerReason = xmlElement.GetTriggerReasonFromElement("triggerReason", "", nsmgr);
            TriggerSource = xmlElement.TryGetTriggerSourceFromElement("triggerSource", "", nsmgr);
        }

        /// <summary>
        /// Replaces the record's generated member-by-member equality; in a record, Equals(object)
        /// and the == and != operators route to this method, so all of them agree. Because the
        /// record is sealed, any non-null other has exactly this runtime type.
        /// </summary>
        public bool Equals(SelmelixTransactionEventRequest? other)
        {
            if (other is null)
                return false;

            // The twelve non-list properties are split into a seven-field and a five-field tuple.
            // GetHashCode uses the same split, so instances that are equal here also hash alike.
            var headFields = (CableMaxCurrent, EventType, Evse, IdToken, NumberOfPhasesUsed, Offline, ReservationId);
            var otherHeadFields = (other.CableMaxCurrent, other.EventType, other.Evse, other.IdToken, other.NumberOfPhasesUsed, other.Offline, other.ReservationId);
            var tailFields = (SequenceNumber, Timestamp, TransactionData, TriggerReason, TriggerSource);
            var otherTailFields = (other.SequenceNumber, other.Timestamp, other.TransactionData, other.TriggerReason, other.TriggerSource);

            // StructuralEqualityComparer compares the tuples element by element and looks inside
            // elements that are themselves structural, such as arrays. MeterValues is compared
            // separately through AreSequenceEqual with a null comparer argument. The && chain
            // stops at the first section that differs.
            return ((IStructuralEquatable)headFields).Equals(otherHeadFields, StructuralComparisons.StructuralEqualityComparer)
                && ((IStructuralEquatable)tailFields).Equals(otherTailFields, StructuralComparisons.StructuralEqualityComparer)
                && EnumerableExtensions.AreSequenceEqual(MeterValues, other.MeterValues, null);
        }

        /// <summary>
        /// Sums three hashes: the two tuple hashes from the same comparer Equals uses, and
        /// GetSequentalHashCode for MeterValues. That last helper must agree with AreSequenceEqual
        /// for equal instances to get equal hashes. Since addition ignores order, hash values that
        /// trade places between sections collide, which only affects bucket spread.
        /// </summary>
        public override int GetHashCode()
        {
            var headFields = (CableMaxCurrent, EventType, Evse, IdToken, NumberOfPhasesUsed, Offline, ReservationId);
            var tailFields = (SequenceNumber, Timestamp, TransactionData, TriggerReason, TriggerSource);

            return ((IStructuralEquatable)headFields).GetHashCode(StructuralComparisons.StructuralEqualityComparer)
                + ((IStructuralEquatable)tailFields).GetHashCode(StructuralComparisons.StructuralEqualityComparer)
                + EnumerableExtensions.GetSequentalHashCode(MeterValues);
        }

        #region IGraphSerializable

        /// <summary>
        /// Writes the keys in property order using the same names the JSON constructor reads. The
        /// Safe writers cover the eight nullable properties and the plain writers the five required
        /// ones, mirroring the Try/Get split when reading.
        /// </summary>
        public void ToJson(System.Text.Json.Utf8JsonWriter writer)
        {
            writer.SafeWriteDecimal("cableMaxCurrent", CableMaxCurrent);
            writer.WriteStringEnum("eventType", EventType);
            writer.SafeWriteObject("evse", Evse);
            writer.SafeWriteObject("idToken", IdToken);
            writer.SafeWriteObjectArray("meterValue", MeterValues);
            writer.SafeWriteInt64("numberOfPhasesUsed", NumberOfPhasesUsed);
            writer.SafeWriteBoolean("offline", Offline);
            writer.SafeWriteInt64("reservationId", ReservationId);
            writer.WriteInt64("seqNo", SequenceNumber);
            writer.WriteDateTimeOffset("timestamp", Timestamp);
            writer.WriteObject("transactionData", TransactionData);
            writer.WriteStringEnum("triggerReason", TriggerReason);
            writer.SafeWriteObject("triggerSource", TriggerSource);
        }

        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // Opens the root element named after the type, in the namespace given on the XmlType
            // attribute; the null prefix leaves the prefix choice to the writer.
            await writer.WriteStartElementAsync(null, nameof(SelmelixTransactionEventRequest), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes have to come before any child element, because XmlWriter rejects
            // attribute writes once element content has started; that is why this call sits
            // between opening the element and writing children.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Completes at once because no property is written as an XML attribute.
        /// </summary>
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            return ValueTask.CompletedTask;
        }

        /// <summary>
        /// Writes the children under the same element names the XML constructor reads, in property
        /// order, passing null for both prefix and namespace. The Safe variants again cover the
        /// eight nullable properties. The whole MeterValues list goes out through one call under
        /// the name "meterValue".
        /// </summary>
        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await writer.SafeWriteDecimalToElementAsync("cableMaxCurrent", null, null, CableMaxCurrent).ConfigureAwait(false);
            await writer.WriteStringEnumToElementAsync("eventType", null, null, EventType).ConfigureAwait(false);
            await writer.SafeWriteObjectToElementAsync("evse", null, null, Evse).ConfigureAwait(false);
            await writer.SafeWriteObjectToElementAsync("idToken", null, null, IdToken).ConfigureAwait(false);
            await writer.SafeWriteObjectArrayToElementAsync("meterValue", null, null, MeterValues).ConfigureAwait(false);
            await writer.SafeWriteInt64ToElementAsync("numberOfPhasesUsed", null, null, NumberOfPhasesUsed).ConfigureAwait(false);
            await writer.SafeWriteBooleanToElementAsync("offline", null, null, Offline).ConfigureAwait(false);
            await writer.SafeWriteInt64ToElementAsync("reservationId", null, null, ReservationId).ConfigureAwait(false);
            await writer.WriteInt64ToElementAsync("seqNo", null, null, SequenceNumber).ConfigureAwait(false);
            await writer.WriteDateTimeOffsetToElementAsync("timestamp", null, null, Timestamp).ConfigureAwait(false);
            await writer.WriteObjectToElementAsync("transactionData", null, null, TransactionData).ConfigureAwait(false);
            await writer.WriteStringEnumToElementAsync("triggerReason", null, null, TriggerReason).ConfigureAwait(false);
            await writer.SafeWriteObjectToElementAsync("triggerSource", null, null, TriggerSource).ConfigureAwait(false);
        }

        #endregion
    }
}
