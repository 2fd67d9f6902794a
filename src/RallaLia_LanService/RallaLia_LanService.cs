namespace CWBB.RallaLia_LanService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="RallaLia_LanServiceSoap", Namespace="http://www.RallaLia.net.cn")]
    public class RallaLia_LanService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public RallaLia_LanService(string IP) {
            this.Url = "http://"+IP+"/RallaLia_LanService/RallaLia_LanService.asmx";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/SelectData3", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SelectData3(string Type, string imonth, string CompName, string HostIP, string UserName, string UserPwd, string HostIP2, string UserName2, string UserPwd2, string reportcode) {
            object[] results = this.Invoke("SelectData3", new object[] {
                        Type,
                        imonth,
                        CompName,
                        HostIP,
                        UserName,
                        UserPwd,
                        HostIP2,
                        UserName2,
                        UserPwd2,
                        reportcode});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/SubmitReport2", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SubmitReport2(string UserName, string UserPwd, string CompName, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] bData, string HostIP) {
            object[] results = this.Invoke("SubmitReport2", new object[] {
                        UserName,
                        UserPwd,
                        CompName,
                        bData,
                        HostIP});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/SerData2", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SerData2(string UserName, string UserPwd, string CompName, System.Data.DataSet ds, string HostIP) {
            object[] results = this.Invoke("SerData2", new object[] {
                        UserName,
                        UserPwd,
                        CompName,
                        ds,
                        HostIP});
            return ((string)(results[0]));
        }
    }
}
