/*
 * Sends SMS through an HTTP gateway that takes form parameters and answers with colon-separated
 * text. The single send puts every parameter into the query string of a POST and parses one reply.
 * The batch send puts them in a URL-encoded form body with comma-separated recipients and splits
 * the reply on semicolons. The password is sent as the result of SmsServices.ComputeMD5Hash.
 * Replies such as "OK:id" or "ERROR:code" become SmsOutput values, and error codes get translated
 * descriptions through GetDesc.
 */
using System;
using System.Linq;
using Mirivio.Business;
using Mirivio.Core.Smsing;
using System.Text;
using System.IO;
using System.Net;
using Mirivio.Langs;
using Mirivio.Tools;

namespace Mirivio.Smsing
{
	[TranslateIgnore]
	public class SmsService_SmsApi : SmsServiceStandard
	{
        #region Http parameters
        /// <summary>
        /// The brace placeholders are filled by the one-recipient SendSms; encoding=utf-8 is fixed
        /// in the template.
        /// </summary>
        const string getAddress = "https://api.smsapi.pl/send.do?encoding=utf-8" + "&username={usr}" + "&password={pswd}" + "&to={to}" + "&from={from}" + "&flash={flash}" + "&message={msg}";
        const string postAddress = "https://api.smsapi.pl/send.do";
        #endregion

        public SmsService_SmsApi(ISessionable Session) : base(Session){     }

        /// <summary>
        /// Null or empty gives an empty string; anything else is percent-escaped, so "a b&amp;c"
        /// becomes "a%20b%26c". This keeps '&amp;' and '=' inside values from splitting parameters.
        /// </summary>
        private static string Encode(string value)
        {
            return string.IsNullOrEmpty(value) ? string.Empty : Uri.EscapeDataString(value);
        }

        /// <summary>
        /// Splits on ':'. "OK:98765" gives SmsDelivered with message id "98765". "ERROR:102" gives
        /// SmsFailed with an empty id and the GetDesc text for "102". Any other first token gives
        /// SmsOutput.Unknown.
        /// </summary>
        private SmsOutput ParseSmsOutput(string strOut, string to)
        {
            var result = strOut.Split(new char[] { ':' });
            if (result.Length != 0)
            {
                if (result[0] == "ERROR")
                {
                    GetDesc(result[1], out string desc);
                    return new SmsOutput(string.Empty, to, desc, SmsStatus.SmsFailed);
                }
                else if (result[0] == "OK")
                    return new SmsOutput(result[1], to, CoreTools.Translate("Wiadomość została wysłana do odbiorcy"), SmsStatus.SmsDelivered);
            }
            return SmsOutput.Unknown;
        }

        /// <summary>
        /// Yields one output per non-empty ';' segment. "ERROR:13:48600" has two colons, so
        /// "ERROR:13" is parsed with the number "48600". "OK:123" has one colon, so it is parsed
        /// whole with an empty number.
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
        /// True only when the segment has exactly two colons.
        /// </summary>
        private static bool ResultContainingBothErrorCodeAndNumber(string strOut)
        {
            return strOut.Count(c => c == ':') == 2;
        }

        /// <summary>
        /// Codes not listed leave Desc as the untranslated "UNKNOWN".
        /// </summary>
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
        /// Each value is escaped before it is inserted into the template, so its characters cannot
        /// add or split parameters.
        /// </summary>
        public override SmsOutput SendSms(string to, string sms)
        {
            parsedAddres = getAddress;
            parsedAddres = parsedAddres.Replace("{usr}", Encode(smsGatewayParam.UserName));
            parsedAddres = parsedAddres.Replace("{pswd}", Encode(SmsServices.ComputeMD5Hash(smsGatewayParam.Password)));
            parsedAddres = parsedAddres.Replace("{from}", Encode(smsGatewayParam.SenderNumber));
            parsedAddres = parsedAddres.Replace("{msg}", Encode(sms));
            var flash = smsGatewayParam.FlashSMS;
            // A null FlashSMS becomes "", which is sent as an empty flash parameter.
            if (string.IsNullOrEmpty(flash)) flash = "";
            parsedAddres = parsedAddres.Replace("{flash}", Encode(flash));
            parsedAddres = parsedAddres.Replace("{to}", Encode(to));

            // ExtraParams is appended unescaped, with a '&' added unless it already starts with
            // one: "test=1" becomes "...&test=1".
            if (!string.IsNullOrEmpty(smsGatewayParam.ExtraParams))
            {
                if (smsGatewayParam.ExtraParams.StartsWith("&"))
                {
                    parsedAddres += smsGatewayParam.ExtraParams;
                }
                else
                {
                    parsedAddres += "&" + smsGatewayParam.ExtraParams;
                }
            }

            // The request is a POST with no body; all data travels in the URL.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(parsedAddres);
            request.Method = "POST";
            using (HttpWebResponse httpWebResponse = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(httpWebResponse.GetResponseStream()))
            {
                string result = reader.ReadToEnd();
                return ParseSmsOutput(result, to);
            }
        }

        public override SmsOutput[] SendSms(string[] to, string sms)
        {
            // The limit applies only when MaxRecipients is positive; this class takes the
            // inherited value.
            if (MaxRecipients > 0 && to.Length > MaxRecipients)
                throw new ToManyRecipientsException(this);

            UTF8Encoding utf8 = new UTF8Encoding();

            // Same parameters as the single send, but in the request body. ExtraParams is not
            // added in this path.
            string strPostData = "encoding=utf-8&";
            strPostData += string.Format("username={0}&", Encode(smsGatewayParam.UserName));
            strPostData += string.Format("password={0}&", Encode(SmsServices.ComputeMD5Hash(smsGatewayParam.Password)));
            strPostData += string.Format("from={0}&", Encode(smsGatewayParam.SenderNumber));
            strPostData += string.Format("message={0}&", Encode(sms));

            var flash = smsGatewayParam.FlashSMS;
            if (string.IsNullOrEmpty(flash)) flash = "";
            strPostData += string.Format("flash={0}&", Encode(flash));
            strPostData += "to=";
            // i starts at 1, so every number except the last is followed by a comma: ["481","482"]
            // gives "to=481,482".
            int i = 1;
            foreach (string tn in to)
            {
                strPostData += i < to.Length ? Encode(tn) + "," : Encode(tn);
                i++;
            }
            // ContentLength must equal the byte count of the UTF-8 body written to the request
            // stream.
            byte[] bodyData = utf8.GetBytes(strPostData);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(postAddress);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = bodyData.Length;
            using (Stream newStream = request.GetRequestStream())
                newStream.Write(bodyData, 0, bodyData.Length);
            using (HttpWebResponse httpWebResponse = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(httpWebResponse.GetResponseStream()))
            {
                string result = reader.ReadToEnd();
                return ParseSmsOutputs(result);
            }
        }
    }
}
