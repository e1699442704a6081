namespace ZALVINIA.Hub.Model
{
	/// <summary>
	/// Internal only; its values start at one, so zero is never valid.
	/// </summary>
	internal enum SubjectType
	{ 
		Sender = 1,
		Transmitter = 2,
		Recipient = 3,
		Company = 4,
		Accountant = 5
	}
}
