using Mirivio.Business;
using System;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace Mirivio.Smsing.MultiInfoPlus {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal class HttpSoapApi50WebServiceSoapClient : System.ServiceModel.ClientBase<HttpSoapApi50WebServiceSoap>, HttpSoapApi50WebServiceSoap {

        public enum EndpointConfiguration
        {

            HttpSoapApi50WebServiceSoap,

            HttpSoapApi50WebServiceSoap12,
        }

        private readonly string _certificatePath;
        private readonly byte[] _certificateByte;
        private X509Certificate2 _x509Certificate2;
        private static void ConfigureEndpoint(System.ServiceModel.Description.ServiceEndpoint serviceEndpoint, System.ServiceModel.Description.ClientCredentials clientCredentials) {
            throw new NotSupportedException();
        }

        public HttpSoapApi50WebServiceSoapClient(EndpointConfiguration endpointConfiguration)
            : base(HttpSoapApi50WebServiceSoapClient.GetBindingForEndpoint(endpointConfiguration), HttpSoapApi50WebServiceSoapClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }

        public HttpSoapApi50WebServiceSoapClient(EndpointConfiguration endpointConfiguration, string remoteAddress)
            : base(HttpSoapApi50WebServiceSoapClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }

        public HttpSoapApi50WebServiceSoapClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress)
            : base(HttpSoapApi50WebServiceSoapClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }

        public HttpSoapApi50WebServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
            : base(binding, remoteAddress) {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSmsResponse HttpSoapApi50WebServiceSoap.GetSms(GetSmsRequest request) {
            return base.Channel.GetSms(request);
        }

        public ApiSmsIn GetSms(string login, string password, int serviceId, int timeout, bool manualConfirm, bool deleteContent) {
            GetSmsRequest inValue = new GetSmsRequest();
            inValue.Body = new GetSmsRequestBody();
            inValue.Body.login = login;
            inValue.Body.password = password;
            inValue.Body.serviceId = serviceId;
            inValue.Body.timeout = timeout;
            inValue.Body.manualConfirm = manualConfirm;
            inValue.Body.deleteContent = deleteContent;
            GetSmsResponse retVal = ((HttpSoapApi50WebServiceSoap)(this)).GetSms(inValue);
            return retVal.Body.GetSmsResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSmsResponse> HttpSoapApi50WebServiceSoap.GetSmsAsync(GetSmsRequest request) {
            return base.Channel.GetSmsAsync(request);
        }

        public System.Threading.Tasks.Task<GetSmsResponse> GetSmsAsync(string login, string password, int serviceId, int timeout, bool manualConfirm, bool deleteContent) {
            GetSmsRequest inValue = new GetSmsRequest();
            inValue.Body = new GetSmsRequestBody();
            inValue.Body.login = login;
            inValue.Body.password = password;
            inValue.Body.serviceId = serviceId;
            inValue.Body.timeout = timeout;
            inValue.Body.manualConfirm = manualConfirm;
            inValue.Body.deleteContent = deleteContent;
            return ((HttpSoapApi50WebServiceSoap)(this)).GetSmsAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ConfirmSmsResponse HttpSoapApi50WebServiceSoap.ConfirmSms(ConfirmSmsRequest request) {
            return base.Channel.ConfirmSms(request);
        }

        public void ConfirmSms(string login, string password, long smsId, bool deleteContent) {
            ConfirmSmsRequest inValue = new ConfirmSmsRequest();
            inValue.Body = new ConfirmSmsRequestBody();
            inValue.Body.login = login;
            inValue.Body.password = password;
            inValue.Body.smsId = smsId;
            inValue.Body.deleteContent = deleteContent;
            ConfirmSmsResponse retVal = ((HttpSoapApi50WebServiceSoap)(this)).ConfirmSms(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ConfirmSmsResponse> HttpSoapApi50WebServiceSoap.ConfirmSmsAsync(ConfirmSmsRequest request) {
            return base.Channel.ConfirmSmsAsync(request);
        }

        public System.Threading.Tasks.Task<ConfirmSmsResponse> ConfirmSmsAsync(string login, string password, long smsId, bool deleteContent) {
            ConfirmSmsRequest inValue = new ConfirmSmsRequest();
            inValue.Body = new ConfirmSmsRequestBody();
            inValue.Body.login = login;
            inValue.Body.password = password;
            inValue.Body.smsId = smsId;
            inValue.Body.deleteContent = deleteContent;
            return ((HttpSoapApi50WebServiceSoap)(this)).ConfirmSmsAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SendSmsResponse HttpSoapApi50WebServiceSoap.SendSms(SendSmsRequest request) {
            return base.Channel.SendSms(request);
        }

        public long SendSms(string login, string password, ApiSmsOut smsOut, bool advancedEncoding, bool deleteContent) {
            SendSmsRequest inValue = new SendSmsRequest();
            inValue.Body = new SendSmsRequestBody();
            inValue.Body.login = login;
            inValue.Body.password = password;
            inValue.Body.smsOut = smsOut;
            inValue.Body.advancedEncoding = advancedEncoding;
            inValue.Body.deleteContent = deleteContent;
            SendSmsResponse retVal = ((HttpSoapApi50WebServiceSoap)(this)).SendSms(inValue);
            return retVal.Body.SendSmsResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SendSmsResponse> HttpSoapApi50WebServiceSoap.SendSmsAsync(SendSmsRequest request) {
            return base.Channel.SendSmsAsync(request);
        }

        public System.Threading.Tasks.Task<SendSmsResponse> SendSmsAsync(string login, string password, ApiSmsOut smsOut, bool advancedEncoding, bool deleteContent) {
            SendSmsRequest inValue = new SendSmsRequest();
            inValue.Body = new SendSmsRequestBody();
            inValue.Body.login = login;
            inValue.Body.password = password;
            inValue.Body.smsOut = smsOut;
            inValue.Body.advancedEncoding = advancedEncoding;
            inValue.Body.deleteContent = deleteContent;
            return ((HttpSoapApi50WebServiceSoap)(this)).SendSmsAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SendSmsRawResponse HttpSoapApi50WebServiceSoap.SendSmsRaw(SendSmsRawRequest request) {
            return base.Channel.SendSmsRaw(request);
        }

        public long SendSmsRaw(string login, string password, ApiSmsOutRaw smsOutRaw, bool deleteContent) {
            SendSmsRawRequest inValue = new SendSmsRawRequest();
            inValue.Body = new SendSmsRawRequestBody();
            inValue.Body.login = login;
            inValue.Body.password = password;
            inValue.Body.smsOutRaw = smsOutRaw;
            inValue.Body.deleteContent = deleteContent;
            SendSmsRawResponse retVal = ((HttpSoapApi50WebServiceSoap)(this)).SendSmsRaw(inValue);
            return retVal.Body.SendSmsRawResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SendSmsRawResponse> HttpSoapApi50WebServiceSoap.SendSmsRawAsync(SendSmsRawRequest request) {
            return base.Channel.SendSmsRawAsync(request);
        }

        public System.Threading.Tasks.Task<SendSmsRawResponse> SendSmsRawAsync(string login, string password, ApiSmsOutRaw smsOutRaw, bool deleteContent) {
            SendSmsRawRequest inValue = new SendSmsRawRequest();
            inValue.Body = new SendSmsRawRequestBody();
            inValue.Body.login = login;
            inValue.Body.password = password;
            inValue.Body.smsOutRaw = smsOutRaw;
            inValue.Body.deleteContent = deleteContent;
            return ((HttpSoapApi50WebServiceSoap)(this)).SendSmsRawAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SendSmsLongResponse HttpSoapApi50WebServiceSoap.SendSmsLong(SendSmsLongRequest request) {
            return base.Channel.SendSmsLong(request);
        }

        public ArrayOfLong SendSmsLong(string login, string password, ApiSmsOut smsOut, bool advancedEncoding, bool deleteContent) {
            SendSmsLongRequest inValue = new SendSmsLongRequest();
            inValue.Body = new SendSmsLongRequestBody();
            inValue.Body.login = login;
            inValue.Body.password = password;
            inValue.Body.smsOut = smsOut;
            inValue.Body.advancedEncoding = advancedEncoding;
            inValue.Body.deleteContent = deleteContent;
            SendSmsLongResponse retVal = ((HttpSoapApi50WebServiceSoap)(this)).SendSmsLong(inValue);
            return retVal.Body.SendSmsLongResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SendSmsLongResponse> HttpSoapApi50WebServiceSoap.SendSmsLongAsync(SendSmsLongRequest request) {
            return base.Channel.SendSmsLongAsync(request);
        }

        public System.Threading.Tasks.Task<SendSmsLongResponse> SendSmsLongAsync(string login, string password, ApiSmsOut smsOut, bool advancedEncoding, bool deleteContent) {
            SendSmsLongRequest inValue = new SendSmsLongRequest();
            inValue.Body = new SendSmsLongRequestBody();
            inValue.Body.login = login;
            inValue.Body.password = password;
            inValue.Body.smsOut = smsOut;
            inValue.Body.advancedEncoding = advancedEncoding;
            inValue.Body.deleteContent = deleteContent;
            return ((HttpSoapApi50WebServiceSoap)(this)).SendSmsLongAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        CancelSmsResponse HttpSoapApi50WebServiceSoap.CancelSms(CancelSmsRequest request) {
            return base.Channel.CancelSms(request);
        }

        public void CancelSms(string login, string password, long smsId, bool deleteContent) {
            CancelSmsRequest inValue = new CancelSmsRequest();
            inValue.Body = new CancelSmsRequestBody();
            inValue.Body.login = login;
            inValue.Body.password = password;
            inValue.Body.smsId = smsId;
            inValue.Body.deleteContent = deleteContent;
            CancelSmsResponse retVal = ((HttpSoapApi50WebServiceSoap)(this)).CancelSms(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CancelSmsResponse> HttpSoapApi50WebServiceSoap.CancelSmsAsync(CancelSmsRequest request) {
            return base.Channel.CancelSmsAsync(request);
        }

        public System.Threading.Tasks.Task<CancelSmsResponse> CancelSmsAsync(string login, string password, long smsId, bool deleteContent) {
            CancelSmsRequest inValue = new CancelSmsRequest();
            inValue.Body = new CancelSmsRequestBody();
            inValue.Body.login = login;
            inValue.Body.password = password;
            inValue.Body.smsId = smsId;
            inValue.Body.deleteContent = deleteContent;
            return ((HttpSoapApi50WebServiceSoap)(this)).CancelSmsAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        InfoSmsResponse HttpSoapApi50WebServiceSoap.InfoSms(InfoSmsRequest request) {
            return base.Channel.InfoSms(request);
        }

        public ApiSmsOutInfo InfoSms(string login, string password, long smsId) {
            InfoSmsRequest inValue = new InfoSmsRequest();
            inValue.Body = new InfoSmsRequestBody();
            inValue.Body.login = login;
            inValue.Body.password = password;
            inValue.Body.smsId = smsId;
            InfoSmsResponse retVal = ((HttpSoapApi50WebServiceSoap)(this)).InfoSms(inValue);
            return retVal.Body.InfoSmsResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<InfoSmsResponse> HttpSoapApi50WebServiceSoap.InfoSmsAsync(InfoSmsRequest request) {
            return base.Channel.InfoSmsAsync(request);
        }

        public System.Threading.Tasks.Task<InfoSmsResponse> InfoSmsAsync(string login, string password, long smsId) {
            InfoSmsRequest inValue = new InfoSmsRequest();
            inValue.Body = new InfoSmsRequestBody();
            inValue.Body.login = login;
            inValue.Body.password = password;
            inValue.Body.smsId = smsId;
            return ((HttpSoapApi50WebServiceSoap)(this)).InfoSmsAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        PackageSendResponse HttpSoapApi50WebServiceSoap.PackageSend(PackageSendRequest request) {
            return base.Channel.PackageSend(request);
        }

        public int PackageSend(string login, string password, int serviceId, string text, ApiPackageNumber[] dests, string startDate, bool delivNotifRequest, string orig) {
            PackageSendRequest inValue = new PackageSendRequest();
            inValue.Body = new PackageSendRequestBody();
            inValue.Body.login = login;
            inValue.Body.password = password;
            inValue.Body.serviceId = serviceId;
            inValue.Body.text = text;
            inValue.Body.dests = dests;
            inValue.Body.startDate = startDate;
            inValue.Body.delivNotifRequest = delivNotifRequest;
            inValue.Body.orig = orig;
            PackageSendResponse retVal = ((HttpSoapApi50WebServiceSoap)(this)).PackageSend(inValue);
            return retVal.Body.PackageSendResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PackageSendResponse> HttpSoapApi50WebServiceSoap.PackageSendAsync(PackageSendRequest request) {
            return base.Channel.PackageSendAsync(request);
        }

        public System.Threading.Tasks.Task<PackageSendResponse> PackageSendAsync(string login, string password, int serviceId, string text, ApiPackageNumber[] dests, string startDate, bool delivNotifRequest, string orig) {
            PackageSendRequest inValue = new PackageSendRequest();
            inValue.Body = new PackageSendRequestBody();
            inValue.Body.login = login;
            inValue.Body.password = password;
            inValue.Body.serviceId = serviceId;
            inValue.Body.text = text;
            inValue.Body.dests = dests;
            inValue.Body.startDate = startDate;
            inValue.Body.delivNotifRequest = delivNotifRequest;
            inValue.Body.orig = orig;
            return ((HttpSoapApi50WebServiceSoap)(this)).PackageSendAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        PackageInfoResponse HttpSoapApi50WebServiceSoap.PackageInfo(PackageInfoRequest request) {
            return base.Channel.PackageInfo(request);
        }

        public ApiPackageInfo PackageInfo(string login, string password, int packageId) {
            PackageInfoRequest inValue = new PackageInfoRequest();
            inValue.Body = new PackageInfoRequestBody();
            inValue.Body.login = login;
            inValue.Body.password = password;
            inValue.Body.packageId = packageId;
            PackageInfoResponse retVal = ((HttpSoapApi50WebServiceSoap)(this)).PackageInfo(inValue);
            return retVal.Body.PackageInfoResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PackageInfoResponse> HttpSoapApi50WebServiceSoap.PackageInfoAsync(PackageInfoRequest request) {
            return base.Channel.PackageInfoAsync(request);
        }

        public System.Threading.Tasks.Task<PackageInfoResponse> PackageInfoAsync(string login, string password, int packageId) {
            PackageInfoRequest inValue = new PackageInfoRequest();
            inValue.Body = new PackageInfoRequestBody();
            inValue.Body.login = login;
            inValue.Body.password = password;
            inValue.Body.packageId = packageId;
            return ((HttpSoapApi50WebServiceSoap)(this)).PackageInfoAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TunnelOpenResponse HttpSoapApi50WebServiceSoap.TunnelOpen(TunnelOpenRequest request) {
            return base.Channel.TunnelOpen(request);
        }

        public void TunnelOpen(string login, string password, int serviceId, string orig, int timeout) {
            TunnelOpenRequest inValue = new TunnelOpenRequest();
            inValue.Body = new TunnelOpenRequestBody();
            inValue.Body.login = login;
            inValue.Body.password = password;
            inValue.Body.serviceId = serviceId;
            inValue.Body.orig = orig;
            inValue.Body.timeout = timeout;
            TunnelOpenResponse retVal = ((HttpSoapApi50WebServiceSoap)(this)).TunnelOpen(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TunnelOpenResponse> HttpSoapApi50WebServiceSoap.TunnelOpenAsync(TunnelOpenRequest request) {
            return base.Channel.TunnelOpenAsync(request);
        }

        public System.Threading.Tasks.Task<TunnelOpenResponse> TunnelOpenAsync(string login, string password, int serviceId, string orig, int timeout) {
            TunnelOpenRequest inValue = new TunnelOpenRequest();
            inValue.Body = new TunnelOpenRequestBody();
            inValue.Body.login = login;
            inValue.Body.password = password;
            inValue.Body.serviceId = serviceId;
            inValue.Body.orig = orig;
            inValue.Body.timeout = timeout;
            return ((HttpSoapApi50WebServiceSoap)(this)).TunnelOpenAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TunnelCloseResponse HttpSoapApi50WebServiceSoap.TunnelClose(TunnelCloseRequest request) {
            return base.Channel.TunnelClose(request);
        }

        public void TunnelClose(string login, string password, int serviceId, string orig) {
            TunnelCloseRequest inValue = new TunnelCloseRequest();
            inValue.Body = new TunnelCloseRequestBody();
            inValue.Body.login = login;
            inValue.Body.password = password;
            inValue.Body.serviceId = serviceId;
            inValue.Body.orig = orig;
            TunnelCloseResponse retVal = ((HttpSoapApi50WebServiceSoap)(this)).TunnelClose(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TunnelCloseResponse> HttpSoapApi50WebServiceSoap.TunnelCloseAsync(TunnelCloseRequest request) {
            return base.Channel.TunnelCloseAsync(request);
        }

        public System.Threading.Tasks.Task<TunnelCloseResponse> TunnelCloseAsync(string login, string password, int serviceId, string orig) {
            TunnelCloseRequest inValue = new TunnelCloseRequest();
            inValue.Body = new TunnelCloseRequestBody();
            inValue.Body.login = login;
            inValue.Body.password = password;
            inValue.Body.serviceId = serviceId;
            inValue.Body.orig = orig;
            return ((HttpSoapApi50WebServiceSoap)(this)).TunnelCloseAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        PackageFullInfoResponse HttpSoapApi50WebServiceSoap.PackageFullInfo(PackageFullInfoRequest request) {
            return base.Channel.PackageFullInfo(request);
        }

        public ApiPackageFullInfo PackageFullInfo(string login, string password, int packageId, string fileFormat) {
            PackageFullInfoRequest inValue = new PackageFullInfoRequest();
            inValue.Body = new PackageFullInfoRequestBody();
            inValue.Body.login = login;
            inValue.Body.password = password;
            inValue.Body.packageId = packageId;
            inValue.Body.fileFormat = fileFormat;
            PackageFullInfoResponse retVal = ((HttpSoapApi50WebServiceSoap)(this)).PackageFullInfo(inValue);
            return retVal.Body.PackageFullInfoResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PackageFullInfoResponse> HttpSoapApi50WebServiceSoap.PackageFullInfoAsync(PackageFullInfoRequest request) {
            return base.Channel.PackageFullInfoAsync(request);
        }

        public System.Threading.Tasks.Task<PackageFullInfoResponse> PackageFullInfoAsync(string login, string password, int packageId, string fileFormat) {
            PackageFullInfoRequest inValue = new PackageFullInfoRequest();
            inValue.Body = new PackageFullInfoRequestBody();
            inValue.Body.login = login;
            inValue.Body.password = password;
            inValue.Body.packageId = packageId;
            inValue.Body.fileFormat = fileFormat;
            return ((HttpSoapApi50WebServiceSoap)(this)).PackageFullInfoAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetReportResponse HttpSoapApi50WebServiceSoap.GetReport(GetReportRequest request) {
            return base.Channel.GetReport(request);
        }

        public ApiReport GetReport(string login, string password, int reportId) {
            GetReportRequest inValue = new GetReportRequest();
            inValue.Body = new GetReportRequestBody();
            inValue.Body.login = login;
            inValue.Body.password = password;
            inValue.Body.reportId = reportId;
            GetReportResponse retVal = ((HttpSoapApi50WebServiceSoap)(this)).GetReport(inValue);
            return retVal.Body.GetReportResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetReportResponse> HttpSoapApi50WebServiceSoap.GetReportAsync(GetReportRequest request) {
            return base.Channel.GetReportAsync(request);
        }

        public System.Threading.Tasks.Task<GetReportResponse> GetReportAsync(string login, string password, int reportId) {
            GetReportRequest inValue = new GetReportRequest();
            inValue.Body = new GetReportRequestBody();
            inValue.Body.login = login;
            inValue.Body.password = password;
            inValue.Body.reportId = reportId;
            return ((HttpSoapApi50WebServiceSoap)(this)).GetReportAsync(inValue);
        }

        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }

        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }

        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.HttpSoapApi50WebServiceSoap)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = int.MaxValue;
                result.AllowCookies = true;
                result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                return result;
            }
            if ((endpointConfiguration == EndpointConfiguration.HttpSoapApi50WebServiceSoap12)) {
                System.ServiceModel.Channels.CustomBinding result = new System.ServiceModel.Channels.CustomBinding();
                System.ServiceModel.Channels.TextMessageEncodingBindingElement textBindingElement = new System.ServiceModel.Channels.TextMessageEncodingBindingElement();
                textBindingElement.MessageVersion = System.ServiceModel.Channels.MessageVersion.CreateVersion(System.ServiceModel.EnvelopeVersion.Soap12, System.ServiceModel.Channels.AddressingVersion.None);
                result.Elements.Add(textBindingElement);
                System.ServiceModel.Channels.HttpsTransportBindingElement httpBindingElement = new System.ServiceModel.Channels.HttpsTransportBindingElement();
                httpBindingElement.AllowCookies = true;
                httpBindingElement.MaxBufferSize = int.MaxValue;
                httpBindingElement.MaxReceivedMessageSize = int.MaxValue;
                result.Elements.Add(httpBindingElement);
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }

        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.HttpSoapApi50WebServiceSoap)) {
                return new System.ServiceModel.EndpointAddress("https://api2.multiinfo.plus.pl/smsgw50.asmx");
            }
            if ((endpointConfiguration == EndpointConfiguration.HttpSoapApi50WebServiceSoap12)) {
                return new System.ServiceModel.EndpointAddress("https://api2.multiinfo.plus.pl/smsgw50.asmx");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }

        private HttpSoapApi50WebServiceSoapClient(string certificatePath, byte[] certificateByte, EndpointConfiguration endpointConfiguration)
            : base(HttpSoapApi50WebServiceSoapClient.GetBindingForEndpoint(endpointConfiguration), HttpSoapApi50WebServiceSoapClient.GetEndpointAddress(endpointConfiguration)) {
            this._certificateByte = certificateByte;
            this._certificatePath = certificatePath;
            this.Endpoint.Name = endpointConfiguration.ToString();
            this.ConfigureMultiinfoEndpoint(this.Endpoint, this.ClientCredentials);
        }

        public HttpSoapApi50WebServiceSoapClient(byte[] certificateByte)
            : this(string.Empty, certificateByte, EndpointConfiguration.HttpSoapApi50WebServiceSoap) {
        }

        public HttpSoapApi50WebServiceSoapClient(string certificatePath)
            : this(certificatePath, null, EndpointConfiguration.HttpSoapApi50WebServiceSoap) {
        }

        private X509Certificate2 X509Certificate2 {
            get {
                if (_x509Certificate2 == null) {
                    if (!String.IsNullOrEmpty(_certificatePath)) {
                        _x509Certificate2 = new X509Certificate2(_certificatePath);
                    }
                    else if (_certificateByte != null && _certificateByte.Length > 0) {
                        _x509Certificate2 = new X509Certificate2(this._certificateByte);
                    }
                    else {
                        throw new ArgumentException("Brak certyfikatu usługi MultiInfo");
                    }
                }
                return _x509Certificate2;
            }
        }

        private void ConfigureMultiinfoEndpoint(ServiceEndpoint serviceEndpoint, ClientCredentials clientCredentials) {
            clientCredentials.ClientCertificate.Certificate = this.X509Certificate2;

            BasicHttpBinding basicHttpBinding = serviceEndpoint.Binding as BasicHttpBinding;
            basicHttpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Certificate;
            basicHttpBinding.Security.Mode = BasicHttpSecurityMode.Transport;
        }
    }
}
