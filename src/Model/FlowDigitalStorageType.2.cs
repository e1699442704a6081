namespace ZALVINIA.Hub.Model
{
	/// <summary>
	/// Zero means no digital storage, which is the default.
	/// </summary>
	public enum FlowDigitalStorageType
	{
		None = 0,
		CCT = 1
	}
}
