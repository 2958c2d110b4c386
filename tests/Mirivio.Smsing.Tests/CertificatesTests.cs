/*
 * Tests the certificate settings extender for the MultiInfo gateway against the shared gateway
 * fixture, driving it as the host's settings form would. Upload raises the New action on
 * CertificateList and answers the returned file prompt with a NamedStream. Listed raises
 * CreateView and checks that it shows the same attachments as the lookup view from
 * GetListMultiinfoCertificate. StoreCertificate uploads a fresh PFX, chooses it and sets service
 * id "7", then returns the session so a test can read the settings back or build a sending service
 * from it.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Mirivio.Business;
using Mirivio.Business.Db;
using Mirivio.Business.LookupInfo;
using Mirivio.Core.Smsing;
using Mirivio.Smsing.Helpers;
using Xunit;

namespace Mirivio.Smsing.Tests
{
    /// <summary>
    /// Classes in one named xUnit collection run one after another, which keeps fixture.Last
    /// reading only the messages sent by the running test.
    /// </summary>
    [Collection("Gateway")]
    public class CertificatesTests
    {
        readonly GatewayFixture fixture;

        public CertificatesTests(GatewayFixture fixture) => this.fixture = fixture;

        /// <summary>
        /// Builds a fresh 2048-bit RSA self-signed certificate, valid from a day ago so it is valid
        /// at once, and exports it as PKCS#12 with its private key and no password; each call gives
        /// different bytes.
        /// </summary>
        static byte[] NewPfx()
        {
            using var key = RSA.Create(2048);
            var request = new CertificateRequest("CN=client", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            using var certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
            return certificate.Export(X509ContentType.Pkcs12);
        }

        /// <summary>Uploads the file as the host's settings form does: New on CertificateList, then the file prompt's answer.</summary>
        static void Upload(SmsingCertificatesExtender extender, string fileName, byte[] data)
        {
            var action = new ActionEventArgs(new Context(extender.Session), ActionEventArgs.Actions.New);
            // The handler must leave a QueryContextInformation in FocusedData; Answer runs it on
            // the NamedStream, so any exception it throws, such as a duplicate or invalid file,
            // propagates out of Upload.
            extender.CertificateList.OnAction(action);
            ((QueryContextInformation)action.FocusedData).Answer(new NamedStream(fileName, data));
        }

        /// <summary>
        /// The cast to Attachment throws if either view holds anything else, and Assert.Equal
        /// requires both views to hold the same rows in the same order.
        /// </summary>
        static Attachment[] Listed(SmsingCertificatesExtender extender)
        {
            var view = new CreateViewEventArgs();
            extender.CertificateList.OnCreateView(view);
            var choice = ((EnumerableItem)extender.GetListMultiinfoCertificate()).View.Cast<Attachment>();
            Assert.Equal(choice, ((View)view.DataSource).Cast<Attachment>());
            return choice.ToArray();
        }

        /// <summary>
        /// Passing "wrong" as the password gives a session whose login the gateway refuses; the
        /// service id "7" reappears as the sender "usługa 7".
        /// </summary>
        static Session StoreCertificate(string service, string password = GatewayFixture.Password)
        {
            var session = GatewayFixture.NewSession(service, password);
            var extender = new SmsingCertificatesExtender { Session = session };
            Upload(extender, "/home/user/cert.pfx", NewPfx());
            extender.MultiinfoCertificate = Listed(extender).Single();
            extender.MultiinfoServiceId = "7";
            return session;
        }

        /// <summary>
        /// The directory is dropped from "/home/user/cert.pfx", leaving "cert.pfx". The stored
        /// bytes must differ from the PFX yet decrypt back to it, and two encryptions of the same
        /// input must differ from each other.
        /// </summary>
        [Fact]
        public void UploadedCertificateIsListedByNameAndStoredEncrypted()
        {
            var extender = new SmsingCertificatesExtender { Session = GatewayFixture.NewSession("MultiInfo") };
            var pfx = NewPfx();

            Upload(extender, "/home/user/cert.pfx", pfx);

            var stored = Assert.Single(Listed(extender));
            Assert.Equal("cert.pfx", stored.Name);
            var data = new MemoryStream();
            stored.SaveToStream().CopyTo(data);
            Assert.NotEqual(pfx, data.ToArray());
            Assert.Equal(pfx, CryptographyHelper.DecryptData(data.ToArray()));
            Assert.NotEqual(CryptographyHelper.EncryptData(pfx), CryptographyHelper.EncryptData(pfx));
        }

        /// <summary>
        /// Neither refused upload may add a row, so only the first "cert.pfx" stays listed.
        /// </summary>
        [Fact]
        public void UploadRefusesADuplicateNameAndANonCertificate()
        {
            var extender = new SmsingCertificatesExtender { Session = GatewayFixture.NewSession("MultiInfo") };
            Upload(extender, "cert.pfx", NewPfx());

            Assert.Throws<NewFileNameParams.FileExistsException>(() => Upload(extender, "cert.pfx", NewPfx()));
            var error = Assert.Throws<ArgumentException>(() => Upload(extender, "notes.txt", new byte[] { 1, 2, 3 }));
            Assert.Equal("Wybrany plik nie jest prawidłowym certyfikatem wspieranym przez Smsing", error.Message);
            Assert.Equal("cert.pfx", Assert.Single(Listed(extender)).Name);
        }

        /// <summary>
        /// A new extender on the same session must read back the stored choice and service id,
        /// while a fresh session has no chosen certificate.
        /// </summary>
        [Fact]
        public void ChoiceAndServiceIdAreReadBackByANewExtender()
        {
            var session = StoreCertificate("MultiInfo");

            var extender = new SmsingCertificatesExtender { Session = session };

            Assert.Equal("cert.pfx", extender.MultiinfoCertificate.Name);
            Assert.Equal("7", extender.MultiinfoServiceId);
            Assert.Null(new SmsingCertificatesExtender { Session = GatewayFixture.NewSession("MultiInfo") }.MultiinfoCertificate);
        }

        [Theory]
        [InlineData("MultiInfo", true)]
        [InlineData("SmsApi", false)]
        public void IsVisibleOnlyForMultiInfo(string service, bool visible)
        {
            Assert.Equal(visible, new SmsingCertificatesExtender { Session = GatewayFixture.NewSession(service) }.IsVisible);
        }

        /// <summary>
        /// The first recipient's leading space and plus sign must be gone by the time it reaches
        /// the gateway. Last(2) is read before the long send so it holds the batch. The
        /// 200-character text must yield two consecutive ids joined by a comma, starting from the
        /// last recorded id, so 41 gives "41,42".
        /// </summary>
        [Fact]
        public void MultiInfoSendsShortAndLongTextsWithTheChosenCertificate()
        {
            var sms = GatewayFixture.NewService(StoreCertificate("MultiInfo"));

            var outputs = sms.SendSms(new[] { " +48500600700", "48500600701" }, "Dzień dobry");
            var accepted = fixture.Last(2);
            var long_ = sms.SendSms("48500600700", new string('x', 200));
            var firstPart = long.Parse(fixture.Last(1)[0].Id);

            Assert.Equal(accepted.Select(m => m.Id), outputs.Select(o => o.Id));
            Assert.Equal(new[] { "48500600700", "48500600701" }, accepted.Select(m => m.Recipient));
            Assert.All(accepted, m => Assert.Equal("usługa 7", m.Sender));
            Assert.All(outputs, o => Assert.Equal(SmsStatus.Send, o.Status));
            Assert.Equal($"{firstPart},{firstPart + 1}", long_.Id);
            Assert.Equal(SmsStatus.Send, long_.Status);
        }

        /// <summary>
        /// The gateway's fault text comes back as the Id with status Error. NewService builds the
        /// service through reflection, so the constructor's missing-certificate error arrives
        /// wrapped in TargetInvocationException.
        /// </summary>
        [Fact]
        public void MultiInfoGivesTheFaultOfAWrongPasswordAndNeedsACertificate()
        {
            var output = GatewayFixture.NewService(StoreCertificate("MultiInfo", "wrong")).SendSms("48500600700", "Test");

            Assert.Equal(("Nieprawidłowy login lub hasło", SmsStatus.Error), (output.Id, output.Status));
            var error = Assert.Throws<System.Reflection.TargetInvocationException>(() => GatewayFixture.NewService(GatewayFixture.NewSession("MultiInfo")));
            Assert.Equal("Brak certyfikatu", error.InnerException.Message);
        }
    }
}
