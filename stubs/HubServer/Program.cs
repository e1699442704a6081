// The stand-in for the hub's SOAP services (not the real hub): the HTTPS host and the SOAP
// plumbing. Every POST, whatever its path, is read with the MTOM SOAP 1.2 encoder; the body's first
// element names the operation among the service contracts compiled in from src/, its message
// contract is read and written with TypedMessageConverter (XmlSerializer), and HubState computes
// the answer. Refusals become the faults the operation declares, with code and message.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;

namespace HubServer
{
    public static class Program
    {
        static readonly MessageEncoder Mtom = new MtomMessageEncodingBindingElement(MessageVersion.Soap12, Encoding.UTF8).CreateMessageEncoderFactory().Encoder;
        static readonly MessageEncoder Text = new TextMessageEncodingBindingElement(MessageVersion.Soap12, Encoding.UTF8).CreateMessageEncoderFactory().Encoder;
        static readonly XmlSerializerFormatAttribute Format = new XmlSerializerFormatAttribute();

        /// <summary>Each operation of every service contract, by the name and namespace of its request wrapper.</summary>
        static readonly Dictionary<(string, string), MethodInfo> Operations = typeof(Program).Assembly.GetTypes()
            .Where(t => t.IsInterface && t.GetCustomAttribute<ServiceContractAttribute>() != null)
            .SelectMany(t => t.GetMethods())
            .ToDictionary(m => Wrapper(m.GetParameters()[0].ParameterType), m => m);

        public static void Main(string[] args)
        {
            WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
            builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
            string folder = AppContext.BaseDirectory;
            X509Certificate2 certificate = X509Certificate2.CreateFromPemFile(Path.Combine(folder, "hub-server-cert.pem"), Path.Combine(folder, "hub-server-key.pem"));
            int port = int.Parse(builder.Configuration["port"] ?? "443");
            builder.WebHost.ConfigureKestrel(kestrel =>
            {
                kestrel.ConfigureHttpsDefaults(https => https.ServerCertificate = certificate);
                if (builder.Configuration["urls"] == null)
                    kestrel.ListenLocalhost(port, listen => listen.UseHttps());
            });

            HubState.Load(Path.Combine(folder, "hub-data.json"));
            WebApplication app = builder.Build();
            app.Run(Answer);
            app.Run();
        }

        static (string, string) Wrapper(Type messageContract)
        {
            MessageContractAttribute contract = messageContract.GetCustomAttribute<MessageContractAttribute>();
            return (contract.WrapperName, contract.WrapperNamespace);
        }

        static async Task Answer(HttpContext context)
        {
            if (!HttpMethods.IsPost(context.Request.Method))
            {
                await context.Response.WriteAsync("Stand-in for the hub's SOAP services: POST SOAP 1.2 messages here.\n");
                return;
            }

            var body = new MemoryStream();
            await context.Request.Body.CopyToAsync(body);
            body.Position = 0;
            MessageBuffer request = Mtom.ReadMessage(body, int.MaxValue, context.Request.ContentType).CreateBufferedCopy(int.MaxValue);
            string address = context.Request.Scheme + "://" + context.Request.Host;

            Message reply;
            try
            {
                reply = Reply(request, address);
            }
            catch (HubFault fault)
            {
                reply = FaultReply(request, fault);
                context.Response.StatusCode = 500;
            }

            var output = new MemoryStream();
            Text.WriteMessage(reply, output);
            context.Response.ContentType = Text.ContentType;
            await context.Response.Body.WriteAsync(output.ToArray());
        }

        static Message Reply(MessageBuffer request, string address)
        {
            MethodInfo operation = Operation(request);
            if (operation == null)
                throw new HubFault("400", "Unknown operation");

            object input = TypedMessageConverter.Create(operation.GetParameters()[0].ParameterType, null, Format).FromMessage(request.CreateMessage());
            object output = HubState.Answer(input, address);
            return TypedMessageConverter.Create(operation.ReturnType, null, Format).ToMessage(output, MessageVersion.Soap12);
        }

        static MethodInfo Operation(MessageBuffer request)
        {
            using (XmlDictionaryReader body = request.CreateMessage().GetReaderAtBodyContents())
            {
                MethodInfo operation;
                Operations.TryGetValue((body.LocalName, body.NamespaceURI), out operation);
                return operation;
            }
        }

        /// <summary>
        /// The fault the operation declares for the refusal: its authentication fault for code "401",
        /// its other (validation) fault otherwise; a plain fault when it declares none.
        /// </summary>
        static Message FaultReply(MessageBuffer request, HubFault fault)
        {
            IEnumerable<FaultContractAttribute> declared = Operation(request)?.GetCustomAttributes<FaultContractAttribute>() ?? Enumerable.Empty<FaultContractAttribute>();
            FaultContractAttribute contract = declared.FirstOrDefault(f => f.Name.Contains("uth") == (fault.Code == "401") && !f.Name.StartsWith("generic"));
            return Message.CreateMessage(MessageVersion.Soap12, null, new FaultBody(fault, contract));
        }

        /// <summary>A SOAP 1.2 sender fault whose detail is the contract's detail type, written by the XmlSerializer.</summary>
        class FaultBody : BodyWriter
        {
            const string Soap = "http://www.w3.org/2003/05/soap-envelope";
            readonly HubFault fault;
            readonly FaultContractAttribute contract;

            public FaultBody(HubFault fault, FaultContractAttribute contract) : base(true)
            {
                this.fault = fault;
                this.contract = contract;
            }

            protected override void OnWriteBodyContents(XmlDictionaryWriter writer)
            {
                writer.WriteStartElement("Fault", Soap);
                writer.WriteStartElement("Code", Soap);
                writer.WriteStartElement("Value", Soap);
                writer.WriteQualifiedName("Sender", Soap);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteStartElement("Reason", Soap);
                writer.WriteStartElement("Text", Soap);
                writer.WriteAttributeString("xml", "lang", null, "en");
                writer.WriteString(fault.Message);
                writer.WriteEndElement();
                writer.WriteEndElement();
                if (contract != null)
                {
                    object detail = Activator.CreateInstance(contract.DetailType);
                    contract.DetailType.GetProperty("code").SetValue(detail, fault.Code);
                    contract.DetailType.GetProperty("message").SetValue(detail, fault.Message);
                    writer.WriteStartElement("Detail", Soap);
                    new XmlSerializer(contract.DetailType, new XmlRootAttribute(contract.Name) { Namespace = contract.Namespace }).Serialize(writer, detail);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }
    }
}
