/*
 * Holds the hub, package and batch identifiers of a document, with the later two optional. A
 * document identity is read from a hub identifier and written back by CopyTo one field at a time.
 * A round trip therefore keeps all three values, nulls included.
 */
namespace ZALVINIA.Hub.Model
{
	/// <summary>
	/// Set of the three identifier of document.
	/// </summary>
	public partial class DocumentIdentity
	{
		public DocumentIdentity(HubService.Identifier identifier)
		{
			HubId = identifier.hubId;
			PackageId = identifier.packageId;
			BatchId = identifier.batchId;
		}

		public string HubId
		{
			get; private set;
		}

		public string PackageId
		{
			get; private set;
		}

		public string BatchId
		{
			get; private set;
		}

		internal void CopyTo(HubService.Identifier identifier)
		{
			identifier.hubId = HubId;
			identifier.packageId = PackageId;
			identifier.batchId = BatchId;
		}
	}
}
