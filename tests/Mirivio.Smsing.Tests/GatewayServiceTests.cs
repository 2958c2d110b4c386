/*
 * Runs each named service against the in-process gateway shared through the "Gateway" collection
 * fixture. Each test compares what the service returns with what the gateway recorded as accepted.
 * Tests read the newest accepted messages or the accepted count, so they rely on no other send
 * happening in between. Theory rows hold each service's own statuses, refusal texts and whether it
 * fills in the recipient.
 */
using System.Linq;
using Mirivio.Core.Smsing;
using Xunit;

namespace Mirivio.Smsing.Tests
{
    [Collection("Gateway")]
    public class GatewayServiceTests
    {
        readonly GatewayFixture fixture;

        public GatewayServiceTests(GatewayFixture fixture) => this.fixture = fixture;

        /// <summary>
        /// The two flags say whether To is filled in for a single send and for a bulk send. When a
        /// flag is false, that send must return an empty To.
        /// </summary>
        [Theory]
        [InlineData("SmsApi", SmsStatus.SmsDelivered, true, false)]
        [InlineData("GSMService", SmsStatus.Send, true, true)]
        [InlineData("SmsCenter", SmsStatus.SmsDelivered, true, true)]
        [InlineData("mprofi", SmsStatus.Send, false, false)]
        [InlineData("PlaySms", SmsStatus.SmsDelivered, false, false)]
        [InlineData("SerwerSms", SmsStatus.SmsDelivered, true, true)]
        public void SendsToOneNumberAndToSeveral(string service, SmsStatus status, bool recipientOfOne, bool recipientsOfSeveral)
        {
            var sms = GatewayFixture.NewService(GatewayFixture.NewSession(service));

            var one = sms.SendSms("48500600700", "Dzień dobry");
            var several = sms.SendSms(new[] { "48500600701", "48500600702" }, "Dzień dobry");

            // The outputs are in send order, which matches Last(3): the newest three accepted
            // messages, oldest first.
            var outputs = new[] { one }.Concat(several).ToArray();
            var accepted = fixture.Last(3);
            Assert.Equal(accepted.Select(m => m.Id), outputs.Select(o => o.Id));
            Assert.Equal(new[] { "48500600700", "48500600701", "48500600702" }, accepted.Select(m => m.Recipient));
            Assert.All(accepted, m => Assert.Equal("Mirivio", m.Sender));
            Assert.All(outputs, o => Assert.Equal(status, o.Status));
            Assert.Equal(recipientOfOne ? "48500600700" : "", one.To);
            Assert.Equal(recipientsOfSeveral ? new[] { "48500600701", "48500600702" } : new[] { "", "" }, several.Select(o => o.To));
        }

        /// <summary>
        /// Services differ in status (Error or SmsFailed) and in id on a refused login. The SmsApi
        /// expectation starts with a space and must match exactly.
        /// </summary>
        [Theory]
        [InlineData("SmsApi", "", " Niepoprawne lub brak danych autoryzacji", SmsStatus.SmsFailed)]
        [InlineData("GSMService", "", "Konto użytkownika nie istnieje", SmsStatus.Error)]
        [InlineData("SmsCenter", "", "Brak autoryzacji, błędny login lub hasło", SmsStatus.SmsFailed)]
        [InlineData("mprofi", "", "Niepoprawne hasło lub nazwa użytkownika", SmsStatus.Error)]
        [InlineData("PlaySms", "", "Niepoprawne lub brak danych autoryzacji", SmsStatus.SmsFailed)]
        [InlineData("SerwerSms", "AuthError", "Nieprawidłowy login lub hasło", SmsStatus.SmsFailed)]
        public void WrongPasswordGivesTheGatewaysRefusal(string service, string id, string description, SmsStatus status)
        {
            // The count is taken before sending so that a refused login can be shown to add
            // nothing to the gateway's accepted list.
            var count = fixture.Gateway.Accepted.Count;

            var sms = GatewayFixture.NewService(GatewayFixture.NewSession(service, "wrong"));
            var output = sms.SendSms("48500600700", "Test");
            var outputs = sms.SendSms(new[] { "48500600700", "48500600701" }, "Test");

            Assert.Equal((id, description, status), (output.Id, output.Description, output.Status));
            // For the bulk send, only the first output is checked against the refusal.
            Assert.Equal((id, description, status), (outputs[0].Id, outputs[0].Description, outputs[0].Status));
            Assert.Equal(count, fixture.Gateway.Accepted.Count);
        }

        /// <summary>
        /// A bulk send with the bad number "12" must still deliver the good number and give the bad
        /// one its own output. Here mprofi returns an empty To, and SerwerSms pairs the error text
        /// with SmsDelivered.
        /// </summary>
        [Theory]
        [InlineData("SmsApi", "12", " Nieprawidłowy numer odbiorcy", SmsStatus.SmsFailed)]
        [InlineData("GSMService", "12", "Numer odbiorcy wiadomości jest nieprawidłowy", SmsStatus.Error)]
        [InlineData("SmsCenter", "12", "Błędny lub brak pola numer", SmsStatus.SmsFailed)]
        [InlineData("mprofi", "", "Błędny format numeru odbiorcy(sprawdzana będzie jedynie długość oraz fakt zawartości czegokolwiek innego niż cyfry)", SmsStatus.Error)]
        [InlineData("PlaySms", "12", "Nieprawidłowy numer odbiorcy: 12", SmsStatus.SmsFailed)]
        [InlineData("SerwerSms", "12", "Nieprawidłowy numer telefonu", SmsStatus.SmsDelivered)]
        public void BadNumberInsideABulkSendIsRefusedAlone(string service, string to, string description, SmsStatus status)
        {
            var outputs = GatewayFixture.NewService(GatewayFixture.NewSession(service)).SendSms(new[] { "48500600700", "12" }, "Test");

            // The newest accepted message belongs to the good number, since the bad one is never
            // accepted.
            Assert.Equal(fixture.Last(1)[0].Id, outputs[0].Id);
            Assert.Equal((to, description, status), (outputs[1].To, outputs[1].Description, outputs[1].Status));
        }

        /// <summary>
        /// A plus in numbers and the characters +, &amp; and &lt; in the text must reach the
        /// gateway unchanged. The prefix is how the gateway records the number: "+48500600700" for
        /// GSMService, "48500600700" for PlaySms.
        /// </summary>
        [Theory]
        [InlineData("GSMService", "+")]
        [InlineData("PlaySms", "")]
        public void NumbersWithAPlusAndReservedCharactersInTheTextReachTheGateway(string service, string prefix)
        {
            var sms = GatewayFixture.NewService(GatewayFixture.NewSession(service));

            sms.SendSms("+48500600700", "1+1 & 2<3");
            sms.SendSms(new[] { "+48500600701", "+48500600702" }, "1+1 & 2<3");

            var accepted = fixture.Last(3);
            Assert.Equal(new[] { "48500600700", "48500600701", "48500600702" }.Select(n => prefix + n), accepted.Select(m => m.Recipient));
            Assert.All(accepted, m => Assert.Equal("1+1 & 2<3", m.Text));
        }

        [Fact]
        public void TooManyRecipientsAreRefusedBeforeSending()
        {
            var count = fixture.Gateway.Accepted.Count;
            // This builds 101 numbers, from 48500600000 to 48500600100, with "000" padding each
            // index to three digits.
            var to = Enumerable.Range(0, 101).Select(i => "48500600" + i.ToString("000")).ToArray();

            // The exception must come before any request, which the unchanged count below
            // confirms.
            Assert.Throws<ToManyRecipientsException>(() => GatewayFixture.NewService(GatewayFixture.NewSession("SmsCenter")).SendSms(to, "Test"));
            Assert.Equal(count, fixture.Gateway.Accepted.Count);
        }

        [Fact]
        public void MprofiSendsTheTextWithoutPolishLetters()
        {
            // mprofi must replace Polish letters with plain Latin ones, e.g. ż becomes z and ł
            // becomes l.
            GatewayFixture.NewService(GatewayFixture.NewSession("mprofi")).SendSms("48500600700", "Zażółć gęślą jaźń");

            Assert.Equal("Zazolc gesla jazn", fixture.Last(1)[0].Text);
        }
    }
}
