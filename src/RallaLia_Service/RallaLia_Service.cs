namespace CWBB.RallaLia_Service {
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
    [System.Web.Services.WebServiceBindingAttribute(Name="RallaLia_ServiceSoap", Namespace="http://www.RallaLia.net.cn")]
    public class RallaLia_Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback RallaLiaOperationCompleted;
        
        private System.Threading.SendOrPostCallback SerData_CostOperationCompleted;
        
        private System.Threading.SendOrPostCallback SubmitReport_CostOperationCompleted;
        
        private System.Threading.SendOrPostCallback SubmitTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback SubmitTable_ZGSOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadReportFromWebSite_CostOperationCompleted;
        
        private System.Threading.SendOrPostCallback SubmitReportFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback SubmitReportFile_ZGSOperationCompleted;
        
        private System.Threading.SendOrPostCallback SerDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback SerData2OperationCompleted;
        
        private System.Threading.SendOrPostCallback SelectDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback SelectData_cailiaoOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsReportedOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsReported2OperationCompleted;
        
        private System.Threading.SendOrPostCallback IsReported3OperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadData_DayOperationCompleted;
        
        private System.Threading.SendOrPostCallback SerData_cailiaoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getTablesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFinanceTablesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReportStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReportStatus2OperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadReportFromWebSiteOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadReportFromWebSite2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllLiaoHaoOperationCompleted;
        
        private System.Threading.SendOrPostCallback SubmitReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback SubmitReport2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestConnectOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public RallaLia_Service() {
            this.Url = "http://localhost/RallaLia_Service/RallaLia_Service.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public RallaLia_Service(string IP)
        {
            this.Url = "http://"+IP+"/RallaLia_Service/RallaLia_Service.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true))
            {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else
            {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
       
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event RallaLiaCompletedEventHandler RallaLiaCompleted;
        
        /// <remarks/>
        public event SerData_CostCompletedEventHandler SerData_CostCompleted;
        
        /// <remarks/>
        public event SubmitReport_CostCompletedEventHandler SubmitReport_CostCompleted;
        
        /// <remarks/>
        public event SubmitTableCompletedEventHandler SubmitTableCompleted;
        
        /// <remarks/>
        public event SubmitTable_ZGSCompletedEventHandler SubmitTable_ZGSCompleted;
        
        /// <remarks/>
        public event UploadReportFromWebSite_CostCompletedEventHandler UploadReportFromWebSite_CostCompleted;
        
        /// <remarks/>
        public event SubmitReportFileCompletedEventHandler SubmitReportFileCompleted;
        
        /// <remarks/>
        public event SubmitReportFile_ZGSCompletedEventHandler SubmitReportFile_ZGSCompleted;
        
        /// <remarks/>
        public event SerDataCompletedEventHandler SerDataCompleted;
        
        /// <remarks/>
        public event SerData2CompletedEventHandler SerData2Completed;
        
        /// <remarks/>
        public event SelectDataCompletedEventHandler SelectDataCompleted;
        
        /// <remarks/>
        public event SelectData_cailiaoCompletedEventHandler SelectData_cailiaoCompleted;
        
        /// <remarks/>
        public event IsReportedCompletedEventHandler IsReportedCompleted;
        
        /// <remarks/>
        public event IsReported2CompletedEventHandler IsReported2Completed;
        
        /// <remarks/>
        public event IsReported3CompletedEventHandler IsReported3Completed;
        
        /// <remarks/>
        public event UploadData_DayCompletedEventHandler UploadData_DayCompleted;
        
        /// <remarks/>
        public event SerData_cailiaoCompletedEventHandler SerData_cailiaoCompleted;
        
        /// <remarks/>
        public event getTablesCompletedEventHandler getTablesCompleted;
        
        /// <remarks/>
        public event getFinanceTablesCompletedEventHandler getFinanceTablesCompleted;
        
        /// <remarks/>
        public event GetReportStatusCompletedEventHandler GetReportStatusCompleted;
        
        /// <remarks/>
        public event GetReportStatus2CompletedEventHandler GetReportStatus2Completed;
        
        /// <remarks/>
        public event UploadReportFromWebSiteCompletedEventHandler UploadReportFromWebSiteCompleted;
        
        /// <remarks/>
        public event UploadReportFromWebSite2CompletedEventHandler UploadReportFromWebSite2Completed;
        
        /// <remarks/>
        public event GetAllLiaoHaoCompletedEventHandler GetAllLiaoHaoCompleted;
        
        /// <remarks/>
        public event SubmitReportCompletedEventHandler SubmitReportCompleted;
        
        /// <remarks/>
        public event SubmitReport2CompletedEventHandler SubmitReport2Completed;
        
        /// <remarks/>
        public event GetNewDataCompletedEventHandler GetNewDataCompleted;
        
        /// <remarks/>
        public event TestConnectCompletedEventHandler TestConnectCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/RallaLia", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string RallaLia() {
            object[] results = this.Invoke("RallaLia", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRallaLia(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RallaLia", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public string EndRallaLia(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void RallaLiaAsync() {
            this.RallaLiaAsync(null);
        }
        
        /// <remarks/>
        public void RallaLiaAsync(object userState) {
            if ((this.RallaLiaOperationCompleted == null)) {
                this.RallaLiaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRallaLiaOperationCompleted);
            }
            this.InvokeAsync("RallaLia", new object[0], this.RallaLiaOperationCompleted, userState);
        }
        
        private void OnRallaLiaOperationCompleted(object arg) {
            if ((this.RallaLiaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RallaLiaCompleted(this, new RallaLiaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/SerData_Cost", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SerData_Cost(string UserName, string UserPwd, string CompName, System.Data.DataSet ds) {
            object[] results = this.Invoke("SerData_Cost", new object[] {
                        UserName,
                        UserPwd,
                        CompName,
                        ds});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSerData_Cost(string UserName, string UserPwd, string CompName, System.Data.DataSet ds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SerData_Cost", new object[] {
                        UserName,
                        UserPwd,
                        CompName,
                        ds}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndSerData_Cost(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SerData_CostAsync(string UserName, string UserPwd, string CompName, System.Data.DataSet ds) {
            this.SerData_CostAsync(UserName, UserPwd, CompName, ds, null);
        }
        
        /// <remarks/>
        public void SerData_CostAsync(string UserName, string UserPwd, string CompName, System.Data.DataSet ds, object userState) {
            if ((this.SerData_CostOperationCompleted == null)) {
                this.SerData_CostOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSerData_CostOperationCompleted);
            }
            this.InvokeAsync("SerData_Cost", new object[] {
                        UserName,
                        UserPwd,
                        CompName,
                        ds}, this.SerData_CostOperationCompleted, userState);
        }
        
        private void OnSerData_CostOperationCompleted(object arg) {
            if ((this.SerData_CostCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SerData_CostCompleted(this, new SerData_CostCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/SubmitReport_Cost", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SubmitReport_Cost(string UserName, string UserPwd, string CompName, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] bData) {
            object[] results = this.Invoke("SubmitReport_Cost", new object[] {
                        UserName,
                        UserPwd,
                        CompName,
                        bData});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSubmitReport_Cost(string UserName, string UserPwd, string CompName, byte[] bData, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SubmitReport_Cost", new object[] {
                        UserName,
                        UserPwd,
                        CompName,
                        bData}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndSubmitReport_Cost(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SubmitReport_CostAsync(string UserName, string UserPwd, string CompName, byte[] bData) {
            this.SubmitReport_CostAsync(UserName, UserPwd, CompName, bData, null);
        }
        
        /// <remarks/>
        public void SubmitReport_CostAsync(string UserName, string UserPwd, string CompName, byte[] bData, object userState) {
            if ((this.SubmitReport_CostOperationCompleted == null)) {
                this.SubmitReport_CostOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitReport_CostOperationCompleted);
            }
            this.InvokeAsync("SubmitReport_Cost", new object[] {
                        UserName,
                        UserPwd,
                        CompName,
                        bData}, this.SubmitReport_CostOperationCompleted, userState);
        }
        
        private void OnSubmitReport_CostOperationCompleted(object arg) {
            if ((this.SubmitReport_CostCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubmitReport_CostCompleted(this, new SubmitReport_CostCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/SubmitTable", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SubmitTable(string UserName, string UserPwd, string CompName, string sMonth, System.Data.DataSet ds) {
            object[] results = this.Invoke("SubmitTable", new object[] {
                        UserName,
                        UserPwd,
                        CompName,
                        sMonth,
                        ds});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSubmitTable(string UserName, string UserPwd, string CompName, string sMonth, System.Data.DataSet ds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SubmitTable", new object[] {
                        UserName,
                        UserPwd,
                        CompName,
                        sMonth,
                        ds}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndSubmitTable(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SubmitTableAsync(string UserName, string UserPwd, string CompName, string sMonth, System.Data.DataSet ds) {
            this.SubmitTableAsync(UserName, UserPwd, CompName, sMonth, ds, null);
        }
        
        /// <remarks/>
        public void SubmitTableAsync(string UserName, string UserPwd, string CompName, string sMonth, System.Data.DataSet ds, object userState) {
            if ((this.SubmitTableOperationCompleted == null)) {
                this.SubmitTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitTableOperationCompleted);
            }
            this.InvokeAsync("SubmitTable", new object[] {
                        UserName,
                        UserPwd,
                        CompName,
                        sMonth,
                        ds}, this.SubmitTableOperationCompleted, userState);
        }
        
        private void OnSubmitTableOperationCompleted(object arg) {
            if ((this.SubmitTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubmitTableCompleted(this, new SubmitTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/SubmitTable_ZGS", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SubmitTable_ZGS(string uCompName, string UserName, string UserPwd, string CompName, string sMonth, System.Data.DataSet ds, string iIndex) {
            object[] results = this.Invoke("SubmitTable_ZGS", new object[] {
                        uCompName,
                        UserName,
                        UserPwd,
                        CompName,
                        sMonth,
                        ds,
                        iIndex});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSubmitTable_ZGS(string uCompName, string UserName, string UserPwd, string CompName, string sMonth, System.Data.DataSet ds, string iIndex, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SubmitTable_ZGS", new object[] {
                        uCompName,
                        UserName,
                        UserPwd,
                        CompName,
                        sMonth,
                        ds,
                        iIndex}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndSubmitTable_ZGS(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SubmitTable_ZGSAsync(string uCompName, string UserName, string UserPwd, string CompName, string sMonth, System.Data.DataSet ds, string iIndex) {
            this.SubmitTable_ZGSAsync(uCompName, UserName, UserPwd, CompName, sMonth, ds, iIndex, null);
        }
        
        /// <remarks/>
        public void SubmitTable_ZGSAsync(string uCompName, string UserName, string UserPwd, string CompName, string sMonth, System.Data.DataSet ds, string iIndex, object userState) {
            if ((this.SubmitTable_ZGSOperationCompleted == null)) {
                this.SubmitTable_ZGSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitTable_ZGSOperationCompleted);
            }
            this.InvokeAsync("SubmitTable_ZGS", new object[] {
                        uCompName,
                        UserName,
                        UserPwd,
                        CompName,
                        sMonth,
                        ds,
                        iIndex}, this.SubmitTable_ZGSOperationCompleted, userState);
        }
        
        private void OnSubmitTable_ZGSOperationCompleted(object arg) {
            if ((this.SubmitTable_ZGSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubmitTable_ZGSCompleted(this, new SubmitTable_ZGSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/UploadReportFromWebSite_Cost", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UploadReportFromWebSite_Cost(string strParam, System.Data.DataSet ds) {
            object[] results = this.Invoke("UploadReportFromWebSite_Cost", new object[] {
                        strParam,
                        ds});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUploadReportFromWebSite_Cost(string strParam, System.Data.DataSet ds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UploadReportFromWebSite_Cost", new object[] {
                        strParam,
                        ds}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndUploadReportFromWebSite_Cost(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void UploadReportFromWebSite_CostAsync(string strParam, System.Data.DataSet ds) {
            this.UploadReportFromWebSite_CostAsync(strParam, ds, null);
        }
        
        /// <remarks/>
        public void UploadReportFromWebSite_CostAsync(string strParam, System.Data.DataSet ds, object userState) {
            if ((this.UploadReportFromWebSite_CostOperationCompleted == null)) {
                this.UploadReportFromWebSite_CostOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadReportFromWebSite_CostOperationCompleted);
            }
            this.InvokeAsync("UploadReportFromWebSite_Cost", new object[] {
                        strParam,
                        ds}, this.UploadReportFromWebSite_CostOperationCompleted, userState);
        }
        
        private void OnUploadReportFromWebSite_CostOperationCompleted(object arg) {
            if ((this.UploadReportFromWebSite_CostCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadReportFromWebSite_CostCompleted(this, new UploadReportFromWebSite_CostCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/SubmitReportFile", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SubmitReportFile(string UserName, string UserPwd, string CompName, string sMonth, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] bData) {
            object[] results = this.Invoke("SubmitReportFile", new object[] {
                        UserName,
                        UserPwd,
                        CompName,
                        sMonth,
                        bData});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSubmitReportFile(string UserName, string UserPwd, string CompName, string sMonth, byte[] bData, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SubmitReportFile", new object[] {
                        UserName,
                        UserPwd,
                        CompName,
                        sMonth,
                        bData}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndSubmitReportFile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SubmitReportFileAsync(string UserName, string UserPwd, string CompName, string sMonth, byte[] bData) {
            this.SubmitReportFileAsync(UserName, UserPwd, CompName, sMonth, bData, null);
        }
        
        /// <remarks/>
        public void SubmitReportFileAsync(string UserName, string UserPwd, string CompName, string sMonth, byte[] bData, object userState) {
            if ((this.SubmitReportFileOperationCompleted == null)) {
                this.SubmitReportFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitReportFileOperationCompleted);
            }
            this.InvokeAsync("SubmitReportFile", new object[] {
                        UserName,
                        UserPwd,
                        CompName,
                        sMonth,
                        bData}, this.SubmitReportFileOperationCompleted, userState);
        }
        
        private void OnSubmitReportFileOperationCompleted(object arg) {
            if ((this.SubmitReportFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubmitReportFileCompleted(this, new SubmitReportFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/SubmitReportFile_ZGS", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SubmitReportFile_ZGS(string uCompName, string UserName, string UserPwd, string CompName, string sMonth, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] bData) {
            object[] results = this.Invoke("SubmitReportFile_ZGS", new object[] {
                        uCompName,
                        UserName,
                        UserPwd,
                        CompName,
                        sMonth,
                        bData});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSubmitReportFile_ZGS(string uCompName, string UserName, string UserPwd, string CompName, string sMonth, byte[] bData, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SubmitReportFile_ZGS", new object[] {
                        uCompName,
                        UserName,
                        UserPwd,
                        CompName,
                        sMonth,
                        bData}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndSubmitReportFile_ZGS(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SubmitReportFile_ZGSAsync(string uCompName, string UserName, string UserPwd, string CompName, string sMonth, byte[] bData) {
            this.SubmitReportFile_ZGSAsync(uCompName, UserName, UserPwd, CompName, sMonth, bData, null);
        }
        
        /// <remarks/>
        public void SubmitReportFile_ZGSAsync(string uCompName, string UserName, string UserPwd, string CompName, string sMonth, byte[] bData, object userState) {
            if ((this.SubmitReportFile_ZGSOperationCompleted == null)) {
                this.SubmitReportFile_ZGSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitReportFile_ZGSOperationCompleted);
            }
            this.InvokeAsync("SubmitReportFile_ZGS", new object[] {
                        uCompName,
                        UserName,
                        UserPwd,
                        CompName,
                        sMonth,
                        bData}, this.SubmitReportFile_ZGSOperationCompleted, userState);
        }
        
        private void OnSubmitReportFile_ZGSOperationCompleted(object arg) {
            if ((this.SubmitReportFile_ZGSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubmitReportFile_ZGSCompleted(this, new SubmitReportFile_ZGSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/SerData", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SerData(string UserName, string UserPwd, string CompName, System.Data.DataSet ds) {
            object[] results = this.Invoke("SerData", new object[] {
                        UserName,
                        UserPwd,
                        CompName,
                        ds});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSerData(string UserName, string UserPwd, string CompName, System.Data.DataSet ds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SerData", new object[] {
                        UserName,
                        UserPwd,
                        CompName,
                        ds}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndSerData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SerDataAsync(string UserName, string UserPwd, string CompName, System.Data.DataSet ds) {
            this.SerDataAsync(UserName, UserPwd, CompName, ds, null);
        }
        
        /// <remarks/>
        public void SerDataAsync(string UserName, string UserPwd, string CompName, System.Data.DataSet ds, object userState) {
            if ((this.SerDataOperationCompleted == null)) {
                this.SerDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSerDataOperationCompleted);
            }
            this.InvokeAsync("SerData", new object[] {
                        UserName,
                        UserPwd,
                        CompName,
                        ds}, this.SerDataOperationCompleted, userState);
        }
        
        private void OnSerDataOperationCompleted(object arg) {
            if ((this.SerDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SerDataCompleted(this, new SerDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/SerData2", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SerData2(string UserName, string UserPwd, string CompName, System.Data.DataSet ds) {
            object[] results = this.Invoke("SerData2", new object[] {
                        UserName,
                        UserPwd,
                        CompName,
                        ds});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSerData2(string UserName, string UserPwd, string CompName, System.Data.DataSet ds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SerData2", new object[] {
                        UserName,
                        UserPwd,
                        CompName,
                        ds}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndSerData2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SerData2Async(string UserName, string UserPwd, string CompName, System.Data.DataSet ds) {
            this.SerData2Async(UserName, UserPwd, CompName, ds, null);
        }
        
        /// <remarks/>
        public void SerData2Async(string UserName, string UserPwd, string CompName, System.Data.DataSet ds, object userState) {
            if ((this.SerData2OperationCompleted == null)) {
                this.SerData2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSerData2OperationCompleted);
            }
            this.InvokeAsync("SerData2", new object[] {
                        UserName,
                        UserPwd,
                        CompName,
                        ds}, this.SerData2OperationCompleted, userState);
        }
        
        private void OnSerData2OperationCompleted(object arg) {
            if ((this.SerData2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SerData2Completed(this, new SerData2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/SelectData", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SelectData(string UserName, string UserPwd, string imonth, string CompName) {
            object[] results = this.Invoke("SelectData", new object[] {
                        UserName,
                        UserPwd,
                        imonth,
                        CompName});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSelectData(string UserName, string UserPwd, string imonth, string CompName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SelectData", new object[] {
                        UserName,
                        UserPwd,
                        imonth,
                        CompName}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndSelectData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SelectDataAsync(string UserName, string UserPwd, string imonth, string CompName) {
            this.SelectDataAsync(UserName, UserPwd, imonth, CompName, null);
        }
        
        /// <remarks/>
        public void SelectDataAsync(string UserName, string UserPwd, string imonth, string CompName, object userState) {
            if ((this.SelectDataOperationCompleted == null)) {
                this.SelectDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSelectDataOperationCompleted);
            }
            this.InvokeAsync("SelectData", new object[] {
                        UserName,
                        UserPwd,
                        imonth,
                        CompName}, this.SelectDataOperationCompleted, userState);
        }
        
        private void OnSelectDataOperationCompleted(object arg) {
            if ((this.SelectDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SelectDataCompleted(this, new SelectDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/SelectData_cailiao", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SelectData_cailiao(string UserName, string UserPwd, string imonth, string CompName) {
            object[] results = this.Invoke("SelectData_cailiao", new object[] {
                        UserName,
                        UserPwd,
                        imonth,
                        CompName});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSelectData_cailiao(string UserName, string UserPwd, string imonth, string CompName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SelectData_cailiao", new object[] {
                        UserName,
                        UserPwd,
                        imonth,
                        CompName}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndSelectData_cailiao(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SelectData_cailiaoAsync(string UserName, string UserPwd, string imonth, string CompName) {
            this.SelectData_cailiaoAsync(UserName, UserPwd, imonth, CompName, null);
        }
        
        /// <remarks/>
        public void SelectData_cailiaoAsync(string UserName, string UserPwd, string imonth, string CompName, object userState) {
            if ((this.SelectData_cailiaoOperationCompleted == null)) {
                this.SelectData_cailiaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSelectData_cailiaoOperationCompleted);
            }
            this.InvokeAsync("SelectData_cailiao", new object[] {
                        UserName,
                        UserPwd,
                        imonth,
                        CompName}, this.SelectData_cailiaoOperationCompleted, userState);
        }
        
        private void OnSelectData_cailiaoOperationCompleted(object arg) {
            if ((this.SelectData_cailiaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SelectData_cailiaoCompleted(this, new SelectData_cailiaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/IsReported", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string IsReported(string UserName, string UserPwd, string imonth, string CompName) {
            object[] results = this.Invoke("IsReported", new object[] {
                        UserName,
                        UserPwd,
                        imonth,
                        CompName});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginIsReported(string UserName, string UserPwd, string imonth, string CompName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsReported", new object[] {
                        UserName,
                        UserPwd,
                        imonth,
                        CompName}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndIsReported(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void IsReportedAsync(string UserName, string UserPwd, string imonth, string CompName) {
            this.IsReportedAsync(UserName, UserPwd, imonth, CompName, null);
        }
        
        /// <remarks/>
        public void IsReportedAsync(string UserName, string UserPwd, string imonth, string CompName, object userState) {
            if ((this.IsReportedOperationCompleted == null)) {
                this.IsReportedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsReportedOperationCompleted);
            }
            this.InvokeAsync("IsReported", new object[] {
                        UserName,
                        UserPwd,
                        imonth,
                        CompName}, this.IsReportedOperationCompleted, userState);
        }
        
        private void OnIsReportedOperationCompleted(object arg) {
            if ((this.IsReportedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsReportedCompleted(this, new IsReportedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/IsReported2", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string IsReported2(string Type, string UserName, string UserPwd, string imonth, string CompName, string reportcode) {
            object[] results = this.Invoke("IsReported2", new object[] {
                        Type,
                        UserName,
                        UserPwd,
                        imonth,
                        CompName,
                        reportcode});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginIsReported2(string Type, string UserName, string UserPwd, string imonth, string CompName, string reportcode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsReported2", new object[] {
                        Type,
                        UserName,
                        UserPwd,
                        imonth,
                        CompName,
                        reportcode}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndIsReported2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void IsReported2Async(string Type, string UserName, string UserPwd, string imonth, string CompName, string reportcode) {
            this.IsReported2Async(Type, UserName, UserPwd, imonth, CompName, reportcode, null);
        }
        
        /// <remarks/>
        public void IsReported2Async(string Type, string UserName, string UserPwd, string imonth, string CompName, string reportcode, object userState) {
            if ((this.IsReported2OperationCompleted == null)) {
                this.IsReported2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsReported2OperationCompleted);
            }
            this.InvokeAsync("IsReported2", new object[] {
                        Type,
                        UserName,
                        UserPwd,
                        imonth,
                        CompName,
                        reportcode}, this.IsReported2OperationCompleted, userState);
        }
        
        private void OnIsReported2OperationCompleted(object arg) {
            if ((this.IsReported2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsReported2Completed(this, new IsReported2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/IsReported3", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string IsReported3(string Type, string UserName, string UserPwd, string imonth, string CompName, string reportcode) {
            object[] results = this.Invoke("IsReported3", new object[] {
                        Type,
                        UserName,
                        UserPwd,
                        imonth,
                        CompName,
                        reportcode});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginIsReported3(string Type, string UserName, string UserPwd, string imonth, string CompName, string reportcode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsReported3", new object[] {
                        Type,
                        UserName,
                        UserPwd,
                        imonth,
                        CompName,
                        reportcode}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndIsReported3(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void IsReported3Async(string Type, string UserName, string UserPwd, string imonth, string CompName, string reportcode) {
            this.IsReported3Async(Type, UserName, UserPwd, imonth, CompName, reportcode, null);
        }
        
        /// <remarks/>
        public void IsReported3Async(string Type, string UserName, string UserPwd, string imonth, string CompName, string reportcode, object userState) {
            if ((this.IsReported3OperationCompleted == null)) {
                this.IsReported3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsReported3OperationCompleted);
            }
            this.InvokeAsync("IsReported3", new object[] {
                        Type,
                        UserName,
                        UserPwd,
                        imonth,
                        CompName,
                        reportcode}, this.IsReported3OperationCompleted, userState);
        }
        
        private void OnIsReported3OperationCompleted(object arg) {
            if ((this.IsReported3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsReported3Completed(this, new IsReported3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/UploadData_Day", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UploadData_Day(string companyFullName, string reportDay, System.Data.DataSet ds, string username2, string pwd2) {
            object[] results = this.Invoke("UploadData_Day", new object[] {
                        companyFullName,
                        reportDay,
                        ds,
                        username2,
                        pwd2});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUploadData_Day(string companyFullName, string reportDay, System.Data.DataSet ds, string username2, string pwd2, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UploadData_Day", new object[] {
                        companyFullName,
                        reportDay,
                        ds,
                        username2,
                        pwd2}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndUploadData_Day(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void UploadData_DayAsync(string companyFullName, string reportDay, System.Data.DataSet ds, string username2, string pwd2) {
            this.UploadData_DayAsync(companyFullName, reportDay, ds, username2, pwd2, null);
        }
        
        /// <remarks/>
        public void UploadData_DayAsync(string companyFullName, string reportDay, System.Data.DataSet ds, string username2, string pwd2, object userState) {
            if ((this.UploadData_DayOperationCompleted == null)) {
                this.UploadData_DayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadData_DayOperationCompleted);
            }
            this.InvokeAsync("UploadData_Day", new object[] {
                        companyFullName,
                        reportDay,
                        ds,
                        username2,
                        pwd2}, this.UploadData_DayOperationCompleted, userState);
        }
        
        private void OnUploadData_DayOperationCompleted(object arg) {
            if ((this.UploadData_DayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadData_DayCompleted(this, new UploadData_DayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/SerData_cailiao", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SerData_cailiao(string UserName, string UserPwd, string CompName, System.Data.DataSet ds) {
            object[] results = this.Invoke("SerData_cailiao", new object[] {
                        UserName,
                        UserPwd,
                        CompName,
                        ds});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSerData_cailiao(string UserName, string UserPwd, string CompName, System.Data.DataSet ds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SerData_cailiao", new object[] {
                        UserName,
                        UserPwd,
                        CompName,
                        ds}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndSerData_cailiao(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SerData_cailiaoAsync(string UserName, string UserPwd, string CompName, System.Data.DataSet ds) {
            this.SerData_cailiaoAsync(UserName, UserPwd, CompName, ds, null);
        }
        
        /// <remarks/>
        public void SerData_cailiaoAsync(string UserName, string UserPwd, string CompName, System.Data.DataSet ds, object userState) {
            if ((this.SerData_cailiaoOperationCompleted == null)) {
                this.SerData_cailiaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSerData_cailiaoOperationCompleted);
            }
            this.InvokeAsync("SerData_cailiao", new object[] {
                        UserName,
                        UserPwd,
                        CompName,
                        ds}, this.SerData_cailiaoOperationCompleted, userState);
        }
        
        private void OnSerData_cailiaoOperationCompleted(object arg) {
            if ((this.SerData_cailiaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SerData_cailiaoCompleted(this, new SerData_cailiaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/getTables", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet getTables() {
            object[] results = this.Invoke("getTables", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetTables(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getTables", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndgetTables(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void getTablesAsync() {
            this.getTablesAsync(null);
        }
        
        /// <remarks/>
        public void getTablesAsync(object userState) {
            if ((this.getTablesOperationCompleted == null)) {
                this.getTablesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetTablesOperationCompleted);
            }
            this.InvokeAsync("getTables", new object[0], this.getTablesOperationCompleted, userState);
        }
        
        private void OngetTablesOperationCompleted(object arg) {
            if ((this.getTablesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getTablesCompleted(this, new getTablesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/getFinanceTables", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet getFinanceTables(string CompanyName) {
            object[] results = this.Invoke("getFinanceTables", new object[] {
                        CompanyName});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetFinanceTables(string CompanyName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getFinanceTables", new object[] {
                        CompanyName}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndgetFinanceTables(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void getFinanceTablesAsync(string CompanyName) {
            this.getFinanceTablesAsync(CompanyName, null);
        }
        
        /// <remarks/>
        public void getFinanceTablesAsync(string CompanyName, object userState) {
            if ((this.getFinanceTablesOperationCompleted == null)) {
                this.getFinanceTablesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFinanceTablesOperationCompleted);
            }
            this.InvokeAsync("getFinanceTables", new object[] {
                        CompanyName}, this.getFinanceTablesOperationCompleted, userState);
        }
        
        private void OngetFinanceTablesOperationCompleted(object arg) {
            if ((this.getFinanceTablesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getFinanceTablesCompleted(this, new getFinanceTablesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/GetReportStatus", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetReportStatus(string strParam) {
            object[] results = this.Invoke("GetReportStatus", new object[] {
                        strParam});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetReportStatus(string strParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetReportStatus", new object[] {
                        strParam}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetReportStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetReportStatusAsync(string strParam) {
            this.GetReportStatusAsync(strParam, null);
        }
        
        /// <remarks/>
        public void GetReportStatusAsync(string strParam, object userState) {
            if ((this.GetReportStatusOperationCompleted == null)) {
                this.GetReportStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReportStatusOperationCompleted);
            }
            this.InvokeAsync("GetReportStatus", new object[] {
                        strParam}, this.GetReportStatusOperationCompleted, userState);
        }
        
        private void OnGetReportStatusOperationCompleted(object arg) {
            if ((this.GetReportStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReportStatusCompleted(this, new GetReportStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/GetReportStatus2", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetReportStatus2(string strParam) {
            object[] results = this.Invoke("GetReportStatus2", new object[] {
                        strParam});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetReportStatus2(string strParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetReportStatus2", new object[] {
                        strParam}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetReportStatus2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetReportStatus2Async(string strParam) {
            this.GetReportStatus2Async(strParam, null);
        }
        
        /// <remarks/>
        public void GetReportStatus2Async(string strParam, object userState) {
            if ((this.GetReportStatus2OperationCompleted == null)) {
                this.GetReportStatus2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReportStatus2OperationCompleted);
            }
            this.InvokeAsync("GetReportStatus2", new object[] {
                        strParam}, this.GetReportStatus2OperationCompleted, userState);
        }
        
        private void OnGetReportStatus2OperationCompleted(object arg) {
            if ((this.GetReportStatus2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReportStatus2Completed(this, new GetReportStatus2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/UploadReportFromWebSite", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UploadReportFromWebSite(string strParam, System.Data.DataSet ds) {
            object[] results = this.Invoke("UploadReportFromWebSite", new object[] {
                        strParam,
                        ds});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUploadReportFromWebSite(string strParam, System.Data.DataSet ds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UploadReportFromWebSite", new object[] {
                        strParam,
                        ds}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndUploadReportFromWebSite(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void UploadReportFromWebSiteAsync(string strParam, System.Data.DataSet ds) {
            this.UploadReportFromWebSiteAsync(strParam, ds, null);
        }
        
        /// <remarks/>
        public void UploadReportFromWebSiteAsync(string strParam, System.Data.DataSet ds, object userState) {
            if ((this.UploadReportFromWebSiteOperationCompleted == null)) {
                this.UploadReportFromWebSiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadReportFromWebSiteOperationCompleted);
            }
            this.InvokeAsync("UploadReportFromWebSite", new object[] {
                        strParam,
                        ds}, this.UploadReportFromWebSiteOperationCompleted, userState);
        }
        
        private void OnUploadReportFromWebSiteOperationCompleted(object arg) {
            if ((this.UploadReportFromWebSiteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadReportFromWebSiteCompleted(this, new UploadReportFromWebSiteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/UploadReportFromWebSite2", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UploadReportFromWebSite2(string strParam, System.Data.DataSet ds) {
            object[] results = this.Invoke("UploadReportFromWebSite2", new object[] {
                        strParam,
                        ds});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUploadReportFromWebSite2(string strParam, System.Data.DataSet ds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UploadReportFromWebSite2", new object[] {
                        strParam,
                        ds}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndUploadReportFromWebSite2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void UploadReportFromWebSite2Async(string strParam, System.Data.DataSet ds) {
            this.UploadReportFromWebSite2Async(strParam, ds, null);
        }
        
        /// <remarks/>
        public void UploadReportFromWebSite2Async(string strParam, System.Data.DataSet ds, object userState) {
            if ((this.UploadReportFromWebSite2OperationCompleted == null)) {
                this.UploadReportFromWebSite2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadReportFromWebSite2OperationCompleted);
            }
            this.InvokeAsync("UploadReportFromWebSite2", new object[] {
                        strParam,
                        ds}, this.UploadReportFromWebSite2OperationCompleted, userState);
        }
        
        private void OnUploadReportFromWebSite2OperationCompleted(object arg) {
            if ((this.UploadReportFromWebSite2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadReportFromWebSite2Completed(this, new UploadReportFromWebSite2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/GetAllLiaoHao", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAllLiaoHao() {
            object[] results = this.Invoke("GetAllLiaoHao", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAllLiaoHao(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllLiaoHao", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetAllLiaoHao(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetAllLiaoHaoAsync() {
            this.GetAllLiaoHaoAsync(null);
        }
        
        /// <remarks/>
        public void GetAllLiaoHaoAsync(object userState) {
            if ((this.GetAllLiaoHaoOperationCompleted == null)) {
                this.GetAllLiaoHaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllLiaoHaoOperationCompleted);
            }
            this.InvokeAsync("GetAllLiaoHao", new object[0], this.GetAllLiaoHaoOperationCompleted, userState);
        }
        
        private void OnGetAllLiaoHaoOperationCompleted(object arg) {
            if ((this.GetAllLiaoHaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllLiaoHaoCompleted(this, new GetAllLiaoHaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/SubmitReport", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SubmitReport(string UserName, string UserPwd, string CompName, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] bData) {
            object[] results = this.Invoke("SubmitReport", new object[] {
                        UserName,
                        UserPwd,
                        CompName,
                        bData});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSubmitReport(string UserName, string UserPwd, string CompName, byte[] bData, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SubmitReport", new object[] {
                        UserName,
                        UserPwd,
                        CompName,
                        bData}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndSubmitReport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SubmitReportAsync(string UserName, string UserPwd, string CompName, byte[] bData) {
            this.SubmitReportAsync(UserName, UserPwd, CompName, bData, null);
        }
        
        /// <remarks/>
        public void SubmitReportAsync(string UserName, string UserPwd, string CompName, byte[] bData, object userState) {
            if ((this.SubmitReportOperationCompleted == null)) {
                this.SubmitReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitReportOperationCompleted);
            }
            this.InvokeAsync("SubmitReport", new object[] {
                        UserName,
                        UserPwd,
                        CompName,
                        bData}, this.SubmitReportOperationCompleted, userState);
        }
        
        private void OnSubmitReportOperationCompleted(object arg) {
            if ((this.SubmitReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubmitReportCompleted(this, new SubmitReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/SubmitReport2", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SubmitReport2(string UserName, string UserPwd, string CompName, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] bData) {
            object[] results = this.Invoke("SubmitReport2", new object[] {
                        UserName,
                        UserPwd,
                        CompName,
                        bData});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSubmitReport2(string UserName, string UserPwd, string CompName, byte[] bData, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SubmitReport2", new object[] {
                        UserName,
                        UserPwd,
                        CompName,
                        bData}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndSubmitReport2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SubmitReport2Async(string UserName, string UserPwd, string CompName, byte[] bData) {
            this.SubmitReport2Async(UserName, UserPwd, CompName, bData, null);
        }
        
        /// <remarks/>
        public void SubmitReport2Async(string UserName, string UserPwd, string CompName, byte[] bData, object userState) {
            if ((this.SubmitReport2OperationCompleted == null)) {
                this.SubmitReport2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitReport2OperationCompleted);
            }
            this.InvokeAsync("SubmitReport2", new object[] {
                        UserName,
                        UserPwd,
                        CompName,
                        bData}, this.SubmitReport2OperationCompleted, userState);
        }
        
        private void OnSubmitReport2OperationCompleted(object arg) {
            if ((this.SubmitReport2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubmitReport2Completed(this, new SubmitReport2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/GetNewData", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetNewData(string beginDate, string beginDateMonth, string beginDateShould, string DateNow, System.Data.DataSet dsUsers) {
            object[] results = this.Invoke("GetNewData", new object[] {
                        beginDate,
                        beginDateMonth,
                        beginDateShould,
                        DateNow,
                        dsUsers});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetNewData(string beginDate, string beginDateMonth, string beginDateShould, string DateNow, System.Data.DataSet dsUsers, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetNewData", new object[] {
                        beginDate,
                        beginDateMonth,
                        beginDateShould,
                        DateNow,
                        dsUsers}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetNewData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetNewDataAsync(string beginDate, string beginDateMonth, string beginDateShould, string DateNow, System.Data.DataSet dsUsers) {
            this.GetNewDataAsync(beginDate, beginDateMonth, beginDateShould, DateNow, dsUsers, null);
        }
        
        /// <remarks/>
        public void GetNewDataAsync(string beginDate, string beginDateMonth, string beginDateShould, string DateNow, System.Data.DataSet dsUsers, object userState) {
            if ((this.GetNewDataOperationCompleted == null)) {
                this.GetNewDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewDataOperationCompleted);
            }
            this.InvokeAsync("GetNewData", new object[] {
                        beginDate,
                        beginDateMonth,
                        beginDateShould,
                        DateNow,
                        dsUsers}, this.GetNewDataOperationCompleted, userState);
        }
        
        private void OnGetNewDataOperationCompleted(object arg) {
            if ((this.GetNewDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewDataCompleted(this, new GetNewDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.RallaLia.net.cn/TestConnect", RequestNamespace="http://www.RallaLia.net.cn", ResponseNamespace="http://www.RallaLia.net.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string TestConnect() {
            object[] results = this.Invoke("TestConnect", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTestConnect(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TestConnect", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public string EndTestConnect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void TestConnectAsync() {
            this.TestConnectAsync(null);
        }
        
        /// <remarks/>
        public void TestConnectAsync(object userState) {
            if ((this.TestConnectOperationCompleted == null)) {
                this.TestConnectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTestConnectOperationCompleted);
            }
            this.InvokeAsync("TestConnect", new object[0], this.TestConnectOperationCompleted, userState);
        }
        
        private void OnTestConnectOperationCompleted(object arg) {
            if ((this.TestConnectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TestConnectCompleted(this, new TestConnectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
