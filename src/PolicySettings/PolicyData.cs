namespace LANDETRO.WebMonitor.UI.Services.PolicySettings
{
	using System.Collections.Generic;
	

	[System.Serializable]
	[System.Diagnostics.DebuggerStepThrough]
	[System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="StreamingMediaPolicyData", Namespace="http://www.landetro.example/WebMonitor/Services/")]
	public class StreamingMediaPolicyData : BasePolicyData {
		[System.Runtime.Serialization.OptionalField()]
		private System.Collections.Generic.List<StreamingMediaPolicyEntity> EntityPolicyListField;
		[System.Runtime.Serialization.OptionalField()]
		private System.Collections.Generic.List<string> ExcludedWebsitesField;
		[System.Runtime.Serialization.OptionalField()]
		private System.Collections.Generic.List<string> IncludedWebsitesField;
		[System.Runtime.Serialization.OptionalField()]
		private string ScheduleField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Collections.Generic.List<StreamingMediaPolicyEntity> EntityPolicyList {
			get {
				return this.EntityPolicyListField;
			}
			set {
				if ((object.ReferenceEquals(this.EntityPolicyListField, value) != true)) {
					this.EntityPolicyListField = value;
					this.RaisePropertyChanged("EntityPolicyList");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Collections.Generic.List<string> ExcludedWebsites {
			get {
				return this.ExcludedWebsitesField;
			}
			set {
				if ((object.ReferenceEquals(this.ExcludedWebsitesField, value) != true)) {
					this.ExcludedWebsitesField = value;
					this.RaisePropertyChanged("ExcludedWebsites");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Collections.Generic.List<string> IncludedWebsites {
			get {
				return this.IncludedWebsitesField;
			}
			set {
				if ((object.ReferenceEquals(this.IncludedWebsitesField, value) != true)) {
					this.IncludedWebsitesField = value;
					this.RaisePropertyChanged("IncludedWebsites");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string Schedule {
			get {
				return this.ScheduleField;
			}
			set {
				if ((object.ReferenceEquals(this.ScheduleField, value) != true)) {
					this.ScheduleField = value;
					this.RaisePropertyChanged("Schedule");
				}
			}
		}
	}


	[System.Serializable]
	[System.Runtime.Serialization.DataContractAttribute(Name="IMControlPolicyData", Namespace="http://www.landetro.example/WebMonitor/Services/")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	public class IMControlPolicyData : BasePolicyData {
		[System.Runtime.Serialization.OptionalField()]
		private System.Collections.Generic.List<IMControlPolicyEntity> EntityPolicyListField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Collections.Generic.List<IMControlPolicyEntity> EntityPolicyList {
			get {
				return this.EntityPolicyListField;
			}
			set {
				if ((object.ReferenceEquals(this.EntityPolicyListField, value) != true)) {
					this.EntityPolicyListField = value;
					this.RaisePropertyChanged("EntityPolicyList");
				}
			}
		}
	}

	[System.Serializable]
	[System.Runtime.Serialization.DataContractAttribute(Name="WebFilteringPolicyData", Namespace="http://www.landetro.example/WebMonitor/Services/")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	public class WebFilteringPolicyData : BasePolicyData {
		[System.Runtime.Serialization.OptionalField()]
		private System.Collections.Generic.List<WebFilteringPolicyEntity> EntityPolicyListField;
		[System.Runtime.Serialization.OptionalField()]
		private System.Collections.Generic.List<string> ExcludedWebsitesField;
		[System.Runtime.Serialization.OptionalField()]
		private System.Collections.Generic.List<string> IncludedWebsitesField;
		[System.Runtime.Serialization.OptionalField()]
		private System.Collections.Generic.List<WebFilteringOverrideEntityPolicy> OverrideEntityPolicyListField;
		[System.Runtime.Serialization.OptionalField()]
		private string ScheduleField;
		[System.Runtime.Serialization.OptionalField()]
		private WebGradeReputationData WebGradeReputationField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Collections.Generic.List<WebFilteringPolicyEntity> EntityPolicyList {
			get {
				return this.EntityPolicyListField;
			}
			set {
				if ((object.ReferenceEquals(this.EntityPolicyListField, value) != true)) {
					this.EntityPolicyListField = value;
					this.RaisePropertyChanged("EntityPolicyList");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Collections.Generic.List<string> ExcludedWebsites {
			get {
				return this.ExcludedWebsitesField;
			}
			set {
				if ((object.ReferenceEquals(this.ExcludedWebsitesField, value) != true)) {
					this.ExcludedWebsitesField = value;
					this.RaisePropertyChanged("ExcludedWebsites");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Collections.Generic.List<string> IncludedWebsites {
			get {
				return this.IncludedWebsitesField;
			}
			set {
				if ((object.ReferenceEquals(this.IncludedWebsitesField, value) != true)) {
					this.IncludedWebsitesField = value;
					this.RaisePropertyChanged("IncludedWebsites");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Collections.Generic.List<WebFilteringOverrideEntityPolicy> OverrideEntityPolicyList {
			get {
				return this.OverrideEntityPolicyListField;
			}
			set {
				if ((object.ReferenceEquals(this.OverrideEntityPolicyListField, value) != true)) {
					this.OverrideEntityPolicyListField = value;
					this.RaisePropertyChanged("OverrideEntityPolicyList");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string Schedule {
			get {
				return this.ScheduleField;
			}
			set {
				if ((object.ReferenceEquals(this.ScheduleField, value) != true)) {
					this.ScheduleField = value;
					this.RaisePropertyChanged("Schedule");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public WebGradeReputationData WebGradeReputation {
			get {
				return this.WebGradeReputationField;
			}
			set {
				if ((object.ReferenceEquals(this.WebGradeReputationField, value) != true)) {
					this.WebGradeReputationField = value;
					this.RaisePropertyChanged("WebGradeReputation");
				}
			}
		}
	}
}
