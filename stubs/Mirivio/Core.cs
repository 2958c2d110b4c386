// Stand-in for the ERP host's core module (Mirivio.Core, Mirivio.Core.Smsing): the session's SMS
// settings and the base types of the SMS gateway services.
using System;
using System.Security.Cryptography;
using System.Text;
using Mirivio.Business;
using Mirivio.Config;

namespace Mirivio.Core
{
    public class CoreModule
    {
        CoreModule(Session session) => Config = new CoreConfig(session.SmsSettings);

        public static CoreModule GetInstance(ISessionable sessionable) => new CoreModule(sessionable.Session);

        public CoreConfig Config { get; }
    }

    public class CoreConfig
    {
        internal CoreConfig(SmsSettings smsSettings) => SmsSettings = smsSettings;

        public SmsSettings SmsSettings { get; }
    }

    public class SmsSettings
    {
        internal SmsSettings(CfgNode node) => Node = node;

        public CfgNode Node { get; }
        public string DefaultSmsServiceName { get; set; } = "";
        public bool PolishChar { get; set; }
        public string UserName { get; set; } = "";
        public string Password { get; set; } = "";
        public string SenderNumber { get; set; } = "";
        public string FlashSMS { get; set; } = "";
        public string ExtraParams { get; set; } = "";
    }
}

namespace Mirivio.Core.Smsing
{
    public enum SmsStatus { Unknown, Send, Error, SmsPending, SmsDelivered, SmsFailed }

    public class SmsOutput
    {
        public static readonly SmsOutput Unknown = new SmsOutput("", "", "", SmsStatus.Unknown);

        public SmsOutput(string id, string to, string description, SmsStatus status)
        {
            Id = id;
            To = to;
            Description = description;
            Status = status;
        }

        public string Id { get; }
        public string To { get; }
        public string Description { get; }
        public SmsStatus Status { get; }
    }

    public abstract class SmsServiceStandard
    {
        protected readonly SmsSettings smsGatewayParam;
        protected string parsedAddres;

        protected SmsServiceStandard(ISessionable session) => smsGatewayParam = CoreModule.GetInstance(session).Config.SmsSettings;

        public virtual int MaxRecipients => 0;

        public abstract SmsOutput SendSms(string to, string sms);

        public abstract SmsOutput[] SendSms(string[] to, string sms);
    }

    public class ToManyRecipientsException : Exception
    {
        public ToManyRecipientsException(SmsServiceStandard service)
            : base($"Zbyt wielu odbiorców (najwyżej {service.MaxRecipients})")
        {
        }
    }

    public static class SmsServices
    {
        public static string ComputeMD5Hash(string text) => Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(text)));
    }
}
