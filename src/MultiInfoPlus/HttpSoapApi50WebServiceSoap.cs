namespace Mirivio.Smsing.MultiInfoPlus
{
    using System.Threading.Tasks;
    using System;
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [ServiceContractAttribute(Namespace = "http://www.multiinfo.plus.pl", ConfigurationName = "MultiInfoPlus.HttpSoapApi50WebServiceSoap")]
    internal interface HttpSoapApi50WebServiceSoap
    {

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.multiinfo.plus.pl/GetSms", ReplyAction = "*")]
        GetSmsResponse GetSms(GetSmsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.multiinfo.plus.pl/GetSms", ReplyAction = "*")]
        System.Threading.Tasks.Task<GetSmsResponse> GetSmsAsync(GetSmsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.multiinfo.plus.pl/ConfirmSms", ReplyAction = "*")]
        ConfirmSmsResponse ConfirmSms(ConfirmSmsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.multiinfo.plus.pl/ConfirmSms", ReplyAction = "*")]
        System.Threading.Tasks.Task<ConfirmSmsResponse> ConfirmSmsAsync(ConfirmSmsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.multiinfo.plus.pl/SendSms", ReplyAction = "*")]
        SendSmsResponse SendSms(SendSmsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.multiinfo.plus.pl/SendSms", ReplyAction = "*")]
        System.Threading.Tasks.Task<SendSmsResponse> SendSmsAsync(SendSmsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.multiinfo.plus.pl/SendSmsRaw", ReplyAction = "*")]
        SendSmsRawResponse SendSmsRaw(SendSmsRawRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.multiinfo.plus.pl/SendSmsRaw", ReplyAction = "*")]
        System.Threading.Tasks.Task<SendSmsRawResponse> SendSmsRawAsync(SendSmsRawRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.multiinfo.plus.pl/SendSmsLong", ReplyAction = "*")]
        SendSmsLongResponse SendSmsLong(SendSmsLongRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.multiinfo.plus.pl/SendSmsLong", ReplyAction = "*")]
        System.Threading.Tasks.Task<SendSmsLongResponse> SendSmsLongAsync(SendSmsLongRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.multiinfo.plus.pl/CancelSms", ReplyAction = "*")]
        CancelSmsResponse CancelSms(CancelSmsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.multiinfo.plus.pl/CancelSms", ReplyAction = "*")]
        System.Threading.Tasks.Task<CancelSmsResponse> CancelSmsAsync(CancelSmsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.multiinfo.plus.pl/InfoSms", ReplyAction = "*")]
        InfoSmsResponse InfoSms(InfoSmsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.multiinfo.plus.pl/InfoSms", ReplyAction = "*")]
        System.Threading.Tasks.Task<InfoSmsResponse> InfoSmsAsync(InfoSmsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.multiinfo.plus.pl/PackageSend", ReplyAction = "*")]
        PackageSendResponse PackageSend(PackageSendRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.multiinfo.plus.pl/PackageSend", ReplyAction = "*")]
        System.Threading.Tasks.Task<PackageSendResponse> PackageSendAsync(PackageSendRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.multiinfo.plus.pl/PackageInfo", ReplyAction = "*")]
        PackageInfoResponse PackageInfo(PackageInfoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.multiinfo.plus.pl/PackageInfo", ReplyAction = "*")]
        System.Threading.Tasks.Task<PackageInfoResponse> PackageInfoAsync(PackageInfoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.multiinfo.plus.pl/TunnelOpen", ReplyAction = "*")]
        TunnelOpenResponse TunnelOpen(TunnelOpenRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.multiinfo.plus.pl/TunnelOpen", ReplyAction = "*")]
        System.Threading.Tasks.Task<TunnelOpenResponse> TunnelOpenAsync(TunnelOpenRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.multiinfo.plus.pl/TunnelClose", ReplyAction = "*")]
        TunnelCloseResponse TunnelClose(TunnelCloseRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.multiinfo.plus.pl/TunnelClose", ReplyAction = "*")]
        System.Threading.Tasks.Task<TunnelCloseResponse> TunnelCloseAsync(TunnelCloseRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.multiinfo.plus.pl/PackageFullInfo", ReplyAction = "*")]
        PackageFullInfoResponse PackageFullInfo(PackageFullInfoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.multiinfo.plus.pl/PackageFullInfo", ReplyAction = "*")]
        System.Threading.Tasks.Task<PackageFullInfoResponse> PackageFullInfoAsync(PackageFullInfoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.multiinfo.plus.pl/GetReport", ReplyAction = "*")]
        GetReportResponse GetReport(GetReportRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.multiinfo.plus.pl/GetReport", ReplyAction = "*")]
        System.Threading.Tasks.Task<GetReportResponse> GetReportAsync(GetReportRequest request);
    }
}
