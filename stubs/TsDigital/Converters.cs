// Part of the stand-in for the TsDigital SDK (not the real SDK): the invoice-to-HTML converter.
// Every converter type renders the invoice XML the same way: a plain HTML page with the
// elements as nested lists, all text HTML-escaped.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace TsDigital.EInvoicing.Converters
{
    public enum InvoiceFormatConverterType
    {
        WebModule,
        UnicreditSpa
    }

    public interface IInvoiceFormatConverter
    {
        /// <summary>Renders an invoice's XML as an HTML page.</summary>
        string Convert(byte[] xml);
    }

    public static class InvoiceFormatConverterFactory
    {
        public static IInvoiceFormatConverter Create(InvoiceFormatConverterType type)
        {
            return new HtmlInvoiceFormatConverter(type);
        }
    }

    internal class HtmlInvoiceFormatConverter : IInvoiceFormatConverter
    {
        private readonly InvoiceFormatConverterType type;

        internal HtmlInvoiceFormatConverter(InvoiceFormatConverterType type)
        {
            this.type = type;
        }

        public string Convert(byte[] xml)
        {
            if (xml == null || xml.Length == 0)
                throw new ArgumentException("There is no invoice content to convert.", nameof(xml));

            XDocument document;
            try
            {
                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                using (var reader = XmlReader.Create(new MemoryStream(xml), settings))
                {
                    document = XDocument.Load(reader);
                }
            }
            catch (XmlException ex)
            {
                throw new ArgumentException("The invoice content is not XML (a signed .p7m file must be decoded first): " + ex.Message, nameof(xml), ex);
            }

            string title = document.Root.Name.LocalName;
            var html = new StringBuilder();
            html.Append("<!DOCTYPE html>\n<html>\n<head>\n<meta charset=\"utf-8\">\n");
            html.Append("<meta name=\"generator\" content=\"TsDigital stand-in, ").Append(this.type).Append("\">\n");
            html.Append("<title>").Append(Encode(title)).Append("</title>\n</head>\n<body>\n");
            html.Append("<h1>").Append(Encode(title)).Append("</h1>\n<ul>\n");
            AppendElement(html, document.Root, 1);
            html.Append("</ul>\n</body>\n</html>\n");
            return html.ToString();
        }

        /// <summary>
        /// One list item per element: its local name, its attributes, then either its text or
        /// a nested list of its child elements.
        /// </summary>
        private static void AppendElement(StringBuilder html, XElement element, int depth)
        {
            string indent = new string(' ', depth * 2);
            html.Append(indent).Append("<li><b>").Append(Encode(element.Name.LocalName)).Append("</b>");

            var attributes = element.Attributes().Where(a => !a.IsNamespaceDeclaration).ToList();
            if (attributes.Count > 0)
                html.Append(" (").Append(string.Join(", ", attributes.Select(a => Encode(a.Name.LocalName) + "=" + Encode(a.Value)))).Append(")");

            if (!element.HasElements)
            {
                if (!string.IsNullOrWhiteSpace(element.Value))
                    html.Append(": ").Append(Encode(element.Value.Trim()));
                html.Append("</li>\n");
                return;
            }

            html.Append('\n').Append(indent).Append("<ul>\n");
            foreach (XElement child in element.Elements())
                AppendElement(html, child, depth + 1);
            html.Append(indent).Append("</ul></li>\n");
        }

        private static string Encode(string text)
        {
            return WebUtility.HtmlEncode(text);
        }
    }
}
