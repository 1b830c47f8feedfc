namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// Helper methods for converting between charging station protocol types and internal representations.
/// </summary>
public static class TransactionHelper
{
	/// <summary>
	/// Converts an EVSE to the corresponding transaction type (AC or DC) based on its ID.
	/// </summary>
	public static TransactionType ConvertEvseToTransactionType(IEvse? evse) =>
		ConvertEvseToTransactionType(evse?.Id);

	/// <summary>
	/// Converts an EVSE ID to the corresponding transaction type (AC or DC).
	/// </summary>
	public static TransactionType ConvertEvseToTransactionType(long? evseId)
	{
		// A null EVSE, or one with no id, reaches this point and is reported as Unknown.
		if (!evseId.HasValue)
			return TransactionType.Unknown;

		// Only ids 0 and 1 are mapped, to AC and DC; any other id, including a negative one, is
		// Unknown.
		return evseId.Value switch
		{
			0 => TransactionType.AC,
			1 => TransactionType.DC,
			_ => TransactionType.Unknown
		};
	}

	/// <summary>
	/// Determines the transaction type from the AC and DC flags, preferring AC.
	/// </summary>
	public static TransactionType DetermineTransactionType(bool isAcTransaction, bool isDcTransaction)
	{
		// When both flags are set, AC wins because it is checked first.
		if (isAcTransaction)
			return TransactionType.AC;

		if (isDcTransaction)
			return TransactionType.DC;

		// Reached only when neither flag is set.
		return TransactionType.Unknown;
	}
}
