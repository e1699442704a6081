/*
 * Builds WCF SOAP clients for the hub's read, write, message, authentication, Anagrafica and
 * Adempimenti services. Each service has two factory overloads. The parameterless one calls the
 * generated client's default constructor, which takes binding and endpoint from the application
 * configuration. The overload taking a URI builds the binding in code and points the client at
 * that address. The code-built bindings all pair MTOM encoding on SOAP 1.2 with an HTTPS
 * transport, and differ only in the message size limits they raise.
 */
using System;
using System.ServiceModel;
using ZALVINIA.Hub.HubAnagraficaService;
using ZALVINIA.Hub.HubAuthService;
using ZALVINIA.Hub.HubB2BReadApi;
using ZALVINIA.Hub.HubB2BWriteApi;
using ZALVINIA.Hub.HubMessageService;
using System.ServiceModel.Channels;

namespace ZALVINIA.Hub.Clients
{
    internal static class HubApiClientFactory
    {
        /// <summary>
        /// Needs a matching client endpoint entry in the application configuration; without one,
        /// the generated constructor throws.
        /// </summary>
        public static B2BReadApiPortType_v7Client CreateHubReadApiClient()
        {
            return new B2BReadApiPortType_v7Client();
        }

        public static B2BWriteApiPortType_v7Client CreateHubWriteApiClient()
        {
            return new B2BWriteApiPortType_v7Client();
        }

        /// <summary>
        /// Binding elements go in encoding first and transport last, the order a CustomBinding
        /// requires. The HTTPS transport element makes the client reject plain http addresses.
        /// </summary>
        public static B2BReadApiPortType_v7Client CreateHubReadApiClient(string uri)
        {
            var binding = new CustomBinding();
            // 10485760 is 10 × 1024 × 1024 bytes, so the encoder buffers up to 10 MiB of message.
            var mtomBindingElement = new MtomMessageEncodingBindingElement { MaxBufferSize = 10485760 };
            mtomBindingElement.MessageVersion = MessageVersion.Soap12;
            binding.Elements.Add(mtomBindingElement);
            // The receive limit and the transport buffer are both 10 MiB; a reply larger than that
            // exceeds the quota and fails instead of being read.
            binding.Elements.Add(new HttpsTransportBindingElement 
            { 
                MaxReceivedMessageSize = 10485760,
                MaxBufferSize = 10485760
            });

            // EndpointAddress parses the string as an absolute URI, so a null or malformed uri
            // fails here, before any client is created.
            var address = new EndpointAddress(uri);
            return new B2BReadApiPortType_v7Client(binding, address);
        }

        /// <summary>
        /// The binding is built exactly like the read client's, with the same 10 MiB encoder and
        /// transport limits.
        /// </summary>
        public static B2BWriteApiPortType_v7Client CreateHubWriteApiClient(string uri)
        {
            var binding = new CustomBinding();
            var mtomBindingElement = new MtomMessageEncodingBindingElement { MaxBufferSize = 10485760 };
            mtomBindingElement.MessageVersion = MessageVersion.Soap12;
            binding.Elements.Add(mtomBindingElement);
            binding.Elements.Add(new HttpsTransportBindingElement 
            { 
                MaxReceivedMessageSize = 10485760,
                MaxBufferSize = 10485760
            });

            var address = new EndpointAddress(uri);
            return new B2BWriteApiPortType_v7Client(binding, address);
        }

        public static MessageApiPortType_v4Client CreateHubMessageApiClient()
        {
            return new MessageApiPortType_v4Client();
        }

        /// <summary>
        /// Only the transport receive limit is raised to 10 MiB here; the MTOM encoder keeps its
        /// default buffer size.
        /// </summary>
        public static MessageApiPortType_v4Client CreateHubMessageApiClient(string uri)
        {
            var binding = new CustomBinding();
            var mtomBindingElement = new MtomMessageEncodingBindingElement();
            mtomBindingElement.MessageVersion = MessageVersion.Soap12;
            binding.Elements.Add(mtomBindingElement);
            binding.Elements.Add(new HttpsTransportBindingElement { MaxReceivedMessageSize = 10485760 });

            var address = new EndpointAddress(uri);
            return new MessageApiPortType_v4Client(binding, address);
        }

        public static AuthApiPortType_v1Client CreateHubAuthenticationApiClient()
        {
            return new AuthApiPortType_v1Client();
        }

        /// <summary>
        /// The transport keeps WCF's default limits, so replies above the default 65536-byte
        /// receive quota fail.
        /// </summary>
        public static AuthApiPortType_v1Client CreateHubAuthenticationApiClient(string uri)
        {
            var binding = new CustomBinding();
            var mtomBindingElement = new MtomMessageEncodingBindingElement();
            mtomBindingElement.MessageVersion = MessageVersion.Soap12;
            binding.Elements.Add(mtomBindingElement);
            binding.Elements.Add(new HttpsTransportBindingElement());

            var address = new EndpointAddress(uri);
            return new AuthApiPortType_v1Client(binding, address);
        }       

        public static AnagraficaB2BApiPortType_v2Client CreateHubAnagraficaApiClient()
        {
            return new AnagraficaB2BApiPortType_v2Client();
        }

        /// <summary>
        /// Uses the same default-limit binding as the authentication client.
        /// </summary>
        public static AnagraficaB2BApiPortType_v2Client CreateHubAnagraficaApiClient(string uri)
        {
            var binding = new CustomBinding();
            var mtomBindingElement = new MtomMessageEncodingBindingElement();
            mtomBindingElement.MessageVersion = MessageVersion.Soap12;
            binding.Elements.Add(mtomBindingElement);
            binding.Elements.Add(new HttpsTransportBindingElement());

            var address = new EndpointAddress(uri);
            return new AnagraficaB2BApiPortType_v2Client(binding, address);
        }

        public static HubVATDataCommService.FlussoCompletoAdempimentiPortType_v2Client CreateHubAdempimentiApiClient()
        {
            return new HubVATDataCommService.FlussoCompletoAdempimentiPortType_v2Client();
        }

        /// <summary>
        /// The binding is identical to the authentication and Anagrafica clients; the client type
        /// is reached through its service namespace prefix.
        /// </summary>
        public static HubVATDataCommService.FlussoCompletoAdempimentiPortType_v2Client CreateHubAdempimentiApiClient(string uri)
        {
            var binding = new CustomBinding();
            var mtomBindingElement = new MtomMessageEncodingBindingElement();
            mtomBindingElement.MessageVersion = MessageVersion.Soap12;
            binding.Elements.Add(mtomBindingElement);
            binding.Elements.Add(new HttpsTransportBindingElement());
            var address = new EndpointAddress(uri);
            return new HubVATDataCommService.FlussoCompletoAdempimentiPortType_v2Client(binding, address);
        }

        /// <summary>
        /// Yields two minutes: the TimeSpan arguments are hours 0, minutes 2, seconds 0.
        /// </summary>
        static TimeSpan GetSendTimeOut()
        {
            return new TimeSpan(0,2,0);
        }
    }
}
