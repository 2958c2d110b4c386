namespace Mirivio.Smsing.MultiInfoPlus
{
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Name = "ApiSmsOut", Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class ApiSmsOut
    {
        [DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public string Data { get; set; }

        [DataMemberAttribute(EmitDefaultValue = false, Order = 1)]
        public string Destination { get; set; }

        [DataMemberAttribute(Order = 2)]
        public int ServiceId { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [CollectionDataContractAttribute(Name = "ArrayOfLong", Namespace = "http://www.multiinfo.plus.pl", ItemName = "long")]
    internal class ArrayOfLong : System.Collections.Generic.List<long>
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Name = "ApiSmsIn", Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class ApiSmsIn
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Name = "ApiSmsOutRaw", Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class ApiSmsOutRaw
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Name = "ApiSmsOutInfo", Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class ApiSmsOutInfo
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Name = "ApiPackageNumber", Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class ApiPackageNumber
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Name = "ApiPackageInfo", Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class ApiPackageInfo
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Name = "ApiPackageFullInfo", Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class ApiPackageFullInfo
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [DataContractAttribute(Name = "ApiReport", Namespace = "http://www.multiinfo.plus.pl")]
    internal partial class ApiReport
    {
    }
}
