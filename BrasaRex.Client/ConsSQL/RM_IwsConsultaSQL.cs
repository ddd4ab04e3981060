/*
 * A SOAP client for one query operation. RealizarConsultaSQL packs its arguments in declared
 * order, sends them through the base class's Invoke, and returns the reply's first element as a
 * string.
 */
namespace BrasaRex.Client.ConsSQL {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="RM_IwsConsultaSQL", Namespace="http://www.valrelin.com/")]
    public class RM_IwsConsultaSQL : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public RM_IwsConsultaSQL() {
            // This default endpoint is used until Url is given another address.
            this.Url = "http://rmserver.example:8051/wsConsultaSQL/IwsConsultaSQL";
        }
        
        /// <summary>
        /// codColigadaSpecified is not sent as an element of its own (XmlIgnore). Following the
        /// serializer's Specified pattern, it decides whether codColigada is written.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.valrelin.com/IwsConsultaSQL/RealizarConsultaSQL", RequestNamespace="http://www.valrelin.com/", ResponseNamespace="http://www.valrelin.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RealizarConsultaSQL([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string codSentenca, int codColigada, [System.Xml.Serialization.XmlIgnoreAttribute()] bool codColigadaSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string codSistema, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string parameters) {
            // Invoke maps this array onto the request by position, so its order must match the
            // parameter list.
            object[] results = this.Invoke("RealizarConsultaSQL", new object[] {
                        codSentenca,
                        codColigada,
                        codColigadaSpecified,
                        codSistema,
                        parameters});
            // The single return value sits at index 0, and a nil element comes back as null.
            return ((string)(results[0]));
        }
    }
}
