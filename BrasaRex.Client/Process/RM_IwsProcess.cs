/*
 * A SOAP client for one process operation. ExecuteWithXmlParams sends the process server name and
 * an XML parameter string through Invoke and returns the reply string. ProcessClient replaces Url
 * and credentials before each call.
 */
namespace BrasaRex.Client.Process {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="RM_IwsProcess", Namespace="http://www.valrelin.com/")]
    public class RM_IwsProcess : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public RM_IwsProcess() {
            // This default endpoint is used only until Url is overwritten.
            this.Url = "http://rmserver.example:8051/wsProcess/IwsProcess";
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.valrelin.com/IwsProcess/ExecuteWithXmlParams", RequestNamespace="http://www.valrelin.com/", ResponseNamespace="http://www.valrelin.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ExecuteWithXmlParams([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string ProcessServerName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string strXmlParams) {
            // Invoke maps the arguments by position, so they go in the order of the parameter
            // list.
            object[] results = this.Invoke("ExecuteWithXmlParams", new object[] {
                        ProcessServerName,
                        strXmlParams});
            // The single return value sits at index 0.
            return ((string)(results[0]));
        }
    }
}
