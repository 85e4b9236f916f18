using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.X509.Extension;

namespace ManageabilityStack
{
    /// <summary>
    /// Certificate creation, issuing, export and checks used by the tools. Keys are RSA; issued
    /// certificates are returned with their private key, exportable.
    /// </summary>
    public static class CertificateOperations
    {
        public enum IssueCertType
        {
            TlsServer,
            TlsSubCa,
            User,
            TlsClient,
            AmtServer,
            Code
        }

        public enum SignatureAlgorithm
        {
            SHA1,
            SHA256,
            SHA384,
            SHA512
        }

        /// <summary>
        /// Extended key usage that marks a remote configuration (provisioning) server certificate.
        /// </summary>
        private const string AmtRemoteConfigOid = "2.16.840.1.113741.1.2.3";

        private static SecureRandom random = new SecureRandom();

        /// <summary>
        /// Returns the common name of a distinguished name, or the whole name when it has none.
        /// </summary>
        public static string GetCertificateString(string name)
        {
            foreach (string part in name.Split(','))
            {
                string p = part.Trim();
                if (p.StartsWith("CN=", StringComparison.OrdinalIgnoreCase)) return p.Substring(3);
            }
            return name;
        }

        public static X509Certificate2 CreateSelfSignedCert(string commonName, string organization, string country, int keySize, SignatureAlgorithm algorithm)
        {
            AsymmetricCipherKeyPair key = GenerateKey(keySize);
            X509Name name = MakeName(commonName, organization, country);
            X509V3CertificateGenerator gen = NewGenerator(name, name, key.Public, DateTime.UtcNow.AddYears(20));
            gen.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(true));
            gen.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(KeyUsage.KeyCertSign | KeyUsage.CrlSign | KeyUsage.DigitalSignature));
            gen.AddExtension(X509Extensions.SubjectKeyIdentifier, false, new SubjectKeyIdentifierStructure(key.Public));
            return ToX509Certificate2(gen.Generate(new Asn1SignatureFactory(algorithm.ToString() + "WITHRSA", key.Private, random)), key.Private);
        }

        public static X509Certificate2 IssueSignedCert(X509Certificate2 rootCert, string commonName, string organization, string country, int keySize, IssueCertType type, SignatureAlgorithm algorithm)
        {
            return IssueSignedCert(rootCert, new string[] { commonName }, organization, country, keySize, type, algorithm);
        }

        public static X509Certificate2 IssueSignedCert(X509Certificate2 rootCert, string[] names, string organization, string country, int keySize, IssueCertType type)
        {
            return IssueSignedCert(rootCert, names, organization, country, keySize, type, SignatureAlgorithm.SHA256);
        }

        /// <summary>
        /// Issues a certificate signed by rootCert, which must hold an exportable private key.
        /// The first name is the common name; all names go into the subject alternative names
        /// (as IP addresses where they parse as one).
        /// </summary>
        public static X509Certificate2 IssueSignedCert(X509Certificate2 rootCert, string[] names, string organization, string country, int keySize, IssueCertType type, SignatureAlgorithm algorithm)
        {
            AsymmetricCipherKeyPair key = GenerateKey(keySize);
            Org.BouncyCastle.X509.X509Certificate issuer = DotNetUtilities.FromX509Certificate(rootCert);
            X509V3CertificateGenerator gen = NewGenerator(issuer.SubjectDN, MakeName(names[0], organization, country), key.Public, DateTime.UtcNow.AddYears(10));
            gen.AddExtension(X509Extensions.AuthorityKeyIdentifier, false, new AuthorityKeyIdentifierStructure(issuer));
            gen.AddExtension(X509Extensions.SubjectKeyIdentifier, false, new SubjectKeyIdentifierStructure(key.Public));

            int usage = KeyUsage.DigitalSignature | KeyUsage.KeyEncipherment;
            List<DerObjectIdentifier> purposes = new List<DerObjectIdentifier>();
            switch (type)
            {
                case IssueCertType.TlsSubCa: usage = KeyUsage.KeyCertSign | KeyUsage.CrlSign | KeyUsage.DigitalSignature; break;
                case IssueCertType.TlsServer: purposes.Add(KeyPurposeID.IdKPServerAuth); break;
                case IssueCertType.AmtServer: purposes.Add(KeyPurposeID.IdKPServerAuth); purposes.Add(new DerObjectIdentifier(AmtRemoteConfigOid)); break;
                case IssueCertType.TlsClient: purposes.Add(KeyPurposeID.IdKPClientAuth); break;
                case IssueCertType.User: purposes.Add(KeyPurposeID.IdKPClientAuth); purposes.Add(KeyPurposeID.IdKPEmailProtection); break;
                case IssueCertType.Code: usage = KeyUsage.DigitalSignature; purposes.Add(KeyPurposeID.IdKPCodeSigning); break;
            }
            gen.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(type == IssueCertType.TlsSubCa));
            gen.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(usage));
            if (purposes.Count > 0) gen.AddExtension(X509Extensions.ExtendedKeyUsage, false, new ExtendedKeyUsage(purposes));
            if (type != IssueCertType.TlsSubCa)
            {
                List<GeneralName> altNames = new List<GeneralName>();
                foreach (string n in names)
                {
                    IPAddress ip;
                    altNames.Add(IPAddress.TryParse(n, out ip) ? new GeneralName(GeneralName.IPAddress, n) : new GeneralName(GeneralName.DnsName, n));
                }
                gen.AddExtension(X509Extensions.SubjectAlternativeName, false, new GeneralNames(altNames.ToArray()));
            }

            AsymmetricKeyParameter signingKey = DotNetUtilities.GetRsaKeyPair((RSA)rootCert.PrivateKey).Private;
            return ToX509Certificate2(gen.Generate(new Asn1SignatureFactory(algorithm.ToString() + "WITHRSA", signingKey, random)), key.Private);
        }

        public static void CertToPemFile(X509Certificate2 cert, string file)
        {
            WritePem(file, DotNetUtilities.FromX509Certificate(cert));
        }

        /// <summary>
        /// Writes the certificate's RSA private key (PKCS#1) as PEM, encrypted when a password is given.
        /// </summary>
        public static void PrivateKeyToPemFile(X509Certificate2 cert, string file, string password)
        {
            AsymmetricKeyParameter key = DotNetUtilities.GetRsaKeyPair((RSA)cert.PrivateKey).Private;
            using (StreamWriter writer = new StreamWriter(file))
            {
                PemWriter pem = new PemWriter(writer);
                if (password == null) pem.WriteObject(key);
                else pem.WriteObject(key, "DES-EDE3-CBC", password.ToCharArray(), random);
            }
        }

        /// <summary>
        /// Writes every certificate of the chain as PEM, followed by the first one's private key.
        /// </summary>
        public static void ChainAndKeyToPemFile(X509Chain chain, string file)
        {
            List<object> objects = new List<object>();
            foreach (X509ChainElement element in chain.ChainElements) objects.Add(DotNetUtilities.FromX509Certificate(element.Certificate));
            X509Certificate2 leaf = chain.ChainElements[0].Certificate;
            if (leaf.HasPrivateKey) objects.Add(DotNetUtilities.GetRsaKeyPair((RSA)leaf.PrivateKey).Private);
            WritePem(file, objects.ToArray());
        }

        /// <summary>
        /// The DER encodings of the certificates, one after the other.
        /// </summary>
        public static byte[] CertificateChainToBytes(X509Certificate2[] certs)
        {
            MemoryStream mem = new MemoryStream();
            foreach (X509Certificate2 cert in certs)
            {
                byte[] der = cert.RawData;
                mem.Write(der, 0, der.Length);
            }
            return mem.ToArray();
        }

        /// <summary>
        /// The DER encoding of the certificate's RSA private key (PKCS#1 RSAPrivateKey).
        /// </summary>
        public static byte[] GetPkcs1PrivateKeyFromCert(X509Certificate2 cert)
        {
            AsymmetricKeyParameter key = DotNetUtilities.GetRsaKeyPair((RSA)cert.PrivateKey).Private;
            return PrivateKeyInfoFactory.CreatePrivateKeyInfo(key).ParsePrivateKey().GetDerEncoded();
        }

        /// <summary>
        /// Builds the certificate's chain (no revocation check) and returns every problem found,
        /// NoError when it chains to a trusted root.
        /// </summary>
        public static X509ChainStatusFlags CheckCertificate(X509Certificate2 cert)
        {
            X509ChainStatusFlags flags = X509ChainStatusFlags.NoError;
            foreach (X509ChainStatus status in BuildChain(cert).ChainStatus) flags |= status.Status;
            return flags;
        }

        /// <summary>
        /// SHA-1 hash of the certificate in the hex form the device's hash entries are shown in.
        /// </summary>
        public static string GetCertThumbprint(X509Certificate2 cert)
        {
            return Utils.BytesToHex(cert.GetCertHash());
        }

        /// <summary>
        /// The root of the certificate's chain when the chain ends in a trusted root, else null.
        /// </summary>
        public static X509Certificate2 GetTrustedRootCert(X509Certificate2 cert)
        {
            X509Chain chain = new X509Chain();
            chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            if (chain.Build(cert) == false) return null;
            return chain.ChainElements[chain.ChainElements.Count - 1].Certificate;
        }

        public static bool IsAmtRemoteConfig(X509Certificate2 cert)
        {
            foreach (System.Security.Cryptography.X509Certificates.X509Extension extension in cert.Extensions)
            {
                X509EnhancedKeyUsageExtension eku = extension as X509EnhancedKeyUsageExtension;
                if (eku == null) continue;
                foreach (Oid oid in eku.EnhancedKeyUsages) if (oid.Value == AmtRemoteConfigOid) return true;
            }
            return false;
        }

        public static bool IsKeyExportable(X509Certificate2 cert)
        {
            try
            {
                ((RSA)cert.PrivateKey).ExportParameters(true);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The certificate's chain as this machine's stores build it, without revocation checks.
        /// </summary>
        public static X509Chain BuildChain(X509Certificate2 cert)
        {
            X509Chain chain = new X509Chain();
            chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            chain.Build(cert);
            return chain;
        }

        private static AsymmetricCipherKeyPair GenerateKey(int keySize)
        {
            RsaKeyPairGenerator generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(random, keySize));
            return generator.GenerateKeyPair();
        }

        private static X509Name MakeName(string commonName, string organization, string country)
        {
            List<DerObjectIdentifier> oids = new List<DerObjectIdentifier>();
            List<string> values = new List<string>();
            if (!string.IsNullOrEmpty(country)) { oids.Add(X509Name.C); values.Add(country); }
            if (!string.IsNullOrEmpty(organization)) { oids.Add(X509Name.O); values.Add(organization); }
            oids.Add(X509Name.CN); values.Add(commonName);
            return new X509Name(oids, values);
        }

        private static X509V3CertificateGenerator NewGenerator(X509Name issuer, X509Name subject, AsymmetricKeyParameter publicKey, DateTime notAfter)
        {
            X509V3CertificateGenerator gen = new X509V3CertificateGenerator();
            gen.SetSerialNumber(new BigInteger(63, random).Add(BigInteger.One));
            gen.SetIssuerDN(issuer);
            gen.SetSubjectDN(subject);
            gen.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            gen.SetNotAfter(notAfter);
            gen.SetPublicKey(publicKey);
            return gen;
        }

        /// <summary>
        /// Joins certificate and key through a PKCS#12 blob, the form the framework imports a key from.
        /// </summary>
        private static X509Certificate2 ToX509Certificate2(Org.BouncyCastle.X509.X509Certificate cert, AsymmetricKeyParameter key)
        {
            Pkcs12Store store = new Pkcs12StoreBuilder().Build();
            store.SetKeyEntry("key", new AsymmetricKeyEntry(key), new X509CertificateEntry[] { new X509CertificateEntry(cert) });
            MemoryStream pfx = new MemoryStream();
            store.Save(pfx, "key".ToCharArray(), random);
            return new X509Certificate2(pfx.ToArray(), "key", X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
        }

        private static void WritePem(string file, params object[] objects)
        {
            using (StreamWriter writer = new StreamWriter(file))
            {
                PemWriter pem = new PemWriter(writer);
                foreach (object o in objects) pem.WriteObject(o);
            }
        }
    }
}
