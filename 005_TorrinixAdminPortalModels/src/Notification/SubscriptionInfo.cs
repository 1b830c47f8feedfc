/*
 * Base for notification subscriptions whose equality and hash depend only on ActorId, so hashed
 * sets treat entries for the same actor as duplicates.
 */
namespace Torrinix.AdminPortal.Models.Notification;

public abstract class SubscriptionInfo
{
    public SubscriptionInfo(Guid actorId, string name)
    {
        ActorId = actorId;
        ActorName = name;
    }

    public Guid ActorId { get; set; }

    public string ActorName { get; set; }

    /// <summary>
    /// Subclass instances with equal ActorId also compare equal. ActorId must stay fixed while the
    /// object is in a hashed collection.
    /// </summary>
    public override bool Equals(object obj) => Equals(obj as SubscriptionInfo);

    public override int GetHashCode() => ActorId.GetHashCode();

    private bool Equals(SubscriptionInfo other) => other != null && ActorId == other.ActorId;
}
