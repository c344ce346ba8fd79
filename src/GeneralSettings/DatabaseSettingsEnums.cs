using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace LANDETRO.WebMonitor.UI.Services.GeneralSettings {

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]	
    [DataContract(Namespace="http://www.landetro.com/WebMonitor/Services/", Name="AuthentificationType")]
    public enum AuthentificationType {
        
        [EnumMember()]
        WindowsAuthentification,
        
        [EnumMember()]
        SQLServerAuthentification,
        
        [EnumMember()]
        FirebirdAuthentification,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]	
    [DataContract(Namespace="http://www.landetro.com/WebMonitor/Services/", Name="DatabaseType")]
    public enum DatabaseType {
        
        [EnumMember()]
        Firebird,
        
        [EnumMember()]
        MsSql,
    }
}
