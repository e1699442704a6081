/*
 * Holds the hub, package and batch ids of a document, with constructors chaining from the hub id
 * alone up to all three. It copies them unchanged into the read-service and write-service
 * Identifier types.
 */
namespace ZALVINIA.Hub.Model
{
    public partial class DocumentIdentity
    {
		public DocumentIdentity(string hubId)
		{
			this.HubId = hubId;
		}

		public DocumentIdentity(string hubId, string packageId)
			: this(hubId)
		{
			this.PackageId = packageId;
		}

		public DocumentIdentity(string hubId, string packageId, string batchId)
			: this(hubId, packageId)
		{
			this.BatchId = batchId;
		}

		/// <summary>
		/// Both overloads copy the same three fields, passing along null for any id never set.
		/// </summary>
		internal void CopyTo(HubB2BReadApi.Identifier identifier)
		{
			identifier.hubId = this.HubId;
			identifier.packageId = this.PackageId;
			identifier.batchId = this.BatchId;
		}
		internal void CopyTo(HubB2BWriteApi.Identifier identifier)
		{
			identifier.hubId = this.HubId;
			identifier.packageId = this.PackageId;
			identifier.batchId = this.BatchId;
		}
    }
}
