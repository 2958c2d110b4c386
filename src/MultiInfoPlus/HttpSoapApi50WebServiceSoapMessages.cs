namespace Mirivio.Smsing.MultiInfoPlus
{
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [MessageContractAttribute(IsWrapped = false)]
    internal partial class GetSmsRequest
    {
        [MessageBodyMemberAttribute(Name = "GetSms", Namespace = "http://www.multiinfo.plus.pl", Order = 0)]
        public GetSmsRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class GetSmsRequestBody
    {
        [DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public string login;
        [DataMemberAttribute(EmitDefaultValue = false, Order = 1)]
        public string password;
        [DataMemberAttribute(Order = 2)]
        public int serviceId;
        [DataMemberAttribute(Order = 3)]
        public int timeout;
        [DataMemberAttribute(Order = 4)]
        public bool manualConfirm;
        [DataMemberAttribute(Order = 5)]
        public bool deleteContent;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [MessageContractAttribute(IsWrapped = false)]
    internal partial class GetSmsResponse
    {
        [MessageBodyMemberAttribute(Name = "GetSmsResponse", Namespace = "http://www.multiinfo.plus.pl", Order = 0)]
        public GetSmsResponseBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class GetSmsResponseBody
    {
        [DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public ApiSmsIn GetSmsResult;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [MessageContractAttribute(IsWrapped = false)]
    internal partial class ConfirmSmsRequest
    {
        [MessageBodyMemberAttribute(Name = "ConfirmSms", Namespace = "http://www.multiinfo.plus.pl", Order = 0)]
        public ConfirmSmsRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class ConfirmSmsRequestBody
    {
        [DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public string login;
        [DataMemberAttribute(EmitDefaultValue = false, Order = 1)]
        public string password;
        [DataMemberAttribute(Order = 2)]
        public long smsId;
        [DataMemberAttribute(Order = 3)]
        public bool deleteContent;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [MessageContractAttribute(IsWrapped = false)]
    internal partial class ConfirmSmsResponse
    {
        [MessageBodyMemberAttribute(Name = "ConfirmSmsResponse", Namespace = "http://www.multiinfo.plus.pl", Order = 0)]
        public ConfirmSmsResponseBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class ConfirmSmsResponseBody
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [MessageContractAttribute(IsWrapped = false)]
    internal partial class SendSmsRequest
    {
        [MessageBodyMemberAttribute(Name = "SendSms", Namespace = "http://www.multiinfo.plus.pl", Order = 0)]
        public SendSmsRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class SendSmsRequestBody
    {
        [DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public string login;
        [DataMemberAttribute(EmitDefaultValue = false, Order = 1)]
        public string password;
        [DataMemberAttribute(EmitDefaultValue = false, Order = 2)]
        public ApiSmsOut smsOut;
        [DataMemberAttribute(Order = 3)]
        public bool advancedEncoding;
        [DataMemberAttribute(Order = 4)]
        public bool deleteContent;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [MessageContractAttribute(IsWrapped = false)]
    internal partial class SendSmsResponse
    {
        [MessageBodyMemberAttribute(Name = "SendSmsResponse", Namespace = "http://www.multiinfo.plus.pl", Order = 0)]
        public SendSmsResponseBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class SendSmsResponseBody
    {
        [DataMemberAttribute(Order = 0)]
        public long SendSmsResult;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [MessageContractAttribute(IsWrapped = false)]
    internal partial class SendSmsRawRequest
    {
        [MessageBodyMemberAttribute(Name = "SendSmsRaw", Namespace = "http://www.multiinfo.plus.pl", Order = 0)]
        public SendSmsRawRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class SendSmsRawRequestBody
    {
        [DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public string login;
        [DataMemberAttribute(EmitDefaultValue = false, Order = 1)]
        public string password;
        [DataMemberAttribute(EmitDefaultValue = false, Order = 2)]
        public ApiSmsOutRaw smsOutRaw;
        [DataMemberAttribute(Order = 3)]
        public bool deleteContent;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [MessageContractAttribute(IsWrapped = false)]
    internal partial class SendSmsRawResponse
    {
        [MessageBodyMemberAttribute(Name = "SendSmsRawResponse", Namespace = "http://www.multiinfo.plus.pl", Order = 0)]
        public SendSmsRawResponseBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class SendSmsRawResponseBody
    {
        [DataMemberAttribute(Order = 0)]
        public long SendSmsRawResult;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [MessageContractAttribute(IsWrapped = false)]
    internal partial class SendSmsLongRequest
    {
        [MessageBodyMemberAttribute(Name = "SendSmsLong", Namespace = "http://www.multiinfo.plus.pl", Order = 0)]
        public SendSmsLongRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class SendSmsLongRequestBody
    {
        [DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public string login;
        [DataMemberAttribute(EmitDefaultValue = false, Order = 1)]
        public string password;
        [DataMemberAttribute(EmitDefaultValue = false, Order = 2)]
        public ApiSmsOut smsOut;
        [DataMemberAttribute(Order = 3)]
        public bool advancedEncoding;
        [DataMemberAttribute(Order = 4)]
        public bool deleteContent;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [MessageContractAttribute(IsWrapped = false)]
    internal partial class SendSmsLongResponse
    {
        [MessageBodyMemberAttribute(Name = "SendSmsLongResponse", Namespace = "http://www.multiinfo.plus.pl", Order = 0)]
        public SendSmsLongResponseBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class SendSmsLongResponseBody
    {
        [DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public ArrayOfLong SendSmsLongResult;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [MessageContractAttribute(IsWrapped = false)]
    internal partial class CancelSmsRequest
    {
        [MessageBodyMemberAttribute(Name = "CancelSms", Namespace = "http://www.multiinfo.plus.pl", Order = 0)]
        public CancelSmsRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class CancelSmsRequestBody
    {
        [DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public string login;
        [DataMemberAttribute(EmitDefaultValue = false, Order = 1)]
        public string password;
        [DataMemberAttribute(Order = 2)]
        public long smsId;
        [DataMemberAttribute(Order = 3)]
        public bool deleteContent;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [MessageContractAttribute(IsWrapped = false)]
    internal partial class CancelSmsResponse
    {
        [MessageBodyMemberAttribute(Name = "CancelSmsResponse", Namespace = "http://www.multiinfo.plus.pl", Order = 0)]
        public CancelSmsResponseBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class CancelSmsResponseBody
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [MessageContractAttribute(IsWrapped = false)]
    internal partial class InfoSmsRequest
    {
        [MessageBodyMemberAttribute(Name = "InfoSms", Namespace = "http://www.multiinfo.plus.pl", Order = 0)]
        public InfoSmsRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class InfoSmsRequestBody
    {
        [DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public string login;
        [DataMemberAttribute(EmitDefaultValue = false, Order = 1)]
        public string password;
        [DataMemberAttribute(Order = 2)]
        public long smsId;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [MessageContractAttribute(IsWrapped = false)]
    internal partial class InfoSmsResponse
    {
        [MessageBodyMemberAttribute(Name = "InfoSmsResponse", Namespace = "http://www.multiinfo.plus.pl", Order = 0)]
        public InfoSmsResponseBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class InfoSmsResponseBody
    {
        [DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public ApiSmsOutInfo InfoSmsResult;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [MessageContractAttribute(IsWrapped = false)]
    internal partial class PackageSendRequest
    {
        [MessageBodyMemberAttribute(Name = "PackageSend", Namespace = "http://www.multiinfo.plus.pl", Order = 0)]
        public PackageSendRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class PackageSendRequestBody
    {
        [DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public string login;
        [DataMemberAttribute(EmitDefaultValue = false, Order = 1)]
        public string password;
        [DataMemberAttribute(Order = 2)]
        public int serviceId;
        [DataMemberAttribute(EmitDefaultValue = false, Order = 3)]
        public string text;
        [DataMemberAttribute(EmitDefaultValue = false, Order = 4)]
        public ApiPackageNumber[] dests;
        [DataMemberAttribute(EmitDefaultValue = false, Order = 5)]
        public string startDate;
        [DataMemberAttribute(Order = 6)]
        public bool delivNotifRequest;
        [DataMemberAttribute(EmitDefaultValue = false, Order = 7)]
        public string orig;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [MessageContractAttribute(IsWrapped = false)]
    internal partial class PackageSendResponse
    {
        [MessageBodyMemberAttribute(Name = "PackageSendResponse", Namespace = "http://www.multiinfo.plus.pl", Order = 0)]
        public PackageSendResponseBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class PackageSendResponseBody
    {
        [DataMemberAttribute(Order = 0)]
        public int PackageSendResult;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [MessageContractAttribute(IsWrapped = false)]
    internal partial class PackageInfoRequest
    {
        [MessageBodyMemberAttribute(Name = "PackageInfo", Namespace = "http://www.multiinfo.plus.pl", Order = 0)]
        public PackageInfoRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class PackageInfoRequestBody
    {
        [DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public string login;
        [DataMemberAttribute(EmitDefaultValue = false, Order = 1)]
        public string password;
        [DataMemberAttribute(Order = 2)]
        public int packageId;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [MessageContractAttribute(IsWrapped = false)]
    internal partial class PackageInfoResponse
    {
        [MessageBodyMemberAttribute(Name = "PackageInfoResponse", Namespace = "http://www.multiinfo.plus.pl", Order = 0)]
        public PackageInfoResponseBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class PackageInfoResponseBody
    {
        [DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public ApiPackageInfo PackageInfoResult;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [MessageContractAttribute(IsWrapped = false)]
    internal partial class TunnelOpenRequest
    {
        [MessageBodyMemberAttribute(Name = "TunnelOpen", Namespace = "http://www.multiinfo.plus.pl", Order = 0)]
        public TunnelOpenRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class TunnelOpenRequestBody
    {
        [DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public string login;
        [DataMemberAttribute(EmitDefaultValue = false, Order = 1)]
        public string password;
        [DataMemberAttribute(Order = 2)]
        public int serviceId;
        [DataMemberAttribute(EmitDefaultValue = false, Order = 3)]
        public string orig;
        [DataMemberAttribute(Order = 4)]
        public int timeout;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [MessageContractAttribute(IsWrapped = false)]
    internal partial class TunnelOpenResponse
    {
        [MessageBodyMemberAttribute(Name = "TunnelOpenResponse", Namespace = "http://www.multiinfo.plus.pl", Order = 0)]
        public TunnelOpenResponseBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class TunnelOpenResponseBody
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [MessageContractAttribute(IsWrapped = false)]
    internal partial class TunnelCloseRequest
    {
        [MessageBodyMemberAttribute(Name = "TunnelClose", Namespace = "http://www.multiinfo.plus.pl", Order = 0)]
        public TunnelCloseRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class TunnelCloseRequestBody
    {
        [DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public string login;
        [DataMemberAttribute(EmitDefaultValue = false, Order = 1)]
        public string password;
        [DataMemberAttribute(Order = 2)]
        public int serviceId;
        [DataMemberAttribute(EmitDefaultValue = false, Order = 3)]
        public string orig;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [MessageContractAttribute(IsWrapped = false)]
    internal partial class TunnelCloseResponse
    {
        [MessageBodyMemberAttribute(Name = "TunnelCloseResponse", Namespace = "http://www.multiinfo.plus.pl", Order = 0)]
        public TunnelCloseResponseBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class TunnelCloseResponseBody
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [MessageContractAttribute(IsWrapped = false)]
    internal partial class PackageFullInfoRequest
    {
        [MessageBodyMemberAttribute(Name = "PackageFullInfo", Namespace = "http://www.multiinfo.plus.pl", Order = 0)]
        public PackageFullInfoRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class PackageFullInfoRequestBody
    {
        [DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public string login;
        [DataMemberAttribute(EmitDefaultValue = false, Order = 1)]
        public string password;
        [DataMemberAttribute(Order = 2)]
        public int packageId;
        [DataMemberAttribute(EmitDefaultValue = false, Order = 3)]
        public string fileFormat;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [MessageContractAttribute(IsWrapped = false)]
    internal partial class PackageFullInfoResponse
    {
        [MessageBodyMemberAttribute(Name = "PackageFullInfoResponse", Namespace = "http://www.multiinfo.plus.pl", Order = 0)]
        public PackageFullInfoResponseBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class PackageFullInfoResponseBody
    {
        [DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public ApiPackageFullInfo PackageFullInfoResult;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [MessageContractAttribute(IsWrapped = false)]
    internal partial class GetReportRequest
    {
        [MessageBodyMemberAttribute(Name = "GetReport", Namespace = "http://www.multiinfo.plus.pl", Order = 0)]
        public GetReportRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class GetReportRequestBody
    {
        [DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public string login;
        [DataMemberAttribute(EmitDefaultValue = false, Order = 1)]
        public string password;
        [DataMemberAttribute(Order = 2)]
        public int reportId;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [MessageContractAttribute(IsWrapped = false)]
    internal partial class GetReportResponse
    {
        [MessageBodyMemberAttribute(Name = "GetReportResponse", Namespace = "http://www.multiinfo.plus.pl", Order = 0)]
        public GetReportResponseBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class GetReportResponseBody
    {
        [DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public ApiReport GetReportResult;
    }
}
