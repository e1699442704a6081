namespace ZALVINIA.Hub.Model
{
	/// <summary>
	/// Zero is Unknown, so an unset value is never taken as XML.
	/// </summary>
	public enum FileType
	{
		Unknown = 0,
		XML = 1,
		PDF = 2
	}
}
