// The GARROLIA_Service (QKEY_Service) SOAP client's DelBooking
// response body, the service contract and the client with the operations GARROLIA_Cabinet calls.
namespace GARROLIA_LENEL.GARROLIA_Reference {
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.calvonia.com/GARROLIA_Service/")]
    public partial class DelBookingResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string DelBookingResult;
        
        public DelBookingResponseBody() {
        }
        
        public DelBookingResponseBody(string DelBookingResult) {
            this.DelBookingResult = DelBookingResult;
        }
    }
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.calvonia.com/GARROLIA_Service/", ConfigurationName="GARROLIA_Reference.QKEY_ServiceSoap")]
    public interface QKEY_ServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calvonia.com/GARROLIA_Service/StartSession", ReplyAction="*")]
        string StartSession();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calvonia.com/GARROLIA_Service/GetVersion", ReplyAction="*")]
        string GetVersion();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calvonia.com/GARROLIA_Service/GetKeyList", ReplyAction="*")]
        string GetKeyList(string ParamXML, uint ParamCRC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calvonia.com/GARROLIA_Service/GetOwnerList", ReplyAction="*")]
        string GetOwnerList(string ParamXML, uint ParamCRC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calvonia.com/GARROLIA_Service/GetOwnerListExt", ReplyAction="*")]
        string GetOwnerListExt(string ParamXML, uint ParamCRC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calvonia.com/GARROLIA_Service/GetKeyPlaceStatusList", ReplyAction="*")]
        string GetKeyPlaceStatusList(string ParamXML, uint ParamCRC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calvonia.com/GARROLIA_Service/GetKeyStatusList", ReplyAction="*")]
        string GetKeyStatusList(string ParamXML, uint ParamCRC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calvonia.com/GARROLIA_Service/SetKeyName", ReplyAction="*")]
        string SetKeyName(string DataXML, string ParamXML, uint ParamCRC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calvonia.com/GARROLIA_Service/GetLogList", ReplyAction="*")]
        string GetLogList(string DataXML, string ParamXML, uint ParamCRC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calvonia.com/GARROLIA_Service/GetOwnerInfo", ReplyAction="*")]
        string GetOwnerInfo(string DataXML, string ParamXML, uint ParamCRC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calvonia.com/GARROLIA_Service/GetKeyStatus", ReplyAction="*")]
        string GetKeyStatus(string DataXML, string ParamXML, uint ParamCRC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calvonia.com/GARROLIA_Service/GetOwnerPickedUpKeys", ReplyAction="*")]
        string GetOwnerPickedUpKeys(string DataXML, string ParamXML, uint ParamCRC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calvonia.com/GARROLIA_Service/GetKeyPlaceStatus", ReplyAction="*")]
        string GetKeyPlaceStatus(string DataXML, string ParamXML, uint ParamCRC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calvonia.com/GARROLIA_Service/AddOwner", ReplyAction="*")]
        AddOwnerResponse AddOwner(AddOwnerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calvonia.com/GARROLIA_Service/DelOwner", ReplyAction="*")]
        DelOwnerResponse DelOwner(DelOwnerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calvonia.com/GARROLIA_Service/GetKeyHistrory", ReplyAction="*")]
        string GetKeyHistrory(string DataXML, string ParamXML, uint ParamCRC);
    }
    
    public partial class QKEY_ServiceSoapClient : System.ServiceModel.ClientBase<QKEY_ServiceSoap>, QKEY_ServiceSoap {
        
        public QKEY_ServiceSoapClient() : 
                base(new System.ServiceModel.BasicHttpBinding(), new System.ServiceModel.EndpointAddress("http://localhost/GARROLIA_Service/QKEY_Service.asmx")) {
        }
        
        public string StartSession() => Channel.StartSession();
        public string GetVersion() => Channel.GetVersion();
        public string GetKeyList(string ParamXML, uint ParamCRC) => Channel.GetKeyList(ParamXML, ParamCRC);
        public string GetOwnerList(string ParamXML, uint ParamCRC) => Channel.GetOwnerList(ParamXML, ParamCRC);
        public string GetOwnerListExt(string ParamXML, uint ParamCRC) => Channel.GetOwnerListExt(ParamXML, ParamCRC);
        public string GetKeyPlaceStatusList(string ParamXML, uint ParamCRC) => Channel.GetKeyPlaceStatusList(ParamXML, ParamCRC);
        public string GetKeyStatusList(string ParamXML, uint ParamCRC) => Channel.GetKeyStatusList(ParamXML, ParamCRC);
        public string SetKeyName(string DataXML, string ParamXML, uint ParamCRC) => Channel.SetKeyName(DataXML, ParamXML, ParamCRC);
        public string GetLogList(string DataXML, string ParamXML, uint ParamCRC) => Channel.GetLogList(DataXML, ParamXML, ParamCRC);
        public string GetOwnerInfo(string DataXML, string ParamXML, uint ParamCRC) => Channel.GetOwnerInfo(DataXML, ParamXML, ParamCRC);
        public string GetKeyStatus(string DataXML, string ParamXML, uint ParamCRC) => Channel.GetKeyStatus(DataXML, ParamXML, ParamCRC);
        public string GetOwnerPickedUpKeys(string DataXML, string ParamXML, uint ParamCRC) => Channel.GetOwnerPickedUpKeys(DataXML, ParamXML, ParamCRC);
        public string GetKeyPlaceStatus(string DataXML, string ParamXML, uint ParamCRC) => Channel.GetKeyPlaceStatus(DataXML, ParamXML, ParamCRC);
        public string GetKeyHistrory(string DataXML, string ParamXML, uint ParamCRC) => Channel.GetKeyHistrory(DataXML, ParamXML, ParamCRC);
        
        AddOwnerResponse QKEY_ServiceSoap.AddOwner(AddOwnerRequest request) => Channel.AddOwner(request);
        public string AddOwner(string DataXML, string ParamXML, uint ParamCRC) =>
            ((QKEY_ServiceSoap)this).AddOwner(new AddOwnerRequest(new AddOwnerRequestBody(DataXML, ParamXML, ParamCRC))).Body.AddOwnerResult;
        
        DelOwnerResponse QKEY_ServiceSoap.DelOwner(DelOwnerRequest request) => Channel.DelOwner(request);
        public string DelOwner(string DataXML, string ParamXML, uint ParamCRC) =>
            ((QKEY_ServiceSoap)this).DelOwner(new DelOwnerRequest(new DelOwnerRequestBody(DataXML, ParamXML, ParamCRC))).Body.DelOwnerResult;
    }
}
