/*
 * Sends SMS through a web service client whose configuration comes from a certificate attachment
 * and service id stored by SmsingCertificatesExtender. The constructor reads both settings and
 * builds the client at once, so a missing certificate stops construction with an exception. Each
 * send trims the number, drops a leading '+', and picks the long or short call by message length.
 * Service failures are returned as Error results rather than thrown, and several recipients are
 * sent one call at a time.
 */
using System;
using System.Linq;
using Mirivio.Business;
using Mirivio.Core.Smsing;
using Mirivio.Smsing.Helpers;
using Mirivio.Smsing.MultiInfoPlus;
using Mirivio.Tools;

namespace Mirivio.Smsing
{
    class SmsService_MultiInfoService : SmsServiceStandard 
    {

        private HttpSoapApi50WebServiceSoapClient _client;
        private int _serviceId;
        private ISessionable _session;

        void InitializeClient()
        {
            var extender = new SmsingCertificatesExtender {Session = _session.Session};

            try
            {
                // An empty or non-numeric stored id throws here and is discarded, leaving
                // _serviceId at its default of 0.
                _serviceId = Int32.Parse(extender.MultiinfoServiceId);
            }
            catch (Exception)
            {
                
            }

            var certificate = extender.MultiinfoCertificate;
            if (certificate == null)
                throw new ArgumentException("Brak certyfikatu");
           
            using (var stream = new System.IO.MemoryStream())
            {
                // The attachment holds the certificate encrypted by
                // CreateNewCertificateAttachment, so its bytes are copied to memory and decrypted
                // before the client gets them.
                CoreTools.StreamCopy(certificate.SaveToStream(), stream);
                var decryptedData = CryptographyHelper.DecryptData(stream.ToArray());
                _client = new HttpSoapApi50WebServiceSoapClient(decryptedData);
            }
        }

        public SmsService_MultiInfoService(ISessionable Session)
            : base(Session)
        {
            _session = Session;
            InitializeClient();
        }

        public override int MaxRecipients
        {
            get { return 20; }
        }

        public override SmsOutput SendSms(string to, string sms)
        {
            to = to.Trim();
            if (to.StartsWith("+"))
                to = to.Substring(1);

            var advancedEncoding = true;
            var deleteContent = false;

            var apiSmsOut = new ApiSmsOut
            {
                Data = sms,
                Destination = to,
                ServiceId = _serviceId
            };

            // Messages over 60 characters use the long call: 61 characters go through SendLongSms,
            // and 60 go through SendShortSms.
            return sms.Length > 60
                ? SendLongSms(to, sms, apiSmsOut, advancedEncoding, deleteContent)
                : SendShortSms(to, sms, apiSmsOut, advancedEncoding, deleteContent);
        }

        private SmsOutput SendShortSms(string to, string sms, ApiSmsOut apiSmsOut, bool advancedEncoding, bool deleteContent)
        {
            try
            {
                var messageId = _client.SendSms(smsGatewayParam.UserName,
                                                        smsGatewayParam.Password,
                                                        apiSmsOut,
                                                        advancedEncoding, deleteContent);
                // A positive message id counts as Send; zero or a negative id becomes Unknown, not
                // Error.
                return new SmsOutput(messageId.ToString(), to, sms, messageId>0 ? SmsStatus.Send : SmsStatus.Unknown);
            }
            catch (Exception ex)
            {
                // The exception message takes the place the message id holds on success.
                return new SmsOutput(ex.Message, to, sms, SmsStatus.Error);
            }
        }

        private SmsOutput SendLongSms(string to, string sms, ApiSmsOut apiSmsOut, bool advancedEncoding, bool deleteContent)
        {
            try
            {
                var result = _client.SendSmsLong(smsGatewayParam.UserName, smsGatewayParam.Password,
                                                     apiSmsOut,
                                                     advancedEncoding, deleteContent);
                // Every part id must be positive to count as Send; the part ids are joined by commas.
                return new SmsOutput(string.Join(",", result), to, sms, result.All(r => r > 0) ? SmsStatus.Send : SmsStatus.Unknown);
            }
            catch (Exception ex)
            {
                return new SmsOutput(ex.Message, to, sms, SmsStatus.Error);
            }

        }

        public override SmsOutput[] SendSms(string[] to, string sms)
        {
            // Each recipient gets its own call, in the order of to, with its own normalisation and
            // error handling.
            var outputs = to.Select(r => this.SendSms(r, sms));
            return outputs.ToArray();
        }
    }
}
