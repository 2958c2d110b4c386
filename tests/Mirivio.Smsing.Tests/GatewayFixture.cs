using System;
using System.Linq;
using Gateways;
using Mirivio.Business;
using Mirivio.Core.Smsing;
using Mirivio.Smsing;
using Xunit;

namespace Mirivio.Smsing.Tests
{
    /// <summary>The gateway stand-in, in-process on 127.0.0.1:18026 (test.runsettings points the proxy variables at it).</summary>
    public sealed class GatewayFixture : IDisposable
    {
        /// <summary>The account's password holds characters that a query string or a form reserves.</summary>
        public const string Password = "demo&pass+1";

        public GatewayProxy Gateway { get; } = new GatewayProxy(18026, "demo", Password);

        public void Dispose() => Gateway.Dispose();

        /// <summary>A new host session set up for the service, as the host does it.</summary>
        public static Session NewSession(string service, string password = Password)
        {
            var session = new Session();
            var settings = session.GetCore().Config.SmsSettings;
            settings.DefaultSmsServiceName = service;
            settings.UserName = "demo";
            settings.Password = password;
            settings.SenderNumber = "Mirivio";
            return session;
        }

        /// <summary>The service class named SmsService_&lt;service&gt;..., made with the session as the host makes it.</summary>
        public static SmsServiceStandard NewService(Session session) =>
            (SmsServiceStandard)Activator.CreateInstance(typeof(SmsingCertificatesExtender).Assembly.GetTypes()
                .First(t => t.Name.StartsWith("SmsService_" + session.GetCore().Config.SmsSettings.DefaultSmsServiceName)), session);

        public Message[] Last(int count) => Gateway.Accepted.TakeLast(count).ToArray();
    }

    [CollectionDefinition("Gateway")]
    public class GatewayCollection : ICollectionFixture<GatewayFixture>
    {
    }
}
