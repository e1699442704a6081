/*
 * Holds an e-mail's subject, copy recipients and body.
 */
namespace ZALVINIA.Hub.Model
{
	public class EMail
	{
		public string Subject
		{
			get; set;
		}

		public string Cc
		{
			get; set;
		}

		public string Body
		{
			get; set;
		}
	}
}
