/*
 * Sends SMS through an HTTP gateway with one GET request per recipient and all parameters in the
 * query string. Credentials and sender come from smsGatewayParam through ParsedAddress, and for
 * each recipient the message is passed through CoreTools.WithoutPL and data-escaped. A reply
 * beginning with ERR is mapped to a description and status by GetDescAndStatus; any other reply is
 * taken whole as the message id with status Send. The single-recipient SendSms runs the
 * multi-recipient one with a one-element array.
 */
using System;
using System.Net;
using Mirivio.Business;
using System.IO;
using Mirivio.Tools;
using Mirivio.Core.Smsing;
using System.Collections.Generic;
using Mirivio.Langs;

namespace Mirivio.Smsing
{

    [TranslateIgnore]
    class SmsService_mprofi : SmsServiceStandard
    {

        #region Constants
        private const string getAddress = "https://sms.materna.com.pl/rsms/send.rhtml?" +
                                                "recipient={to}&" +
                                                "provider={from}&" +
                                                "text={msg}&" +
                                                "username={usr}&" +
                                                "password={pswd}";

        #endregion

        #region Constructors

        public SmsService_mprofi(ISessionable Session)
            : base(Session)
        {
        }

        #endregion

        #region Methods

        SmsOutput ParseSmsOutput(string strOut)
        {      

                // The "\n\n" suffix is removed first so it does not end up inside the message id
                // or spoil the exact match of the error code.
                strOut = CoreTools.RemoveSuffix(strOut, "\n\n");

                if (strOut.StartsWith("ERR"))
                {
                    string desc;
                    SmsStatus smsstatus;
                    GetDescAndStatus(strOut, out desc, out smsstatus);
                    // Results from this parser carry no recipient; callers match them to numbers
                    // by position.
                    return new SmsOutput("", "", desc, smsstatus);
                }                
                else
	                return new SmsOutput(strOut, "", "", SmsStatus.Send);
                
               
        }
        /// <summary>
        /// Splits a multi-line reply on newlines, drops empty lines and parses each line on its
        /// own; for example, "ERR100\nABC" gives an Error and a Send with id "ABC".
        /// </summary>
        SmsOutput[] ParseSmsOutputs(string result)
        {
            string[] split = result.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

            var resultList = new SmsOutput[split.Length];
            int index = 0;
            foreach (string strOut in split)
            {
                resultList[index] = ParseSmsOutput(strOut);
                index++;
            }

            return resultList;
        }


        /// <summary>
        /// Matches the whole reply text exactly, so an ERR reply not listed here, or one with
        /// anything after the code, keeps the "UNKNOWN" text and status Unknown.
        /// </summary>
        void GetDescAndStatus(string status, out string Desc, out SmsStatus SmsStatus)
        {
            Desc = "UNKNOWN";
            SmsStatus = SmsStatus.Unknown;
            switch (status)
            {
                case "ERR100": 
                    Desc = CoreTools.Translate("Niepoprawne hasło lub nazwa użytkownika");
                    SmsStatus = SmsStatus.Error;
                    return;
                case "ERR101":
                    Desc = CoreTools.Translate("Brak numeru odbiorcy"); 
                    SmsStatus = SmsStatus.Error;
                    return;
                case "ERR_PARAM_MISS":
                    Desc = CoreTools.Translate("Brak wymaganego parametru(username, password, provider, recipient)"); 
                    SmsStatus = SmsStatus.Error;
                    return;
                case "ERR103": 
                    Desc = CoreTools.Translate("Brak tekstu treści wiadomości");
                    SmsStatus = SmsStatus.Error;
                    return;
                case "ERR105": 
                    Desc = CoreTools.Translate("Treść wiadomości przekracza 160 znaków");
                    SmsStatus = SmsStatus.Error;
                    return;
                case "ERR110":
                    Desc = CoreTools.Translate("Błędny format numeru odbiorcy(sprawdzana będzie jedynie długość oraz fakt zawartości czegokolwiek innego niż cyfry)");
                    SmsStatus = SmsStatus.Error;
                    return;
                case "ERR133": 
                    Desc = CoreTools.Translate("Błąd wewnętrzny");
                    SmsStatus = SmsStatus.Error;
                    return;
                case "ERR_SYSTEM": 
                    Desc = CoreTools.Translate("Błąd wewnętrzny. Należy powtórzyć żądanie wysyłki.");
                    SmsStatus = SmsStatus.Error;
                    return;
            }
        }

        #endregion


        #region Overrided methods

        public override SmsOutput SendSms(string to, string sms)
        {
            // The loop adds exactly one output per recipient or throws, so a one-element array
            // always yields an element 0.
            return SendSms(new string[] { to }, sms)[0];
        }
        string ParsedAddress
        {
            get
            {
                // Built anew on every read, so each recipient uses the current gateway settings;
                // the sender goes in without encoding.
                string result = getAddress.Replace("{usr}", WebUtility.UrlEncode(smsGatewayParam.UserName))
                                          .Replace("{pswd}", WebUtility.UrlEncode(smsGatewayParam.Password))
                                          .Replace("{from}", smsGatewayParam.SenderNumber);
                string flashSMS = smsGatewayParam.FlashSMS;
                if (string.IsNullOrEmpty(flashSMS))
                    flashSMS = "sms";
                return result.Replace("{flash}", flashSMS);
            }
        }
        public override SmsOutput[] SendSms(string[] to, string sms)
        {
            List<SmsOutput> outputs = new List<SmsOutput>();
            foreach (string t in to)
            {
                // The message is escaped with Uri.EscapeDataString and the number with
                // WebUtility.UrlEncode on every pass, since both are replaced into a fresh copy of
                // the template.
                string parsedAddress = ParsedAddress.Replace("{msg}", Uri.EscapeDataString(CoreTools.WithoutPL(sms)))
                               .Replace("{to}", WebUtility.UrlEncode(t));

                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(parsedAddress);
                request.Method = "GET";

                // A WebException from GetResponse, thrown for an error HTTP status, leaves the
                // loop and discards the outputs gathered so far.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    string result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    var output = ParseSmsOutput(result);
                    outputs.Add(output);
                }
            }

            return outputs.ToArray();

        }
        public override int MaxRecipients
        {
            get { return 100; }
        }

        #endregion

    }
}
