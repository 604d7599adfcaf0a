namespace MinoTia.Security.PolicyDecisionPoint {
    using System;


    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="MinoTia.Security.PolicyDecisionPoint.IAuthorizationService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface IAuthorizationService {
        
        [System.ServiceModel.OperationContractAttribute(Action="*", ReplyAction="*")]
        System.ServiceModel.Channels.Message CheckAccess(System.ServiceModel.Channels.Message request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AuthorizationServiceClient : System.ServiceModel.ClientBase<IAuthorizationService>, IAuthorizationService, global::System.IDisposable {
        private AuthorizationServiceClient _instance;
        private string _endpointConfigurationName;
        private string _remoteAddress;
        private System.ServiceModel.EndpointAddress _endpointAddress;
        private System.ServiceModel.Channels.Binding _binding;

        private bool CheckProxyInstance() {
            global::System.DateTime entryTime = global::System.DateTime.UtcNow;
            if (global::MinoTia.Tracing.IWTrace.IsEntryEnabled) {
                global::MinoTia.Tracing.IWTrace.Entry(global::System.Reflection.MethodBase.GetCurrentMethod(), entryTime);
            }
            try {
                {
                    if (_instance == null)  return false;
                    if (_instance.State == System.ServiceModel.CommunicationState.Faulted)  return false;
                    if (_instance.State == System.ServiceModel.CommunicationState.Closed)  return false;
                    if (_instance.State == System.ServiceModel.CommunicationState.Closing)  return false;
                    return true;
                }
            }
            catch {
                return false;
            }
            finally {
                if (global::MinoTia.Tracing.IWTrace.IsExitEnabled) {
                    global::MinoTia.Tracing.IWTrace.Exit(global::System.Reflection.MethodBase.GetCurrentMethod(), global::System.DateTime.UtcNow, entryTime);
                }
            }
        }

        private void InitProxyInstance() {
            global::System.DateTime entryTime = global::System.DateTime.UtcNow;
            if (global::MinoTia.Tracing.IWTrace.IsEntryEnabled) {
                global::MinoTia.Tracing.IWTrace.Entry(global::System.Reflection.MethodBase.GetCurrentMethod(), entryTime);
            }
            try {
                {
                    try {
                        if (_instance != null) {
                            if (_instance.State == System.ServiceModel.CommunicationState.Faulted) _instance.Abort();
                            else _instance.Close();
                        }
                    }
                    catch {
                    }

                    if (_binding != null) _instance = new MinoTia.Security.PolicyDecisionPoint.AuthorizationServiceClient(_binding, _endpointAddress);
                    else if (_endpointAddress != null) _instance = new MinoTia.Security.PolicyDecisionPoint.AuthorizationServiceClient(_endpointConfigurationName, _endpointAddress);
                    else if (_remoteAddress != null) _instance = new MinoTia.Security.PolicyDecisionPoint.AuthorizationServiceClient(_endpointConfigurationName, _remoteAddress);
                    else if (_endpointConfigurationName != null) _instance = new MinoTia.Security.PolicyDecisionPoint.AuthorizationServiceClient(_endpointConfigurationName);
                    else _instance = new MinoTia.Security.PolicyDecisionPoint.AuthorizationServiceClient();
                }
            }
            finally {
                if (global::MinoTia.Tracing.IWTrace.IsExitEnabled) {
                    global::MinoTia.Tracing.IWTrace.Exit(global::System.Reflection.MethodBase.GetCurrentMethod(), global::System.DateTime.UtcNow, entryTime);
                }
            }
        }

        private bool CheckThrownException(global::System.Exception e) {
            global::System.DateTime entryTime = global::System.DateTime.UtcNow;
            if (global::MinoTia.Tracing.IWTrace.IsEntryEnabled) {
                global::MinoTia.Tracing.IWTrace.Entry(global::System.Reflection.MethodBase.GetCurrentMethod(), entryTime);
            }
            try {
                {
                    if (e is System.ServiceModel.Security.MessageSecurityException)  return true;
                    if (e is System.ServiceModel.FaultException)  return false;
                    if (e is System.ServiceModel.CommunicationException)  return true;
                    if (e is System.TimeoutException)  return true;
                    return false;
                }
            }
            finally {
                if (global::MinoTia.Tracing.IWTrace.IsExitEnabled) {
                    global::MinoTia.Tracing.IWTrace.Exit(global::System.Reflection.MethodBase.GetCurrentMethod(), global::System.DateTime.UtcNow, entryTime);
                }
            }
        }

        void global::System.IDisposable.Dispose() {
            global::System.DateTime entryTime = global::System.DateTime.UtcNow;
            if (global::MinoTia.Tracing.IWTrace.IsEntryEnabled) {
                global::MinoTia.Tracing.IWTrace.Entry(global::System.Reflection.MethodBase.GetCurrentMethod(), entryTime);
            }
            try {
                {
                    Close();
                }
            }
            finally {
                if (global::MinoTia.Tracing.IWTrace.IsExitEnabled) {
                    global::MinoTia.Tracing.IWTrace.Exit(global::System.Reflection.MethodBase.GetCurrentMethod(), global::System.DateTime.UtcNow, entryTime);
                }
            }
        }

        public void Close() {
            global::System.DateTime entryTime = global::System.DateTime.UtcNow;
            if (global::MinoTia.Tracing.IWTrace.IsEntryEnabled) {
                global::MinoTia.Tracing.IWTrace.Entry(global::System.Reflection.MethodBase.GetCurrentMethod(), entryTime);
            }
            try {
                {
                    try {
                        if (_instance != null) ((System.ServiceModel.ClientBase<IAuthorizationService>)_instance).Close();
                        if (_instance != this) base.Close();
                    }
                    catch {
                    }
                }
            }
            finally {
                if (global::MinoTia.Tracing.IWTrace.IsExitEnabled) {
                    global::MinoTia.Tracing.IWTrace.Exit(global::System.Reflection.MethodBase.GetCurrentMethod(), global::System.DateTime.UtcNow, entryTime);
                }
            }
        }

        public void Abort() {
            global::System.DateTime entryTime = global::System.DateTime.UtcNow;
            if (global::MinoTia.Tracing.IWTrace.IsEntryEnabled) {
                global::MinoTia.Tracing.IWTrace.Entry(global::System.Reflection.MethodBase.GetCurrentMethod(), entryTime);
            }
            try {
                {
                    try {
                        if (_instance != null) ((System.ServiceModel.ClientBase<IAuthorizationService>)_instance).Abort();
                        if (_instance != this) base.Abort();
                    }
                    catch {
                    }
                }
            }
            finally {
                if (global::MinoTia.Tracing.IWTrace.IsExitEnabled) {
                    global::MinoTia.Tracing.IWTrace.Exit(global::System.Reflection.MethodBase.GetCurrentMethod(), global::System.DateTime.UtcNow, entryTime);
                }
            }
        }

        public AuthorizationServiceClient() {
            global::System.DateTime entryTime = global::System.DateTime.UtcNow;
            if (global::MinoTia.Tracing.IWTrace.IsEntryEnabled) {
                global::MinoTia.Tracing.IWTrace.Entry(global::System.Reflection.MethodBase.GetCurrentMethod(), entryTime);
            }
            try {
                this._instance = this;
            }
            finally {
                if (global::MinoTia.Tracing.IWTrace.IsExitEnabled) {
                    global::MinoTia.Tracing.IWTrace.Exit(global::System.Reflection.MethodBase.GetCurrentMethod(), global::System.DateTime.UtcNow, entryTime);
                }
            }
        }

        public AuthorizationServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
            global::System.DateTime entryTime = global::System.DateTime.UtcNow;
            if (global::MinoTia.Tracing.IWTrace.IsEntryEnabled) {
                global::MinoTia.Tracing.IWTrace.Entry(global::System.Reflection.MethodBase.GetCurrentMethod(), entryTime);
            }
            try {
                this._instance = this;
                this._endpointConfigurationName = endpointConfigurationName;
            }
            finally {
                if (global::MinoTia.Tracing.IWTrace.IsExitEnabled) {
                    global::MinoTia.Tracing.IWTrace.Exit(global::System.Reflection.MethodBase.GetCurrentMethod(), global::System.DateTime.UtcNow, entryTime);
                }
            }
        }

        public AuthorizationServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
            global::System.DateTime entryTime = global::System.DateTime.UtcNow;
            if (global::MinoTia.Tracing.IWTrace.IsEntryEnabled) {
                global::MinoTia.Tracing.IWTrace.Entry(global::System.Reflection.MethodBase.GetCurrentMethod(), entryTime);
            }
            try {
                this._instance = this;
                this._endpointConfigurationName = endpointConfigurationName;
                this._remoteAddress = remoteAddress;
            }
            finally {
                if (global::MinoTia.Tracing.IWTrace.IsExitEnabled) {
                    global::MinoTia.Tracing.IWTrace.Exit(global::System.Reflection.MethodBase.GetCurrentMethod(), global::System.DateTime.UtcNow, entryTime);
                }
            }
        }

        public AuthorizationServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
            global::System.DateTime entryTime = global::System.DateTime.UtcNow;
            if (global::MinoTia.Tracing.IWTrace.IsEntryEnabled) {
                global::MinoTia.Tracing.IWTrace.Entry(global::System.Reflection.MethodBase.GetCurrentMethod(), entryTime);
            }
            try {
                this._instance = this;
                this._endpointConfigurationName = endpointConfigurationName;
                this._endpointAddress = remoteAddress;
            }
            finally {
                if (global::MinoTia.Tracing.IWTrace.IsExitEnabled) {
                    global::MinoTia.Tracing.IWTrace.Exit(global::System.Reflection.MethodBase.GetCurrentMethod(), global::System.DateTime.UtcNow, entryTime);
                }
            }
        }

        public AuthorizationServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
            global::System.DateTime entryTime = global::System.DateTime.UtcNow;
            if (global::MinoTia.Tracing.IWTrace.IsEntryEnabled) {
                global::MinoTia.Tracing.IWTrace.Entry(global::System.Reflection.MethodBase.GetCurrentMethod(), entryTime);
            }
            try {
                this._instance = this;
                this._binding = binding;
                this._endpointAddress = remoteAddress;
            }
            finally {
                if (global::MinoTia.Tracing.IWTrace.IsExitEnabled) {
                    global::MinoTia.Tracing.IWTrace.Exit(global::System.Reflection.MethodBase.GetCurrentMethod(), global::System.DateTime.UtcNow, entryTime);
                }
            }
        }

        public System.ServiceModel.Channels.Message CheckAccess(System.ServiceModel.Channels.Message request) {
            global::System.DateTime entryTime = global::System.DateTime.UtcNow;
            if (global::MinoTia.Tracing.IWTrace.IsEntryEnabled) {
                global::MinoTia.Tracing.IWTrace.Entry(global::System.Reflection.MethodBase.GetCurrentMethod(), entryTime);
            }
            try {
                {
                    if (!CheckProxyInstance()) InitProxyInstance();
                    System.ServiceModel.Channels.MessageBuffer buffer = request.CreateBufferedCopy(int.MaxValue);
                    try {
                        return _instance.Channel.CheckAccess(buffer.CreateMessage());
                    }
                    catch (global::System.Exception e) {
                        if (CheckThrownException(e)) {
                            InitProxyInstance();
                            return _instance.Channel.CheckAccess(buffer.CreateMessage());
                        }
                        else throw;
                    }
                }
            }
            finally {
                if (global::MinoTia.Tracing.IWTrace.IsExitEnabled) {
                    global::MinoTia.Tracing.IWTrace.Exit(global::System.Reflection.MethodBase.GetCurrentMethod(), global::System.DateTime.UtcNow, entryTime);
                }
            }
        }
    }
}
