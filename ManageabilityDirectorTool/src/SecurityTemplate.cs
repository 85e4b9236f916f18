namespace ManageabilityDirectorTool
{
    using ManageabilityStack;
    using System;

    /// <summary>
    /// The security settings given to a computer when it is set up: what its security profile
    /// will hold. Certificates are named by thumbprint and looked up in the user's certificate
    /// stores. Templates are kept as XML in the registry value "SecurityTemplates", so every
    /// member is public and the class keeps a parameterless constructor.
    /// </summary>
    [Serializable]
    public class SecurityTemplate
    {
        public string Name;
        public string[] TrustedFqdnCN;
        public AmtSecurityAdmin.EnabledInterfaces EnabledInterfaces;
        public bool RedirectionPort;
        public TlsAthenticationType TlsAthenticationLocal = TlsAthenticationType.None;
        public TlsAthenticationType TlsAthenticationRemote = TlsAthenticationType.None;
        // Thumbprint of the certificate that issues each computer's TLS certificate; null when
        // the template issues none.
        public string TLSCertificateIssuerTP;
        public string[] TrustedRootCertificatesTP;
        // A null password leaves the administrator account unchanged.
        public string AdminAclPassword;
        public string AdminAclEntry = "admin";
        public AmtSecurityAdmin.AmtUserAcl[] UserAclEntries;
        public string IssueOrganisation;
        public string IssueCountryCode;
        public int IssueKeySize = 2048;

        public SecurityTemplate()
        {
        }

        public SecurityTemplate(string name)
        {
            Name = name;
            EnabledInterfaces = new AmtSecurityAdmin.EnabledInterfaces();
            EnabledInterfaces.WebUI = true;
            EnabledInterfaces.SerialOverLAN = true;
            EnabledInterfaces.IdeRedirection = true;
            RedirectionPort = true;
            IssueOrganisation = Properties.Resources.SampleOrganisation;
            IssueCountryCode = Properties.Resources.SampleCertificateCountryCode;
        }
    }
}
