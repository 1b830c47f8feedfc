/*
 * Signals a malformed cron expression; the internal constructor prefixes the message with the
 * field and a colon.
 */
namespace Torrinix.Scheduling.Cron;

[Serializable]
public class CronFormatException : FormatException {
    public CronFormatException(string message)
        : base(message) {
    }

    internal CronFormatException(CronField field, string message)
        : this($"{field}: {message}") {
    }
}
