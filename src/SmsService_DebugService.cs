using System;
using System.Linq;
using Mirivio.Business;
using Mirivio.Core.Smsing;

namespace Mirivio.Smsing
{
    /// <summary>
    /// Logging stub that reports every message as sent without sending anything.
    /// </summary>
    class SmsService_DebugService : SmsServiceStandard
    {
        private readonly Log log;

        public SmsService_DebugService(ISessionable Session)
            : base(Session)
        {
#if !DEBUG
           throw new Exception("Serwis dostępny tylko w środowisku testowym");
#endif
           log = new Log();

        }

        /// <summary>
        /// Shared across instances and incremented without locking, so ids are only unique in
        /// single-threaded use.
        /// </summary>
        static int GlobalSend = 0;
        
        public override int MaxRecipients
        {
            get { return 10; }
        }

        public override SmsOutput SendSms(string to, string sms)
        {
            GlobalSend++;
            DateTime time = DateTime.Now;
            string consoleText = String.Format("Wiadomość sms{0}  Czas: {1}  Do: {2} {3}  Treść: {4}", 
                Environment.NewLine, time, to, Environment.NewLine, sms);
            log.WriteLine(consoleText);
            return new SmsOutput(String.Format("DEBUG_{0}", GlobalSend), to, "Nie Wysłano! Serwis TESTOWY!", SmsStatus.Send);
        }
        public override SmsOutput[] SendSms(string[] to, string sms)
        {
            return to.Select(r=> SendSms(r, sms)).ToArray();
        }
    }


}
