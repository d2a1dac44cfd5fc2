namespace GARROLIA_LENEL.GARROLIA_Reference {
    using System.Runtime.Serialization;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.calvonia.com/GARROLIA_Service/")]
    public partial class AddBookingRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string DataXML;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string ParamXML;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public uint ParamCRC;
        
        public AddBookingRequestBody() {
        }
        
        public AddBookingRequestBody(string DataXML, string ParamXML, uint ParamCRC) {
            this.DataXML = DataXML;
            this.ParamXML = ParamXML;
            this.ParamCRC = ParamCRC;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.calvonia.com/GARROLIA_Service/")]
    public partial class AddBookingResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string AddBookingResult;
        
        public AddBookingResponseBody() {
        }
        
        public AddBookingResponseBody(string AddBookingResult) {
            this.AddBookingResult = AddBookingResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.calvonia.com/GARROLIA_Service/")]
    public partial class AddOwnerRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string DataXML;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string ParamXML;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public uint ParamCRC;
        
        public AddOwnerRequestBody() {
        }
        
        public AddOwnerRequestBody(string DataXML, string ParamXML, uint ParamCRC) {
            this.DataXML = DataXML;
            this.ParamXML = ParamXML;
            this.ParamCRC = ParamCRC;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.calvonia.com/GARROLIA_Service/")]
    public partial class AddOwnerResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string AddOwnerResult;
        
        public AddOwnerResponseBody() {
        }
        
        public AddOwnerResponseBody(string AddOwnerResult) {
            this.AddOwnerResult = AddOwnerResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.calvonia.com/GARROLIA_Service/")]
    public partial class DelBookingRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string DataXML;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string ParamXML;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public uint ParamCRC;
        
        public DelBookingRequestBody() {
        }
        
        public DelBookingRequestBody(string DataXML, string ParamXML, uint ParamCRC) {
            this.DataXML = DataXML;
            this.ParamXML = ParamXML;
            this.ParamCRC = ParamCRC;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.calvonia.com/GARROLIA_Service/")]
    public partial class DelOwnerRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string DataXML;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string ParamXML;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public uint ParamCRC;
        
        public DelOwnerRequestBody() {
        }
        
        public DelOwnerRequestBody(string DataXML, string ParamXML, uint ParamCRC) {
            this.DataXML = DataXML;
            this.ParamXML = ParamXML;
            this.ParamCRC = ParamCRC;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.calvonia.com/GARROLIA_Service/")]
    public partial class DelOwnerResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string DelOwnerResult;
        
        public DelOwnerResponseBody() {
        }
        
        public DelOwnerResponseBody(string DelOwnerResult) {
            this.DelOwnerResult = DelOwnerResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.calvonia.com/GARROLIA_Service/")]
    public partial class GetBookingListRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string DataXML;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string ParamXML;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public uint ParamCRC;
        
        public GetBookingListRequestBody() {
        }
        
        public GetBookingListRequestBody(string DataXML, string ParamXML, uint ParamCRC) {
            this.DataXML = DataXML;
            this.ParamXML = ParamXML;
            this.ParamCRC = ParamCRC;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.calvonia.com/GARROLIA_Service/")]
    public partial class GetKeyHistroryRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string DataXML;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string ParamXML;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public uint ParamCRC;
        
        public GetKeyHistroryRequestBody() {
        }
        
        public GetKeyHistroryRequestBody(string DataXML, string ParamXML, uint ParamCRC) {
            this.DataXML = DataXML;
            this.ParamXML = ParamXML;
            this.ParamCRC = ParamCRC;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AddBookingRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AddBooking", Namespace="http://www.calvonia.com/GARROLIA_Service/", Order=0)]
        public AddBookingRequestBody Body;
        
        public AddBookingRequest() {
        }
        
        public AddBookingRequest(AddBookingRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AddBookingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AddBookingResponse", Namespace="http://www.calvonia.com/GARROLIA_Service/", Order=0)]
        public AddBookingResponseBody Body;
        
        public AddBookingResponse() {
        }
        
        public AddBookingResponse(AddBookingResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AddOwnerRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AddOwner", Namespace="http://www.calvonia.com/GARROLIA_Service/", Order=0)]
        public AddOwnerRequestBody Body;
        
        public AddOwnerRequest() {
        }
        
        public AddOwnerRequest(AddOwnerRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AddOwnerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AddOwnerResponse", Namespace="http://www.calvonia.com/GARROLIA_Service/", Order=0)]
        public AddOwnerResponseBody Body;
        
        public AddOwnerResponse() {
        }
        
        public AddOwnerResponse(AddOwnerResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DelBookingRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DelBooking", Namespace="http://www.calvonia.com/GARROLIA_Service/", Order=0)]
        public DelBookingRequestBody Body;
        
        public DelBookingRequest() {
        }
        
        public DelBookingRequest(DelBookingRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DelBookingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DelBookingResponse", Namespace="http://www.calvonia.com/GARROLIA_Service/", Order=0)]
        public DelBookingResponseBody Body;
        
        public DelBookingResponse() {
        }
        
        public DelBookingResponse(DelBookingResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DelOwnerRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DelOwner", Namespace="http://www.calvonia.com/GARROLIA_Service/", Order=0)]
        public DelOwnerRequestBody Body;
        
        public DelOwnerRequest() {
        }
        
        public DelOwnerRequest(DelOwnerRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DelOwnerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DelOwnerResponse", Namespace="http://www.calvonia.com/GARROLIA_Service/", Order=0)]
        public DelOwnerResponseBody Body;
        
        public DelOwnerResponse() {
        }
        
        public DelOwnerResponse(DelOwnerResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetBookingListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetBookingList", Namespace="http://www.calvonia.com/GARROLIA_Service/", Order=0)]
        public GetBookingListRequestBody Body;
        
        public GetBookingListRequest() {
        }
        
        public GetBookingListRequest(GetBookingListRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetKeyHistroryRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetKeyHistrory", Namespace="http://www.calvonia.com/GARROLIA_Service/", Order=0)]
        public GetKeyHistroryRequestBody Body;
        
        public GetKeyHistroryRequest() {
        }
        
        public GetKeyHistroryRequest(GetKeyHistroryRequestBody Body) {
            this.Body = Body;
        }
    }
}
