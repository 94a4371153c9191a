namespace Dalviria.Altalio.JwrWcfService_Local {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="JwrWcfService_Local.IAltalioResultService")]
    public interface IAltalioResultService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAltalioResultService/GetMinimumClientVersion", ReplyAction="http://tempuri.org/IAltalioResultService/GetMinimumClientVersionResponse")]
        string GetMinimumClientVersion();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAltalioResultService/GetAuthenticationInfo", ReplyAction="http://tempuri.org/IAltalioResultService/GetAuthenticationInfoResponse")]
        Dalviria.Altalio.Jwr.CAuthenticationInfo GetAuthenticationInfo(string strCustomerCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAltalioResultService/SetupDirectory", ReplyAction="http://tempuri.org/IAltalioResultService/SetupDirectoryResponse")]
        Dalviria.Altalio.Jwr.CWcfServiceResult SetupDirectory(string strCustomerCode, string strTnmCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAltalioResultService/RegisterResult", ReplyAction="http://tempuri.org/IAltalioResultService/RegisterResultResponse")]
        Dalviria.Altalio.Jwr.CWcfServiceResult RegisterResult(string strCustomerCode, string strTnmCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAltalioResultService/DeleteResult", ReplyAction="http://tempuri.org/IAltalioResultService/DeleteResultResponse")]
        Dalviria.Altalio.Jwr.CWcfServiceResult DeleteResult(string strCustomerCode, string strTnmCode);
    }
}
