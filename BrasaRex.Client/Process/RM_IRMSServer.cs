namespace BrasaRex.Client.Process {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DBMasterSchemaField[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DBMasterSchema))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DBMasterSchemaField))]
    [System.Web.Services.WebServiceBindingAttribute(Name="RM_IRMSServer", Namespace="http://www.valrelin.com/")]
    public partial class RM_IRMSServer : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback ImplementsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckServiceActivityOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public RM_IRMSServer() {
            this.Url = "http://rmserver.example:8051/wsProcess/IRMSServer";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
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
        
        public event ImplementsCompletedEventHandler ImplementsCompleted;
        
        public event CheckServiceActivityCompletedEventHandler CheckServiceActivityCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.valrelin.com/IRMSServer/Implements", RequestNamespace="http://www.valrelin.com/", ResponseNamespace="http://www.valrelin.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Implements([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Type type, out bool ImplementsResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool ImplementsResultSpecified) {
            object[] results = this.Invoke("Implements", new object[] {
                        type});
            ImplementsResult = ((bool)(results[0]));
            ImplementsResultSpecified = ((bool)(results[1]));
        }
        
        public void ImplementsAsync(System.Type type) {
            this.ImplementsAsync(type, null);
        }
        
        public void ImplementsAsync(System.Type type, object userState) {
            if ((this.ImplementsOperationCompleted == null)) {
                this.ImplementsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImplementsOperationCompleted);
            }
            this.InvokeAsync("Implements", new object[] {
                        type}, this.ImplementsOperationCompleted, userState);
        }
        
        private void OnImplementsOperationCompleted(object arg) {
            if ((this.ImplementsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImplementsCompleted(this, new ImplementsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.valrelin.com/IRMSServer/CheckServiceActivity", RequestNamespace="http://www.valrelin.com/", ResponseNamespace="http://www.valrelin.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CheckServiceActivity(out bool CheckServiceActivityResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool CheckServiceActivityResultSpecified) {
            object[] results = this.Invoke("CheckServiceActivity", new object[0]);
            CheckServiceActivityResult = ((bool)(results[0]));
            CheckServiceActivityResultSpecified = ((bool)(results[1]));
        }
        
        public void CheckServiceActivityAsync() {
            this.CheckServiceActivityAsync(null);
        }
        
        public void CheckServiceActivityAsync(object userState) {
            if ((this.CheckServiceActivityOperationCompleted == null)) {
                this.CheckServiceActivityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckServiceActivityOperationCompleted);
            }
            this.InvokeAsync("CheckServiceActivity", new object[0], this.CheckServiceActivityOperationCompleted, userState);
        }
        
        private void OnCheckServiceActivityOperationCompleted(object arg) {
            if ((this.CheckServiceActivityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckServiceActivityCompleted(this, new CheckServiceActivityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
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
