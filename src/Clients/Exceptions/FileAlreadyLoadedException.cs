/*
 * Builds an exception from a validation fault that reports an already loaded file. It copies the
 * fault's message and code, then pulls the listed hub ids out of the message text. Three marker
 * forms are tried in turn: hubId: [", then hubId=[", then an entity-escaped hubId '[&quot;.
 */
using System;
using System.ServiceModel;
using ZALVINIA.Hub.HubService;

namespace ZALVINIA.Hub.Clients.Exceptions
{
	public class FileAlreadyLoadedException : Exception
	{
		public FileAlreadyLoadedException(FaultException<ValidationException> validationException) 
			: base(validationException.Detail.message)
		{
            this.Code = validationException.Detail.code;
            // The first marker spelling is tried here; if it is absent, the second spelling is
            // tried before falling back to the escaped form.
            String lookForString = "hubId: [\"";
            int startPos = validationException.Detail.message.IndexOf(lookForString);
            if (startPos < 0)
            {
                lookForString = "hubId=[\"";
                startPos = validationException.Detail.message.IndexOf(lookForString);
            }
            if (startPos >= 0)
            {
                // Example: the message hubId: ["a1","b2"] gives the substring a1","b2 up to the
                // closing "]. Removing the quotes gives a1,b2, which splits into {a1, b2}.
                startPos += lookForString.Length;
                int endPos = validationException.Detail.message.IndexOf("\"]", startPos);
                String hubIdsString = validationException.Detail.message.Substring(startPos, endPos - startPos);
                hubIdsString = hubIdsString.Replace("\"", "");
                this.HubIds = hubIdsString.Split(',');
            }
            else
            {
                // This third form carries its quotes as &quot; entities.
                lookForString = "hubId '[&quot;";
                startPos = validationException.Detail.message.IndexOf(lookForString);
                if (startPos >= 0)
                {
                    startPos += lookForString.Length;
                    int endPos = validationException.Detail.message.IndexOf("&quot;]'", startPos);

                    String hubIdsString = validationException.Detail.message.Substring(startPos, endPos - startPos);
                    hubIdsString = hubIdsString.Replace("&quot;", "");
                    this.HubIds = hubIdsString.Split(',');
                }
            }
		}

		public String Code { get; private set; }
		/// <summary>
		/// Stays null when the message contains none of the three markers. Ids keep any spaces that
		/// sit between the commas.
		/// </summary>
		public String[] HubIds { get; private set; }
	}
}
