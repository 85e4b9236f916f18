namespace Intel.Manageability.Cim.Typed
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Xml.Serialization;
    using System.Collections;
    using Intel.Manageability.WSManagement;
    using Intel.Manageability.Cim.Untyped;
    using System.Globalization;

    /// <summary>
    /// Corresponds to CIM class IPS_IdentityProtectionTechnologyService, version 2.2.
    /// "The IPS_IdentityProtectionTechnologyService class extends IPS_ProvisioningService. The IPS_IdentityProtectionTechnologyService class provides methods to update the IPS Server Certificate chain, upgrade the Intel&reg; Identity Protection Technology (Intel&reg; IPT) firmware version, update the IPS Server certificate revocation list, communicate with the IPS Server as defined in the IPS Server specification, update the IPS Clock configuration, indicate whether the Intel&reg; IPT heuristic features is enabled or disabled, update the Internet Protocol over Universal Serial Bus (IP-USB) hosts allow list and provide assistance with some aspects of the IP-USB protocol."
    /// .
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_IdentityProtectionTechnologyService")]
    [XmlRoot("IPS_IdentityProtectionTechnologyService", Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_IdentityProtectionTechnologyService", IsNullable = false)]
    public class IPS_IdentityProtectionTechnologyService 
        : CIM_Service
    {
        /// <summary>
        /// Initializes a new instance of IPS_IdentityProtectionTechnologyService class.
        /// </summary>
        public IPS_IdentityProtectionTechnologyService()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of IPS_IdentityProtectionTechnologyService class.
        /// </summary>
        /// <param name="xml">The xml containg IPS_IdentityProtectionTechnologyService definition.</param>
        public IPS_IdentityProtectionTechnologyService(string xml)
            : base((IWSManClient)null)
        {
            // This instance has no client attached and holds only the state parsed from the xml.
            // It is meant for reading fields, not for making remote calls.
            Deserialize(xml);
        }

        /// <summary>
        /// Initializes a new instance of IPS_IdentityProtectionTechnologyService class.
        /// </summary>
        /// <param name="client">The client to be used to retrieve the information.</param>
        public IPS_IdentityProtectionTechnologyService(IWSManClient client)
            : base(client)
        {
        }

        /// <summary>
        /// Removes the MajorVersion property.
        /// </summary>
        public virtual void RemoveMajorVersion()
        {
            // Removing the field makes MajorVersionExist false. After that, reading MajorVersion
            // has no value to parse.
            RemoveField("MajorVersion");
        }

        /// <summary>
        /// Gets a value indicating whether MajorVersion property exist.
        /// </summary>
        public virtual bool MajorVersionExist
        {
            get
            {
                // Check this before reading MajorVersion, because the getter parses the field and
                // does not fall back to a default.
                return this.ContainsField("MajorVersion");
            }
        }

        /// <summary>
        /// The value of MajorVersion is an integer that represents the Protocol. A value of 1 represents Version 2.2 of the IPS Server Specification.
        /// .
        /// 
        /// The value of the field MajorVersion is populated from the first item from the multi-valued field MajorVersion read using the indexer .
        /// </summary>
        [CimField(false, false)]
        public virtual ushort MajorVersion
        {
            get
            {
                // The first value of the field is parsed with the invariant culture, so only plain
                // decimal text is accepted. Text that is not numeric throws FormatException, and a
                // value above 65535 throws OverflowException.
                return ushort.Parse(this["MajorVersion"][0], CultureInfo.InvariantCulture);
            }

            set
            {
                // Writing uses the invariant culture to match the parse in the getter. For
                // example, 1 is stored as "1" and reads back as 1.
                SetOrAddField("MajorVersion", value.ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Removes the MinorVersion property.
        /// </summary>
        public virtual void RemoveMinorVersion()
        {
            RemoveField("MinorVersion");
        }

        /// <summary>
        /// Gets a value indicating whether MinorVersion property exist.
        /// </summary>
        public virtual bool MinorVersionExist
        {
            get
            {
                // Check this before reading MinorVersion, since the getter has no default when the
                // field is absent.
                return this.ContainsField("MinorVersion");
            }
        }

        /// <summary>
        /// The value of MinorVersion is an integer describing the Releases of the service. A value of 1 denotes the service used in Ignition release. Ignition systems may have the IPS interface remotely available by the user provisioning in the BIOS.
        /// .
        /// 
        /// The value of the field MinorVersion is populated from the first item from the multi-valued field MinorVersion read using the indexer .
        /// </summary>
        [CimField(false, false)]
        public virtual ushort MinorVersion
        {
            get
            {
                // The parsing rules match MajorVersion: decimal text in the range 0 to 65535,
                // parsed with the invariant culture. Anything else throws while reading.
                return ushort.Parse(this["MinorVersion"][0], CultureInfo.InvariantCulture);
            }

            set
            {
                // Invariant formatting keeps the stored text readable by the getter on any machine
                // culture.
                SetOrAddField("MinorVersion", value.ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Removes the RequiredConfiguration property.
        /// </summary>
        public virtual void RemoveRequiredConfiguration()
        {
            RemoveField("RequiredConfiguration");
        }

        /// <summary>
        /// Gets a value indicating whether RequiredConfiguration property exist.
        /// </summary>
        public virtual bool RequiredConfigurationExist
        {
            get
            {
                // Check this before reading RequiredConfiguration when the field may be missing.
                return this.ContainsField("RequiredConfiguration");
            }
        }

        /// <summary>
        /// The value of the RequiredConfiguration property is an array. The first element of the array determines whether there are any features not set by the IPS. A second value in the array indicates that the FW update policy is not OEM signed meaning that a newer FW version that requires OEM signing would fail so the OEM Hash needs to be set in the FW by the IPS.
        /// </summary>
        [CimField(false, false)]
        public virtual ushort[] RequiredConfiguration
        {
            get
            {
                // Every value of the multi-valued field is converted, not just the first. This
                // differs from MajorVersion and MinorVersion, which read only the first item.
                return CimTypesUtils.StringArrayToArray<ushort>(this["RequiredConfiguration"]);
            }

            set
            {
                // Each element becomes its own string value, so an array of { 1, 2 } is stored as
                // two field values.
                var serializedValue = CimTypesUtils.ArrayToStringArray<ushort>(value);
                this.SetOrAddField("RequiredConfiguration", serializedValue);
            }
        }

        /// <summary>
        /// The UpdateClockConfigKey method updates the alternative key for SetClockConfig method if supported.
        /// </summary>
        /// <param name="inMajorServerVersion">Defines a major server version updated by this command.</param>
        /// <param name="inMinorServerVersion">Defines a minor server version updated by this command.</param>
        /// <param name="inUpdateVersion">Update version that have to be increased in each method call.</param>
        /// <param name="inPublicKey">Alternative for the current key.</param>
        /// <param name="inSignature">Signature[1024] of all previous fields including the message header.</param>
        /// <returns>Error value returned by the method invocation.</returns>
        public virtual uint UpdateClockConfigKey(
            System.Nullable<ushort> inMajorServerVersion,
            System.Nullable<ushort> inMinorServerVersion,
            System.Nullable<uint> inUpdateVersion,
            byte[] inPublicKey,
            byte[] inSignature)
        {
            UpdateClockConfigKey_INPUT inputObject = new UpdateClockConfigKey_INPUT(this.XmlNamespace);
            // A null nullable means "do not send". The field is added only when a value is
            // present, so the firmware sees it as absent rather than zero.
            if (inMajorServerVersion.HasValue) inputObject.MajorServerVersion = inMajorServerVersion.Value;
            if (inMinorServerVersion.HasValue) inputObject.MinorServerVersion = inMinorServerVersion.Value;
            // UpdateVersion is passed through as given. No increase over a previous call is
            // checked on this side.
            if (inUpdateVersion.HasValue) inputObject.UpdateVersion = inUpdateVersion.Value;
            // Null arrays are skipped because the input setters Base64-encode their value, and
            // encoding null throws.
            if (inPublicKey != null) inputObject.PublicKey = inPublicKey;
            if (inSignature != null) inputObject.Signature = inSignature;
            UpdateClockConfigKey_OUTPUT outputObject = new UpdateClockConfigKey_OUTPUT();
            // The return code from Invoke is returned as is, with 0 meaning success. This method
            // has no output fields to copy.
            uint retVal = Invoke<UpdateClockConfigKey_INPUT, UpdateClockConfigKey_OUTPUT>("UpdateClockConfigKey", inputObject, out outputObject);
            return retVal;
        }

        /// <summary>
        /// The GetClockConfigRequest method starts the operation of getting the request for clock configuration.
        /// </summary>
        /// <param name="outMajorVersion">Major version of the response protocol. Currently defined by this specification as version 1.</param>
        /// <param name="outMinorVersion">Minor version of the response protocol. Currently defined by this specification as version 1.</param>
        /// <param name="outNonce">The random bytes.</param>
        /// <returns>Error value returned by the method invocation.</returns>
        public virtual uint GetClockConfigRequest(
            out ushort outMajorVersion,
            out ushort outMinorVersion,
            out byte[] outNonce)
        {
            GetClockConfigRequest_INPUT inputObject = new GetClockConfigRequest_INPUT(this.XmlNamespace);
            GetClockConfigRequest_OUTPUT outputObject = new GetClockConfigRequest_OUTPUT();
            uint retVal = Invoke<GetClockConfigRequest_INPUT, GetClockConfigRequest_OUTPUT>("GetClockConfigRequest", inputObject, out outputObject);
            // The out values are reset before the return code is checked, so on any nonzero return
            // the caller always gets 0, 0 and null rather than leftovers. A 0 version is therefore
            // ambiguous: it can mean failure or that the field was absent from the reply.
            outMajorVersion = 0;
            outMinorVersion = 0;
            outNonce = null;
            // Fields are read only on success. On failure the reply may not carry them, and the
            // getters would then fail while parsing.
            if (retVal == 0)
            {
                // Each field is tested on its own, so a successful reply missing one field still
                // yields the others. The missing one keeps its reset default.
                if (outputObject.ContainsField("MajorVersion"))
                    outMajorVersion = outputObject.MajorVersion;
                if (outputObject.ContainsField("MinorVersion"))
                    outMinorVersion = outputObject.MinorVersion;
                // The Nonce read here is the value that SetClockConfig must send back unchanged.
                // Keep the bytes exactly as returned and do not re-encode or trim them.
                if (outputObject.ContainsField("Nonce"))
                    outNonce = outputObject.Nonce;
            }
            return retVal;
        }

        /// <summary>
        /// The SetClockConfig method sets the clock configuration.
        /// </summary>
        /// <param name="inMajorProtocolVersion">Major protocol version. Currently defined by this specification as version 1.</param>
        /// <param name="inMinorProtocolVersion">Minor protocol version. Currently defined by this specification as version 1.</param>
        /// <param name="inNonce">Random bytes that must match the Nonce returned by GetClockConfigRequest or an error is returned.</param>
        /// <param name="inGMTTime">The number of seconds obtained from the protocol. The new Clock Config must be exactly the same as the one received from the protocol or an error is returned.</param>
        /// <param name="inSignature">Signature from the Feature Activation Server and Rule Server conforming with PKCS #1 V1.5 binary signature with the proper hashing function as determined by its certificates. Message digest of all the ClockConfig response parameters except this one with header is signed.</param>
        /// <returns>Error value returned by the method invocation.</returns>
        public virtual uint SetClockConfig(
            System.Nullable<ushort> inMajorProtocolVersion,
            System.Nullable<ushort> inMinorProtocolVersion,
            byte[] inNonce,
            System.Nullable<uint> inGMTTime,
            byte[] inSignature)
        {
            SetClockConfig_INPUT inputObject = new SetClockConfig_INPUT(this.XmlNamespace);
            // Each nullable argument is copied only when it has a value. A null argument therefore
            // omits the parameter from the request, which differs from sending 0.
            if (inMajorProtocolVersion.HasValue) inputObject.MajorProtocolVersion = inMajorProtocolVersion.Value;
            if (inMinorProtocolVersion.HasValue) inputObject.MinorProtocolVersion = inMinorProtocolVersion.Value;
            // A null array is skipped rather than passed on, because Convert.ToBase64String throws
            // ArgumentNullException on null. Skipping leaves the parameter out of the request
            // entirely. An empty array is not skipped: it is sent as an empty Base64 string.
            if (inNonce != null) inputObject.Nonce = inNonce;
            // GMTTime is a uint count of seconds, so it covers 0 to 4294967295. It is sent as
            // invariant-culture decimal text, for example 1500000000 is sent as "1500000000".
            if (inGMTTime.HasValue) inputObject.GMTTime = inGMTTime.Value;
            if (inSignature != null) inputObject.Signature = inSignature;
            SetClockConfig_OUTPUT outputObject = new SetClockConfig_OUTPUT();
            // Only the return code is reported. If the nonce does not match the one from
            // GetClockConfigRequest, that shows up only as a nonzero value here.
            uint retVal = Invoke<SetClockConfig_INPUT, SetClockConfig_OUTPUT>("SetClockConfig", inputObject, out outputObject);
            return retVal;
        }

        /// <summary>
        /// The UpdateRootsOfTrust method updates the Roots Of Trust certificates in the Trusted Certificates storage.
        /// </summary>
        /// <param name="inMajorServerVersion">Major Server version.</param>
        /// <param name="inMinorServerVersion">Minor Server version.</param>
        /// <param name="inUpdateVersion">Update version can be any value but has to increase by at least 1 in each stack update.</param>
        /// <param name="inNumOfRoots">Number of certificates.</param>
        /// <param name="inRootsOfTrust">Certificates in DER format.</param>
        /// <param name="inSignature">Signature[1024] of all previous fields including the message header.</param>
        /// <returns>Error value returned by the method invocation.</returns>
        public virtual uint UpdateRootsOfTrust(
            System.Nullable<ushort> inMajorServerVersion,
            System.Nullable<ushort> inMinorServerVersion,
            System.Nullable<uint> inUpdateVersion,
            System.Nullable<uint> inNumOfRoots,
            byte[] inRootsOfTrust,
            byte[] inSignature)
        {
            UpdateRootsOfTrust_INPUT inputObject = new UpdateRootsOfTrust_INPUT(this.XmlNamespace);
            // Optional values follow the same rule as the other methods: a null argument omits the
            // parameter, and a value, including 0, is always sent.
            if (inMajorServerVersion.HasValue) inputObject.MajorServerVersion = inMajorServerVersion.Value;
            if (inMinorServerVersion.HasValue) inputObject.MinorServerVersion = inMinorServerVersion.Value;
            if (inUpdateVersion.HasValue) inputObject.UpdateVersion = inUpdateVersion.Value;
            // NumOfRoots is sent as given. It is not checked against the number of certificates
            // actually contained in inRootsOfTrust.
            if (inNumOfRoots.HasValue) inputObject.NumOfRoots = inNumOfRoots.Value;
            // An empty but non-null array is still sent, as an empty Base64 string. Only null
            // omits the field.
            if (inRootsOfTrust != null) inputObject.RootsOfTrust = inRootsOfTrust;
            if (inSignature != null) inputObject.Signature = inSignature;
            UpdateRootsOfTrust_OUTPUT outputObject = new UpdateRootsOfTrust_OUTPUT();
            // The result is only the firmware return code. Success or failure of the root update
            // can be learned from it alone, since no output fields are read.
            uint retVal = Invoke<UpdateRootsOfTrust_INPUT, UpdateRootsOfTrust_OUTPUT>("UpdateRootsOfTrust", inputObject, out outputObject);
            return retVal;
        }

        /// <summary>
        /// The ProvisionSafeID method performs Intel(R) IPT calls that are conformed to the IPS Server Specification.
        /// </summary>
        /// <param name="inInBuffer">A BASE64 Binary encoded message that is supplied to InSide.</param>
        /// <param name="outOutBuffer">A BASE64 Binary encoded response that is provided by InSide.</param>
        /// <returns>Error value returned by the method invocation.</returns>
        public virtual uint ProvisionSafeID(
            byte[] inInBuffer,
            out byte[] outOutBuffer)
        {
            ProvisionSafeID_INPUT inputObject = new ProvisionSafeID_INPUT(this.XmlNamespace);
            // The buffer is Base64-encoded by the input setter, so 3 raw bytes travel as 4
            // characters, and 4 bytes as 8 characters with padding.
            if (inInBuffer != null) inputObject.InBuffer = inInBuffer;
            ProvisionSafeID_OUTPUT outputObject = new ProvisionSafeID_OUTPUT();
            uint retVal = Invoke<ProvisionSafeID_INPUT, ProvisionSafeID_OUTPUT>("ProvisionSafeID", inputObject, out outputObject);
            // The output buffer is null on any nonzero return code, and also on success when the
            // reply has no OutBuffer field. Callers must treat null as "no data", not as an empty
            // message.
            outOutBuffer = null;
            if (retVal == 0)
            {
                if (outputObject.ContainsField("OutBuffer"))
                    outOutBuffer = outputObject.OutBuffer;
            }
            return retVal;
        }

        /// <summary>
        /// The PerformTransaction method provides online client-to-server communication for the transaction-oriented aspects of the IPT server specification.
        /// </summary>
        /// <param name="inRequest">Inner request that is decrypted and delivered to the Feature Activation Server, or, if the request is addressed to the stack itself, handled in the stack. For formats see the appendix in the IPT Server Specification.</param>
        /// <param name="inCertificateChain">Certificate chain which might be parsed in the stack instead of sending it to the Feature Activation Server. For formats see the appendix in the IPT Server Specification.</param>
        /// <param name="inRevocationData">Certificate revocation list which might be parsed in the stack instead of sending it to the Feature Activation Server. For formats see the appendix in the IPT Server Specification.</param>
        /// <param name="inSignature">Not mandatory, but it can be signed with the same private key as the internal request is signed. The additional signature simplifies the synchronization between Feature Activation Server and the stack and also alerts the users that they need to sign the messages with their keys.</param>
        /// <param name="outResponse">Outer response that is the response of the Feature Activation Server or its local component encrypted with DEK. It needs to be decrypted in the IPS Stack. For formats see the appendix in the IPT Server Specification.</param>
        /// <returns>Error value returned by the method invocation.</returns>
        public virtual uint PerformTransaction(
            byte[] inRequest,
            byte[] inCertificateChain,
            byte[] inRevocationData,
            byte[] inSignature,
            out byte[] outResponse)
        {
            PerformTransaction_INPUT inputObject = new PerformTransaction_INPUT(this.XmlNamespace);
            // Every byte array here is optional. A null is left out of the request instead of
            // being encoded, since Base64 encoding a null throws.
            if (inRequest != null) inputObject.Request = inRequest;
            if (inCertificateChain != null) inputObject.CertificateChain = inCertificateChain;
            if (inRevocationData != null) inputObject.RevocationData = inRevocationData;
            if (inSignature != null) inputObject.Signature = inSignature;
            PerformTransaction_OUTPUT outputObject = new PerformTransaction_OUTPUT();
            uint retVal = Invoke<PerformTransaction_INPUT, PerformTransaction_OUTPUT>("PerformTransaction", inputObject, out outputObject);
            // The response is null unless the call returned 0 and the reply held a Response field.
            // Only a non-null result is the encrypted server response.
            outResponse = null;
            if (retVal == 0)
            {
                if (outputObject.ContainsField("Response"))
                    outResponse = outputObject.Response;
            }
            return retVal;
        }

        /// <summary>
        /// Enumerates all the IPS_IdentityProtectionTechnologyService instances.
        /// </summary>
        /// <param name="client">The client to be used to retrieve the information.</param>
        /// <param name="cimKeys">Keys for the IPS_IdentityProtectionTechnologyService.</param>
        /// <returns>The collection of all IPS_IdentityProtectionTechnologyService instances.</returns>
        public static Collection<IPS_IdentityProtectionTechnologyService> Enumerate(IWSManClient client, CimBase.CimKeys cimKeys)
        {
            // The list from the base enumeration is wrapped in a Collection rather than returned
            // directly. Collection<T> wraps the list it is given instead of copying it.
            List<IPS_IdentityProtectionTechnologyService> instances = Enumerate<IPS_IdentityProtectionTechnologyService>(client, cimKeys);
            return new Collection<IPS_IdentityProtectionTechnologyService>(instances);
        }

        /// <summary>
        /// Enumerates all the IPS_IdentityProtectionTechnologyService instances.
        /// </summary>
        /// <param name="client">The client to be used to retrieve the information.</param>
        /// <returns>The collection of all IPS_IdentityProtectionTechnologyService instances.</returns>
        public static Collection<IPS_IdentityProtectionTechnologyService> Enumerate(IWSManClient client)
        {
            // This overload passes no keys, so it returns every instance the client can enumerate.
            List<IPS_IdentityProtectionTechnologyService> instances = Enumerate<IPS_IdentityProtectionTechnologyService>(client);
            return new Collection<IPS_IdentityProtectionTechnologyService>(instances);
        }

        /// <summary>
        /// Deletes IPS_IdentityProtectionTechnologyService instance.
        /// </summary>
        /// <param name="client">The client to be used to retrieve the information.</param>
        public static void Delete(IWSManClient client)
        {
            // The generic Delete works on the client alone, so no key selects a single instance
            // here.
            Delete<IPS_IdentityProtectionTechnologyService>(client);
        }

        /// <summary>
        /// Corresponds to an input parameters of the CIM UpdateClockConfigKey method.
        /// </summary>
        [Serializable]
        [XmlRoot(Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_IdentityProtectionTechnologyService", IsNullable = false)]
        [XmlType(AnonymousType = true)]
        private class UpdateClockConfigKey_INPUT : CimParams
        {
            /// <summary>
            /// Initializes a new instance of UpdateClockConfigKey_INPUT class.
            /// </summary>
            /// <param name="ns">The XML namespace related to this object.</param>
            public UpdateClockConfigKey_INPUT(string ns)
                : base(ns)
            {
            }

            /// <summary>
            /// Defines a major server version updated by this command.
            /// </summary>
            [CimField(false, true)]
            public virtual ushort MajorServerVersion
            {
                set
                {
                    // The input setters are write-only. They only add text to the outgoing
                    // request, and nothing can be read back from them.
                    SetOrAddField("MajorServerVersion", value.ToString(CultureInfo.InvariantCulture));
                }
            }

            /// <summary>
            /// Defines a minor server version updated by this command.
            /// </summary>
            [CimField(false, true)]
            public virtual ushort MinorServerVersion
            {
                set
                {
                    SetOrAddField("MinorServerVersion", value.ToString(CultureInfo.InvariantCulture));
                }
            }

            /// <summary>
            /// Update version that have to be increased in each method call.
            /// </summary>
            [CimField(false, true)]
            public virtual uint UpdateVersion
            {
                set
                {
                    // The value is sent as decimal text in the range 0 to 4294967295, for example
                    // 7 is sent as "7".
                    SetOrAddField("UpdateVersion", value.ToString(CultureInfo.InvariantCulture));
                }
            }

            /// <summary>
            /// Alternative for the current key.
            /// </summary>
            [CimField(false, true)]
            public virtual byte[] PublicKey
            {
                set
                {
                    // The setter receives only non-null arrays, because the caller checks for null
                    // first. Passing null here directly would throw.
                    SetOrAddField("PublicKey", Convert.ToBase64String(value));
                }
            }

            /// <summary>
            /// Signature1024 of all previous fields including the message header.
            /// </summary>
            [CimField(false, true)]
            public virtual byte[] Signature
            {
                set
                {
                    SetOrAddField("Signature", Convert.ToBase64String(value));
                }
            }
        }

        /// <summary>
        /// Corresponds to an output parameters of the CIM UpdateClockConfigKey method.
        /// </summary>
        [Serializable]
        [XmlRoot(Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_IdentityProtectionTechnologyService", IsNullable = false)]
        [XmlType(AnonymousType = true)]
        private class UpdateClockConfigKey_OUTPUT : CimParams
        {
            /// <summary>
            /// Initializes a new instance of UpdateClockConfigKey_OUTPUT class.
            /// </summary>
            public UpdateClockConfigKey_OUTPUT()
                : base("")
            {
            }
        }

        /// <summary>
        /// Corresponds to an input parameters of the CIM GetClockConfigRequest method.
        /// </summary>
        [Serializable]
        [XmlRoot(Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_IdentityProtectionTechnologyService", IsNullable = false)]
        [XmlType(AnonymousType = true)]
        private class GetClockConfigRequest_INPUT : CimParams
        {
            /// <summary>
            /// Initializes a new instance of GetClockConfigRequest_INPUT class.
            /// </summary>
            /// <param name="ns">The XML namespace related to this object.</param>
            public GetClockConfigRequest_INPUT(string ns)
                : base(ns)
            {
            }
        }

        /// <summary>
        /// Corresponds to an output parameters of the CIM GetClockConfigRequest method.
        /// </summary>
        [Serializable]
        [XmlRoot(Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_IdentityProtectionTechnologyService", IsNullable = false)]
        [XmlType(AnonymousType = true)]
        private class GetClockConfigRequest_OUTPUT : CimParams
        {
            /// <summary>
            /// Initializes a new instance of GetClockConfigRequest_OUTPUT class.
            /// </summary>
            public GetClockConfigRequest_OUTPUT()
                : base("")
            {
            }

            /// <summary>
            /// Major version of the response protocol. Currently defined by this specification as version 1.
            /// 
            /// The value of the field MajorVersion is populated from the first item from the multi-valued field MajorVersion read using the indexer .
            /// </summary>
            [CimField(false, false)]
            public virtual ushort MajorVersion
            {
                get
                {
                    // This parses the first value as a ushort in the invariant culture. It is read
                    // only after the caller has confirmed that the field exists.
                    return ushort.Parse(this["MajorVersion"][0], CultureInfo.InvariantCulture);
                }
            }

            /// <summary>
            /// Minor version of the response protocol. Currently defined by this specification as version 1.
            /// 
            /// The value of the field MinorVersion is populated from the first item from the multi-valued field MinorVersion read using the indexer .
            /// </summary>
            [CimField(false, false)]
            public virtual ushort MinorVersion
            {
                get
                {
                    return ushort.Parse(this["MinorVersion"][0], CultureInfo.InvariantCulture);
                }
            }

            /// <summary>
            /// The random bytes.
            /// 
            /// The value of the field Nonce is populated from the first item from the multi-valued field Nonce read using the indexer .
            /// </summary>
            [CimField(false, false)]
            public virtual byte[] Nonce
            {
                get
                {
                    // Convert.FromBase64String throws FormatException on text that is not valid
                    // Base64. For example, "AAEC" decodes to the 3 bytes 0, 1, 2.
                    return Convert.FromBase64String(this.GetField("Nonce")[0]);
                }
            }
        }

        /// <summary>
        /// Corresponds to an input parameters of the CIM SetClockConfig method.
        /// </summary>
        [Serializable]
        [XmlRoot(Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_IdentityProtectionTechnologyService", IsNullable = false)]
        [XmlType(AnonymousType = true)]
        private class SetClockConfig_INPUT : CimParams
        {
            /// <summary>
            /// Initializes a new instance of SetClockConfig_INPUT class.
            /// </summary>
            /// <param name="ns">The XML namespace related to this object.</param>
            public SetClockConfig_INPUT(string ns)
                : base(ns)
            {
            }

            /// <summary>
            /// Major protocol version. Currently defined by this specification as version 1.
            /// </summary>
            [CimField(false, true)]
            public virtual ushort MajorProtocolVersion
            {
                set
                {
                    SetOrAddField("MajorProtocolVersion", value.ToString(CultureInfo.InvariantCulture));
                }
            }

            /// <summary>
            /// Minor protocol version. Currently defined by this specification as version 1.
            /// </summary>
            [CimField(false, true)]
            public virtual ushort MinorProtocolVersion
            {
                set
                {
                    SetOrAddField("MinorProtocolVersion", value.ToString(CultureInfo.InvariantCulture));
                }
            }

            /// <summary>
            /// Random bytes that must match the Nonce returned by GetClockConfigRequest or an error is returned.
            /// </summary>
            [CimField(false, true)]
            public virtual byte[] Nonce
            {
                set
                {
                    // The nonce is sent as Base64. It must be exactly the bytes returned by
                    // GetClockConfigRequest, because any change makes the firmware report an
                    // error.
                    SetOrAddField("Nonce", Convert.ToBase64String(value));
                }
            }

            /// <summary>
            /// The number of seconds obtained from the protocol. The new Clock Config must be exactly the same as the one received from the protocol or an error is returned.
            /// </summary>
            [CimField(false, true)]
            public virtual uint GMTTime
            {
                set
                {
                    // Seconds are sent as invariant decimal text. The value must equal the time
                    // the protocol supplied, or the call fails.
                    SetOrAddField("GMTTime", value.ToString(CultureInfo.InvariantCulture));
                }
            }

            /// <summary>
            /// Signature from the Feature Activation Server and Rule Server conforming with PKCS #1 V1.5 binary signature with the proper hashing function as determined by its certificates. Message digest of all the ClockConfig response parameters except this one with header is signed.
            /// </summary>
            [CimField(false, true)]
            public virtual byte[] Signature
            {
                set
                {
                    SetOrAddField("Signature", Convert.ToBase64String(value));
                }
            }
        }

        /// <summary>
        /// Corresponds to an output parameters of the CIM SetClockConfig method.
        /// </summary>
        [Serializable]
        [XmlRoot(Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_IdentityProtectionTechnologyService", IsNullable = false)]
        [XmlType(AnonymousType = true)]
        private class SetClockConfig_OUTPUT : CimParams
        {
            /// <summary>
            /// Initializes a new instance of SetClockConfig_OUTPUT class.
            /// </summary>
            public SetClockConfig_OUTPUT()
                : base("")
            {
            }
        }

        /// <summary>
        /// Corresponds to an input parameters of the CIM UpdateRootsOfTrust method.
        /// </summary>
        [Serializable]
        [XmlRoot(Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_IdentityProtectionTechnologyService", IsNullable = false)]
        [XmlType(AnonymousType = true)]
        private class UpdateRootsOfTrust_INPUT : CimParams
        {
            /// <summary>
            /// Initializes a new instance of UpdateRootsOfTrust_INPUT class.
            /// </summary>
            /// <param name="ns">The XML namespace related to this object.</param>
            public UpdateRootsOfTrust_INPUT(string ns)
                : base(ns)
            {
            }

            /// <summary>
            /// Major Server version.
            /// </summary>
            [CimField(false, true)]
            public virtual ushort MajorServerVersion
            {
                set
                {
                    SetOrAddField("MajorServerVersion", value.ToString(CultureInfo.InvariantCulture));
                }
            }

            /// <summary>
            /// Minor Server version.
            /// </summary>
            [CimField(false, true)]
            public virtual ushort MinorServerVersion
            {
                set
                {
                    SetOrAddField("MinorServerVersion", value.ToString(CultureInfo.InvariantCulture));
                }
            }

            /// <summary>
            /// Update version can be any value but has to increase by at least 1 in each stack update.
            /// </summary>
            [CimField(false, true)]
            public virtual uint UpdateVersion
            {
                set
                {
                    SetOrAddField("UpdateVersion", value.ToString(CultureInfo.InvariantCulture));
                }
            }

            /// <summary>
            /// Number of certificates.
            /// </summary>
            [CimField(false, true)]
            public virtual uint NumOfRoots
            {
                set
                {
                    // The count is sent as text, independently of the certificate bytes.
                    SetOrAddField("NumOfRoots", value.ToString(CultureInfo.InvariantCulture));
                }
            }

            /// <summary>
            /// Certificates in DER format. Maximum size is 7000 short Max = 12K.
            /// </summary>
            [CimField(false, false)]
            public virtual byte[] RootsOfTrust
            {
                set
                {
                    // The DER certificates are sent as a single Base64 string. Base64 expands data
                    // by 4/3, so 7000 bytes become 9336 characters.
                    SetOrAddField("RootsOfTrust", Convert.ToBase64String(value));
                }
            }

            /// <summary>
            /// Signature1024 of all previous fields including the message header.
            /// </summary>
            [CimField(false, true)]
            public virtual byte[] Signature
            {
                set
                {
                    SetOrAddField("Signature", Convert.ToBase64String(value));
                }
            }
        }

        /// <summary>
        /// Corresponds to an output parameters of the CIM UpdateRootsOfTrust method.
        /// </summary>
        [Serializable]
        [XmlRoot(Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_IdentityProtectionTechnologyService", IsNullable = false)]
        [XmlType(AnonymousType = true)]
        private class UpdateRootsOfTrust_OUTPUT : CimParams
        {
            /// <summary>
            /// Initializes a new instance of UpdateRootsOfTrust_OUTPUT class.
            /// </summary>
            public UpdateRootsOfTrust_OUTPUT()
                : base("")
            {
            }
        }

        /// <summary>
        /// Corresponds to an input parameters of the CIM ProvisionSafeID method.
        /// </summary>
        [Serializable]
        [XmlRoot(Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_IdentityProtectionTechnologyService", IsNullable = false)]
        [XmlType(AnonymousType = true)]
        private class ProvisionSafeID_INPUT : CimParams
        {
            /// <summary>
            /// Initializes a new instance of ProvisionSafeID_INPUT class.
            /// </summary>
            /// <param name="ns">The XML namespace related to this object.</param>
            public ProvisionSafeID_INPUT(string ns)
                : base(ns)
            {
            }

            /// <summary>
            /// A BASE64 Binary encoded message that is supplied to InSide.
            /// </summary>
            [CimField(false, true)]
            public virtual byte[] InBuffer
            {
                set
                {
                    SetOrAddField("InBuffer", Convert.ToBase64String(value));
                }
            }
        }

        /// <summary>
        /// Corresponds to an output parameters of the CIM ProvisionSafeID method.
        /// </summary>
        [Serializable]
        [XmlRoot(Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_IdentityProtectionTechnologyService", IsNullable = false)]
        [XmlType(AnonymousType = true)]
        private class ProvisionSafeID_OUTPUT : CimParams
        {
            /// <summary>
            /// Initializes a new instance of ProvisionSafeID_OUTPUT class.
            /// </summary>
            public ProvisionSafeID_OUTPUT()
                : base("")
            {
            }

            /// <summary>
            /// A BASE64 Binary encoded response that is provided by InSide.
            /// 
            /// The value of the field OutBuffer is populated from the first item from the multi-valued field OutBuffer read using the indexer .
            /// </summary>
            [CimField(false, false)]
            public virtual byte[] OutBuffer
            {
                get
                {
                    // The reply is decoded from Base64 here. The caller reads this only after a 0
                    // return code and only when the field is present.
                    return Convert.FromBase64String(this.GetField("OutBuffer")[0]);
                }
            }
        }

        /// <summary>
        /// Corresponds to an input parameters of the CIM PerformTransaction method.
        /// </summary>
        [Serializable]
        [XmlRoot(Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_IdentityProtectionTechnologyService", IsNullable = false)]
        [XmlType(AnonymousType = true)]
        private class PerformTransaction_INPUT : CimParams
        {
            /// <summary>
            /// Initializes a new instance of PerformTransaction_INPUT class.
            /// </summary>
            /// <param name="ns">The XML namespace related to this object.</param>
            public PerformTransaction_INPUT(string ns)
                : base(ns)
            {
            }

            /// <summary>
            /// Inner request that is decrypted and delivered to the Feature Activation Server, or, if the request is addressed to the stack itself, handled in the stack. For formats see the appendix in the IPT Server Specification.
            /// </summary>
            [CimField(false, true)]
            public virtual byte[] Request
            {
                set
                {
                    SetOrAddField("Request", Convert.ToBase64String(value));
                }
            }

            /// <summary>
            /// Certificate chain which might be parsed in the stack instead of sending it to the Feature Activation Server. For formats see the appendix in the IPT Server Specification.
            /// </summary>
            [CimField(false, true)]
            public virtual byte[] CertificateChain
            {
                set
                {
                    SetOrAddField("CertificateChain", Convert.ToBase64String(value));
                }
            }

            /// <summary>
            /// Certificate revocation list which might be parsed in the stack instead of sending it to the Feature Activation Server. For formats see the appendix in the IPT Server Specification.
            /// </summary>
            [CimField(false, true)]
            public virtual byte[] RevocationData
            {
                set
                {
                    SetOrAddField("RevocationData", Convert.ToBase64String(value));
                }
            }

            /// <summary>
            /// Not mandatory, but it can be signed with the same private key as the internal request is signed. The additional signature simplifies the synchronization between Feature Activation Server and the stack and also alerts the users that they need to sign the messages with their keys.
            /// </summary>
            [CimField(false, true)]
            public virtual byte[] Signature
            {
                set
                {
                    // Even though this signature is optional, a non-null value is always
                    // Base64-encoded and sent.
                    SetOrAddField("Signature", Convert.ToBase64String(value));
                }
            }
        }

        /// <summary>
        /// Corresponds to an output parameters of the CIM PerformTransaction method.
        /// </summary>
        [Serializable]
        [XmlRoot(Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_IdentityProtectionTechnologyService", IsNullable = false)]
        [XmlType(AnonymousType = true)]
        private class PerformTransaction_OUTPUT : CimParams
        {
            /// <summary>
            /// Initializes a new instance of PerformTransaction_OUTPUT class.
            /// </summary>
            public PerformTransaction_OUTPUT()
                : base("")
            {
            }

            /// <summary>
            /// Outer response that is the response of the Feature Activation Server or its local component encrypted with DEK. It needs to be decrypted in the IPS Stack. For formats see the appendix in the IPT Server Specification.
            /// 
            /// The value of the field Response is populated from the first item from the multi-valued field Response read using the indexer .
            /// </summary>
            [CimField(false, false)]
            public virtual byte[] Response
            {
                get
                {
                    // Decoding throws FormatException if the reply's Response field is not valid
                    // Base64.
                    return Convert.FromBase64String(this.GetField("Response")[0]);
                }
            }
        }

        /// <summary>
        /// The collection of the object keys.
        /// </summary>
        public new class CimKeys : CIM_Service.CimKeys
        {
            /// <summary>
            /// Initializes a new instance of CimKeys class.
            /// </summary>
            public CimKeys()
            {
            }
        }
    }
}
