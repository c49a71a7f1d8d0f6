using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace www.dolby.com.cp.ws.smi.v1.schemas.systemmanagement
{
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "fault", Namespace = "http://www.dolby.com/cp/ws/smi/v1/schemas/systemmanagement")]
    public class fault : IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;

        private string reasonField;

        public ExtensionDataObject ExtensionData
        {
            get
            {
                return extensionDataField;
            }
            set
            {
                extensionDataField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public string reason
        {
            get
            {
                return reasonField;
            }
            set
            {
                reasonField = value;
            }
        }
    }
}
