namespace Torrinix.Actors.Requests;

public interface ISoftDeleteGrainRequestMessage : IGrainRequestMessage
{
}
