/*
 * Copies a hub external status without change. DocumentState compares its Source and Name against
 * fixed strings to recognise SdI outcomes, and Timestamp stays a raw long.
 */
using ZALVINIA.Hub.HubService;

namespace ZALVINIA.Hub.Model
{
	public partial class ExternalState
	{
		public ExternalState(HubService.ExtStatus extStatus)
		{
			Id = extStatus.id;
			Name = extStatus.name;
			Description = extStatus.description;
			Timestamp = extStatus.timestamp;
			Source = extStatus.source;
		}
	}
}
