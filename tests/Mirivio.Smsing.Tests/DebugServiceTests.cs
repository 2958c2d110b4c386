/*
 * Checks that the debug service writes each message to the console instead of sending it, and
 * returns one sent result per number with consecutive DEBUG_ ids. The console is redirected only
 * around the call and restored in finally, even if the send throws.
 */
using System;
using System.IO;
using Mirivio.Core.Smsing;
using Xunit;

namespace Mirivio.Smsing.Tests
{
    [Collection("Gateway")]
    public class DebugServiceTests
    {
        [Fact]
        public void LogsEachMessageAndReportsItSentWithoutSending()
        {
            var console = Console.Out;
            var log = new StringWriter();
            Console.SetOut(log);
            SmsOutput[] outputs;
            try
            {
                outputs = GatewayFixture.NewService(GatewayFixture.NewSession("DebugService")).SendSms(new[] { "48500600700", "48500600701" }, "Tylko log");
            }
            finally
            {
                Console.SetOut(console);
            }

            // The numbering need not start at a fixed value, so the first id is read back and the
            // second must be one higher, e.g. DEBUG_7 then DEBUG_8.
            var first = int.Parse(outputs[0].Id.Substring("DEBUG_".Length));
            Assert.Equal(new[] { $"DEBUG_{first}", $"DEBUG_{first + 1}" }, Array.ConvertAll(outputs, o => o.Id));
            Assert.All(outputs, o => Assert.Equal(("Nie Wysłano! Serwis TESTOWY!", SmsStatus.Send), (o.Description, o.Status)));
            Assert.Equal(new[] { "48500600700", "48500600701" }, Array.ConvertAll(outputs, o => o.To));
            // Splitting on the text gives one more piece than it occurs, so two logged messages
            // yield three pieces.
            Assert.Equal(2, log.ToString().Split("Treść: Tylko log").Length - 1);
        }
    }
}
