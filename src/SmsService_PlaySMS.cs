/*
 * Sends SMS through an HTTP gateway that takes one XML document as the single form field
 * `xmldata`. The XML holds the gateway key and password, the sender, the message text, one `to`
 * element per recipient and a `clear_polish` flag. The one-recipient overload wraps its number in
 * an array and calls the array overload, so both share one request path. The reply is read as
 * text, cut into segments on semicolons, and each segment is parsed as an XML `response` element
 * into an SmsOutput. Credentials and sender come from the inherited smsGatewayParam, and the
 * Polish-character setting is read through the stored session.
 */
using System;
using Mirivio.Business;
using Mirivio.Core.Smsing;
using System.Linq;
using System.IO;
using System.Net;
using System.Xml.Linq;
using Mirivio.Langs;
using Mirivio.Tools;
using System.Text;
using Mirivio.Core;

namespace Mirivio.Smsing
{
	[TranslateIgnore]
	public class SmsService_PlaySms : SmsServiceStandard
	{
        const string getAddress = "https://api.smsplanet.pl/";
        const string postAddress = "https://api.smsplanet.pl/";

        public SmsService_PlaySms(ISessionable Session)
            : base(Session)
        {
			// Kept so SendSms can reach the CoreModule configuration for the Polish-character
			// setting. The base class also receives the same session.
			session = Session;
        }

		ISessionable session { get; set; }

		/// <summary>
		/// Maps the `result` element to a status: "OK" gives SmsDelivered with a fixed translated
		/// text, "ERROR" gives SmsFailed with the gateway's errorMsg translated, and any other
		/// value gives SmsPending. messageId is empty when the element is absent. The number is
		/// supplied by the caller because the XML is not read for it. XDocument.Parse throws on a
		/// segment that is not well-formed XML.
		/// </summary>
		private SmsOutput ParseSmsOutput(string strOut, string to)
        {
            var xml = XDocument.Parse(strOut);
            var response = xml.Element("response");

            var result = response.Element("result").Value;
            var errorCode = GetOptionalValue(response, "errorCode");
            var errorMsg = GetOptionalValue(response, "errorMsg");
            var messageId = GetOptionalValue(response, "messageId");

            if (result == "OK")
            {
                return new SmsOutput(messageId, to, CoreTools.Translate("Wiadomość została wysłana do odbiorcy"), SmsStatus.SmsDelivered);
            }
            else if (result == "ERROR")
            {
                return new SmsOutput(messageId, to, CoreTools.Translate(errorMsg), SmsStatus.SmsFailed);
            }
            return new SmsOutput(messageId, to, CoreTools.Translate(errorMsg), SmsStatus.SmsPending);
        }

        /// <summary>
        /// Returns an empty string instead of null for a missing child, so the optional fields can
        /// be passed on without null checks.
        /// </summary>
        private string GetOptionalValue(XElement xmlResponse, string name)
        {
            var element = xmlResponse.Element(name);
            if (element == null) return "";

            return element.Value;
        }

        /// <summary>
        /// Yields one output per non-empty segment, in reply order. A segment with exactly two
        /// colons is split at the last colon: "x:y:48500" parses "x:y" with the number "48500". Any
        /// other segment is parsed whole with an empty number.
        /// </summary>
        private SmsOutput[] ParseSmsOutputs(string result)
        {
            var responses = result.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            var outputs = new SmsOutput[responses.Length];

            int i = 0;
            foreach (var response in responses)
            {
                if (ResultContainingBothErrorCodeAndNumber(response))
                {
                    var separatorIndex = response.LastIndexOf(':');
                    var errorCodeResponse = response.Substring(0, separatorIndex);
                    var to = response.Substring(separatorIndex + 1);
                    outputs[i] = ParseSmsOutput(errorCodeResponse, to);
                }
                else
                {
                    outputs[i] = ParseSmsOutput(response, "");
                }
                i++;
            }

            return outputs;
        }

        /// <summary>
        /// True only for exactly two colons; segments with one or three colons take the other
        /// branch in ParseSmsOutputs.
        /// </summary>
        private static bool ResultContainingBothErrorCodeAndNumber(string strOut)
        {
            return strOut.Count(c => c == ':') == 2;
        }

        private void GetDesc(string statusId, out string Desc)
        {
            Desc = "UNKNOWN";

            switch (statusId)
            {
                case "11":
                    Desc = CoreTools.Translate("Zbyt długa wiadomość");
                    break;
                case "13":
                    Desc = CoreTools.Translate(" Nieprawidłowy numer odbiorcy");
                    break;
                case "14":
                    Desc = CoreTools.Translate(" Nieprawidłowa nazwa nadawcy");
                    break;
                case "15":
                    Desc = CoreTools.Translate(" Brak uprawnień dla tego numeru nadawcy");
                    break;
                case "16":
                    Desc = CoreTools.Translate(" Brak uprawnień dla tej nazwy nadawcy");
                    break;
                case "17":
                    Desc = CoreTools.Translate(" Nie można wysłać FLASH ze znakami specjalnymi");
                    break;
                case "101":
                    Desc = CoreTools.Translate(" Niepoprawne lub brak danych autoryzacji");
                    break;
                case "102":
                    Desc = CoreTools.Translate(" Nieprawidłowy login lub hasło");
                    break;
                case "103":
                    Desc = CoreTools.Translate(" Brak punków dla tego użytkownika");
                    break;
                case "200":
                    Desc = CoreTools.Translate(" Nieudana próba wysłania wiadomości");
                    break;
                case "300":
                    Desc = CoreTools.Translate(" Nieprawidłowa wartość pola points (przy użyciu pola points jest wymagana wartość 1)");
                    break;
                case "400":
                    Desc = CoreTools.Translate(" Nieprawidłowy ID statusu wiadomości");
                    break;
                case "999":
                    Desc = CoreTools.Translate(" Wewnętrzny błąd systemu (prosimy zgłosić)");
                    break;
            }
        }

        /// <summary>
        /// Checked at the start of SendSms, so a batch of 10001 numbers throws before any XML is
        /// built.
        /// </summary>
        public override int MaxRecipients
		{
			get { return 10000; }
		}

		/// <summary>
		/// Indexing element 0 throws if the reply yields no non-empty segments.
		/// </summary>
		public override SmsOutput SendSms(string to, string sms)
        {
            return SendSms(new string[] { to }, sms)[0];
        }

        public override SmsOutput[] SendSms(string[] toArr, string sms)
        {
            // The check is skipped only when MaxRecipients is zero or less.
            if (MaxRecipients > 0 && toArr.Length > MaxRecipients)
            {
                throw new ToManyRecipientsException(this);
            }

            // Replaces each lazy match from '&' to the nearest ';' with one space. For example, "A
            // &amp; B" becomes "A", space, space, space, "B".
            var regexRemoveHtmlEntities = new System.Text.RegularExpressions.Regex("\\&.*?\\;", System.Text.RegularExpressions.RegexOptions.Compiled);
            string message = regexRemoveHtmlEntities.Replace(sms, " ");

            var body =
                new XElement("sms",
                    new XElement("from", smsGatewayParam.SenderNumber),
                    new XElement("msg", message)
                );

            foreach (var to in toArr)
            {
                // Strips a leading "+" with an ordinal comparison. Each number becomes its own
                // `to` element, added after `from` and `msg`.
                CoreTools.RemovePrefix(to, "+", out string number, StringComparison.Ordinal);
                body.Add(new XElement("to", number));
            }

            // The flag is inverted: PolishChar true sends 0, and false sends 1.
            var clearPolish = CoreModule.GetInstance(session).Config.SmsSettings.PolishChar ? 0 : 1;
            body.Add(new XElement("clear_polish", clearPolish));

            // The `key` element is filled from smsGatewayParam.UserName. The body element goes
            // last, after the credentials.
            var doc =
                new XDocument(
                    new XDeclaration("1.0", System.Text.Encoding.UTF8.HeaderName, string.Empty),
                    new XElement("data",
                        new XElement("key", smsGatewayParam.UserName),
                        new XElement("password", smsGatewayParam.Password),
                        body)
                            );

            // A plain StringWriter reports UTF-16, and XDocument.Save writes that into the
            // declaration. Overriding Encoding makes the declaration say utf-8, matching the bytes
            // produced below.
            Utf8StringWriter sw = new Utf8StringWriter();
            doc.Save(sw);
            string xmlString = sw.ToString();
            // The whole XML string is URL-encoded into one form field, then converted to UTF-8
            // bytes. ContentLength below must equal that byte count.
            byte[] requestData = System.Text.Encoding.UTF8.GetBytes("xmldata=" + System.Web.HttpUtility.UrlEncode(xmlString));

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(postAddress);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = requestData.Length;

            // The body must be fully written and the stream disposed before GetResponse is called.
            using (var stream = request.GetRequestStream())
                stream.Write(requestData, 0, requestData.Length);

            using (HttpWebResponse httpWebResponse = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(httpWebResponse.GetResponseStream()))
            {
                // The entire reply is read before parsing. An HTTP error status makes GetResponse
                // throw a WebException instead of returning.
                string result = reader.ReadToEnd();
                return ParseSmsOutputs(result);
            }
        }


        /// <summary>
        /// Only the reported Encoding changes; all writing behaviour comes from StringWriter.
        /// </summary>
        private class Utf8StringWriter : StringWriter
        {
            public override Encoding Encoding { get { return System.Text.Encoding.UTF8; } }
        }
    }
}
