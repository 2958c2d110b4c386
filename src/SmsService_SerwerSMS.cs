/*
 * Sends SMS through the SerwerSms client library. Each call builds a client from the gateway user
 * name and password and sends one message to a comma-joined phone list, with an optional sender
 * and extra options. Those options are details=1, a flash flag, and any key=value pairs from
 * ExtraParams. The JSON reply becomes SmsOutput values: on success each recipient is looked up
 * through QueryResult.Item, and on failure the reply is reread as ErrorResult and the same error
 * is reported per recipient.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivio.Business;
using Mirivio.Core.Smsing;
using Newtonsoft.Json;
using Mirivio.Smsing.SerwerSms.Json;
using System.IO;
using Mirivio.Langs;

namespace Mirivio.Smsing
{
	[TranslateIgnore]
	public class SmsService_SerwerSms : SmsServiceStandard
	{
        public SmsService_SerwerSms(ISessionable session) : base(session)
        {
        }

        public override SmsOutput SendSms(string to, string sms)
        {
            var response = MakeRequest(to, sms);
            return ParseSmsOutput(response, to);
        }

        public override SmsOutput[] SendSms(string[] to, string sms)
        {
            // All numbers go out in one request as "n1,n2,...". This overload does not check
            // MaxRecipients.
            var response = MakeRequest(string.Join(",", to), sms);
            return ParseSmsOutput(response, to);
        }

        private string MakeRequest(string phones, string message)
        {
            var server = PrepareServer();
            var extraData = PrepareData();
            // An empty sender is passed as null rather than "".
            var sender = string.IsNullOrEmpty(smsGatewayParam.SenderNumber) ? null : smsGatewayParam.SenderNumber;

            // The client's reply is turned into a string so both ParseSmsOutput overloads can
            // deserialize it.
            return server.Messages.SendSms(phones, message, sender, extraData).ToString();
        }

        private SerwerSms.SerwerSms PrepareServer()
        {
            return new SerwerSms.SerwerSms(smsGatewayParam.UserName, smsGatewayParam.Password);
        }
        
        private Dictionary<string, string> PrepareData()
        {
            var data = new Dictionary<string, string>();
            // Flash is enabled when FlashSMS contains "1" anywhere or contains "true" in any case,
            // so "True" and "10" both qualify.
            if (smsGatewayParam.FlashSMS.Contains("1") || smsGatewayParam.FlashSMS.ToLowerInvariant().Contains("true"))
            {
                data.Add("flash", "1");
            }
            data.Add("details", "1");
            AddExtraParams(data);

            return data;
        }

        /// <summary>
        /// Splits ExtraParams on '&amp;', then each piece on '='. For "a=1&amp;b=2" it adds a and
        /// b. Pieces without exactly one '=', such as "c" or "d=1=2", are skipped. Dictionary.Add
        /// throws on a repeated key, including "flash" or "details".
        /// </summary>
        private void AddExtraParams(IDictionary<string, string> data)
        {
            var extraParams = smsGatewayParam.ExtraParams.Split(new char[] { '&' });
            foreach (string extraParam in extraParams)
            {
                var param = extraParam.Split(new char[] { '=' });
                if (param.Length == 2)
                {
                    data.Add(param[0], param[1]);
                }
            }
        }

        /// <summary>
        /// A successful reply gives SmsDelivered with the id, phone and error_message of the item
        /// matched to `to`. A failed reply gives SmsFailed, with the error type as the id and the
        /// error message as the description. A reply that deserializes to null gives
        /// SmsOutput.Unknown.
        /// </summary>
        private SmsOutput ParseSmsOutput(string response, string to)
        {
            var serializer = new JsonSerializer();
            var result = serializer.Deserialize<QueryResult>(new JsonTextReader(new StringReader(response)));
            if (result != null)
            {
                var status = result.success ? SmsStatus.SmsDelivered : SmsStatus.SmsFailed;

                if (result.success)
                {
                    var item = result.Item(to);                    
                    return new SmsOutput(item.id, item.phone, item.error_message, status);
                }
                else
                {
                    var error = serializer.Deserialize<ErrorResult>(new JsonTextReader(new StringReader(response)));
                    return new SmsOutput(error.error.type, to, error.error.message, status);
                }
            }

            return SmsOutput.Unknown;
        }

        /// <summary>
        /// Builds one output per entry of `to`, in that order, looking each number up separately.
        /// When the reply is unsuccessful, every number gets the same error type and message. A
        /// reply that deserializes to null yields an empty array.
        /// </summary>
        private SmsOutput[] ParseSmsOutput(string response, string[] to)
        {
            var serializer = new JsonSerializer();
            var result = serializer.Deserialize<QueryResult>(new JsonTextReader(new StringReader(response)));
            var list = new List<SmsOutput>();
            if (result != null)
            {
                foreach (var num in to)
                {
                    SmsStatus status = result.success ? SmsStatus.SmsDelivered : SmsStatus.SmsFailed;

                    if (result.success)
                    {
                        var item = result.Item(num);                        
                        list.Add(new SmsOutput(item.id, item.phone, item.error_message, status));
                    }
                    else
                    {
                        var error = serializer.Deserialize<ErrorResult>(new JsonTextReader(new StringReader(response)));
                        list.Add(new SmsOutput(error.error.type, num, error.error.message, status));
                    }
                }
            }

            return list.ToArray();
        }
    }
}
