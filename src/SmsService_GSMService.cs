/*
 * Sends SMS messages through an HTTP gateway and turns its pipe-separated text replies into
 * SmsOutput results. A single recipient goes out as a POST whose parameters all sit in the query
 * string built from GetAddress. Several recipients go out in one form-encoded POST body to
 * PostAddress, with their numbers joined by commas. Both paths read credentials, sender, message
 * type and extra parameters from the inherited smsGatewayParam and read the whole reply through
 * GetResponse. ParseSmsOutput or ParseSmsOutputs then parses the reply, and GetDesc maps error
 * codes to texts.
 */
using System.Net;
using Mirivio.Business;
using System.IO;
using Mirivio.Tools;
using Mirivio.Core.Smsing;
using System;
using System.Text;
using Mirivio.Langs;

namespace Mirivio.Smsing
{

    [TranslateIgnore]
    public class SmsService_GSMService : SmsServiceStandard
    {

        #region Constants
        /// <summary>
        /// Each {name} placeholder is filled by a string Replace in the single-recipient SendSms.
        /// The encoding is fixed to UTF-8 here, matching HttpUtility.UrlEncode, which encodes as
        /// UTF-8 by default.
        /// </summary>
        private const string GetAddress = "https://api.gsmservice.pl/v5/send.php?" +
                                                "login={usr}&" +
                                                "pass={pswd}&" +
                                                "recipient={to}&" +
                                                "sender={from}&" +
                                                "message={msg}&" +
                                                "encoding=UTF-8&" +
                                                "msg_type={flash}";



        private const string PostAddress = "https://api.gsmservice.pl/v5/send.php";

        #endregion

        #region Constructors

        public SmsService_GSMService(ISessionable session):base(session)
        {
        }

        #endregion

        #region Methods



        /// <summary>
        /// Parses one reply line into a result for the given recipient. With "ERR|code", the second
        /// field is looked up in GetDesc and the result has an empty id. With "OK|...", the second
        /// field becomes the message id and the fifth field is appended to the translated sent text
        /// in parentheses; for example, "OK|123|48111|x|2" gives id "123" and a text ending in
        /// "2)".
        /// </summary>
        static SmsOutput ParseSmsOutput(string strOut, string to)
        {
            var parts = strOut.Split('|');

            if (parts.Length > 0)
            {
                if (parts[0] == "ERR")
                {
                    return new SmsOutput("", to, GetDesc(parts[1]), SmsStatus.Error);
                }

                if (parts[0] == "OK")
                {
                    return  new SmsOutput(parts[1], to,
                                                 CoreTools.Translate("Wiadomość została wysłana do odbiorcy (koszt: ") + parts[4] + ")",
                                                 SmsStatus.Send);

                }
            }

            // String.Split always returns at least one element, so any line whose first field is
            // neither ERR nor OK, including an empty reply, ends here.
            return SmsOutput.Unknown;
        }
        /// <summary>
        /// One response line per recipient; the recipient is read from field 2, and a line without
        /// it (an error for the whole request, e.g. "ERR|001") gets an empty recipient.
        /// </summary>
        static SmsOutput[] ParseSmsOutputs(string result)
        {
            // Empty lines are dropped, so a trailing newline adds no entry and an empty reply
            // yields an empty array.
            string[] split = result.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

            var resultList = new SmsOutput[split.Length];
            int index = 0;
            foreach (string strOut in split)
            {
                var fields = strOut.Split('|');
                var to  = fields.Length > 2 ? fields[2] : "";
                resultList[index] = ParseSmsOutput(strOut, to);
                index++;
            }

            return resultList;
        }



        /// <summary>
        /// Looks up the description for the code of an ERR line; a code not listed gets the
        /// translated unknown text instead of failing.
        /// </summary>
        static string GetDesc(string statusId)
        {
            switch (statusId) {
                case "001": return CoreTools.Translate("Konto użytkownika nie istnieje");
                case "002": return CoreTools.Translate("Dostęp do tego typu interfejsu API jest zablokowany w konfiguracji API");
                case "003": return CoreTools.Translate("Dostęp do API z tego adresu IP jest zablokowany w konfiguracji API");
                case "004": return CoreTools.Translate("Na Twoim koncie nie ma wystarczających środków, aby wysłać tą wiadomość."
                                        +"Doładuj konto i spróbuj ponownie"); 

                case "110": return CoreTools.Translate("Nie wprowadzono treści wiadomościy"); 
                case "111": return CoreTools.Translate("Wprowadzona treść wiadomości zawiera niedozwolone znaki"); 
                case "112": return CoreTools.Translate("Nieobsługiwany format kodowania treści wiadomości (encoding)"); 
                case "113": return CoreTools.Translate("Wiadomość WAP PUSH nie zawiera prawidłowego adresu URL"); 
                case "114": return CoreTools.Translate("Wiadomość FLASH nie może zawierać znaków UNICODE"); 
                case "115": return CoreTools.Translate("Wprowadzony nagłówek UDH jest nieprawidłowy"); 
                case "116": return CoreTools.Translate("Numer odbiorcy wiadomości jest nieprawidłowy"); 
                case "117": return CoreTools.Translate("Zaplanowana data wysyłki wiadomości nie może być późniejsza niż za 14 dni"); 
                case "118": return CoreTools.Translate("Podano nieprawidłowy typ wiadomościi"); 
                case "119": return CoreTools.Translate("Parametry UDH oraz URL nie mogą być przekazywane jednocześnie"); 
                case "120": return CoreTools.Translate("Numer, pod który próbowano wysłać wiadomość jest obecnie nieobsługiwanyi"); 
                case "121": return CoreTools.Translate("SMSy ECOplus oraz 2Way można wysłać wyłącznie na standardowe numery polskich odbiorcówi"); 
                case "200": return CoreTools.Translate("Wystąpił nieznany błąd"); 
                case "201": return CoreTools.Translate("Brak wiadomości z podanym id"); 
                case "202": return CoreTools.Translate("Nie można anulować wskazanej wiadomości"); 
            }

            return CoreTools.Translate("Nieznany");
        }

        #endregion



        #region Overrided methods

        public override SmsOutput SendSms(string to, string sms)
        {
            // The credentials, the recipient and the message are URL-encoded; the sender is
            // inserted verbatim, so characters like '&' in it change the query.
            parsedAddres = GetAddress;


            // The URL is rebuilt in the instance's parsedAddres field from the template on every
            // call, so no placeholder values from a previous send remain.
            parsedAddres = parsedAddres.Replace("{usr}", System.Web.HttpUtility.UrlEncode(smsGatewayParam.UserName));
            parsedAddres = parsedAddres.Replace("{pswd}", System.Web.HttpUtility.UrlEncode(smsGatewayParam.Password));
            parsedAddres = parsedAddres.Replace("{from}", smsGatewayParam.SenderNumber);
            parsedAddres = parsedAddres.Replace("{msg}",
                                                System.Web.HttpUtility.UrlEncode(sms));

            // An empty or null FlashSMS setting sends message type "1"; any other value is
            // inserted as given.
            parsedAddres = parsedAddres.Replace("{flash}",
                                                   CoreTools.IsNullOrEmpty(smsGatewayParam.FlashSMS) ? 
                                                  "1" : 
                                                  smsGatewayParam.FlashSMS);

            parsedAddres = parsedAddres.Replace("{to}", System.Web.HttpUtility.UrlEncode(to));

            // Extra parameters are appended with a separator unless they already begin with '&';
            // for example, "a=1" and "&a=1" both end the URL with "&a=1".
            if (!string.IsNullOrEmpty(smsGatewayParam.ExtraParams))
            {
                if (smsGatewayParam.ExtraParams.StartsWith("&"))
                    parsedAddres += smsGatewayParam.ExtraParams;
                else
                    parsedAddres = parsedAddres + "&" + smsGatewayParam.ExtraParams;
            }

            
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(parsedAddres);
            // This is a POST with no body: every parameter travels in the query string.
            request.Method = "POST";

            return ParseSmsOutput(GetResponse(request), to);
        }
        public override SmsOutput[] SendSms(string[] to, string sms)
        {

            // A MaxRecipients of zero or less means no limit; otherwise a longer list throws
            // before any request is made.
            if (MaxRecipients > 0)
            {
                if (to.Length > MaxRecipients)
                {
                    throw new ToManyRecipientsException(this);
                }
            }

            
            Encoding encoding = Encoding.UTF8;

            string postBody = "encoding=UTF-8&";

            postBody += "login=" + System.Web.HttpUtility.UrlEncode(smsGatewayParam.UserName) + "&";
            postBody += "pass=" + System.Web.HttpUtility.UrlEncode(smsGatewayParam.Password) + "&";
            postBody += "sender=" + smsGatewayParam.SenderNumber + "&";
            postBody += "message=" + System.Web.HttpUtility.UrlEncode(sms) + "&";
            postBody += "msg_type=" + (CoreTools.IsNullOrEmpty(smsGatewayParam.FlashSMS)
                                                   ? "1"
                                                   : smsGatewayParam.FlashSMS) + "&";

            postBody += GetRecipients(to);

            if (!string.IsNullOrEmpty(smsGatewayParam.ExtraParams))
            {
                if (smsGatewayParam.ExtraParams.StartsWith("&"))
                    postBody += smsGatewayParam.ExtraParams;
                else
                    postBody = postBody + "&" + smsGatewayParam.ExtraParams;
            }

            // ContentLength comes from the encoded byte array, which is longer than
            // postBody.Length when the verbatim sender or extra parameters hold non-ASCII
            // characters.
            var requestByte = encoding.GetBytes(postBody);
            
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(PostAddress);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = requestByte.Length;
            // The body must be written and its stream closed before GetResponse, which completes
            // the request and waits for the reply.
            using (Stream requestStream = request.GetRequestStream())
                requestStream.Write(requestByte, 0, requestByte.Length);
            // The reply has one line per recipient and each line becomes one output, so the output
            // count follows the reply lines, not the length of to.
            return ParseSmsOutputs(GetResponse(request));
        }
        /// <summary>
        /// Builds "recipient=" plus the URL-encoded numbers joined by commas; for example, {"481",
        /// "482"} gives "recipient=481,482", and an empty array gives just "recipient=".
        /// </summary>
        static string GetRecipients(string[] to)
        {
            string recipient = "recipient=";

            for (var i = 0; i < to.Length; i++)
            {
                recipient += (i < to.Length - 1) ? System.Web.HttpUtility.UrlEncode(to[i]) + "," : System.Web.HttpUtility.UrlEncode(to[i]);
            }

            return recipient;
        }
        /// <summary>
        /// Reads the whole reply body as text and disposes the response afterwards. HttpWebRequest
        /// throws WebException on error HTTP statuses, and that exception reaches the caller of
        /// SendSms.
        /// </summary>
        static string GetResponse(HttpWebRequest request)
        {
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                return new StreamReader(response.GetResponseStream()).ReadToEnd();
        }


        #endregion

    }
}
