namespace ZALVINIA.Hub.Model
{
	/// <summary>
	/// Zero is Undefined, so an unset value never maps to a real channel.
	/// </summary>
	public enum DocumentType
	{
		Undefined = 0,
		SDI = 1,
		B2B = 2,
		PEC = 3,
		EMAIL = 4
	}
}
