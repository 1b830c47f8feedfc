namespace Torrinix.Actors.Requests;

public interface ICleanGrainResourcesRequestMessage : IGrainRequestMessage
{
}
