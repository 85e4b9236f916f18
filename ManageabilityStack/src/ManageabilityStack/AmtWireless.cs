/*
 * Manages the wireless profiles of one system through the WirelessConfigurationService.
 * AmtWirelessProfile flattens the service's nested profile, in which a WPA or RSN security object
 * wraps a TKIP or CCMP encryption object, and that in turn wraps a passphrase string, a raw key
 * byte array or an XProfileType. GetProfile builds this nesting from the inside out, and the
 * ProfileType constructor takes it apart again. AmtWireless keeps caches for capabilities, the
 * profile list, the active profile and the radio state. FetchCache fills them and sets the cached
 * flag, and ClearCache resets them. Adding, updating or removing a profile clears only the profile
 * list.
 */
using System;
using System.Text;
using System.Web.Services;

namespace ManageabilityStack
{
    public class AmtWireless
    {
        [Serializable]
        public class AmtWirelessProfile
        {
            public string Name;
            public string SSID;
            public Byte Priority;
            public AmtWirelessSecurityType SecurityType;
            public AmtWirelessEncryptionType EncryptionType;
            public AmtWirelessAuthenticationType AuthenticationType;
            public string PassPhrase63;
            public byte[] RawKey256;
            /// <summary>
            /// Used only when AuthenticationType is XProfile; PassPhrase63 and RawKey256 likewise
            /// matter only for their own authentication type.
            /// </summary>
            public XProfileType xProfile;

            public AmtWirelessProfile()
            {
            }

            /// <summary>
            /// Builds the nesting from the inside out: first the authentication blob, then the
            /// encryption wrapper, then the security wrapper. An enum value with no matching case
            /// leaves its level null.
            /// </summary>
            public ProfileType GetProfile()
            {
                ProfileType profile = new ProfileType();

                profile.ProfileName = Name;
                profile.Priority = Priority;
                // The SSID is sent as UTF-8 bytes, so it must be non-null; Encoding.GetBytes
                // throws on a null string.
                profile.SSID = System.Text.Encoding.UTF8.GetBytes(SSID);

                // Create the authentication blob.
                object authBlob = null;
                // Only the field that matches AuthenticationType is sent. For example, RawKey
                // sends RawKey256 even when PassPhrase63 is also set.
                switch (AuthenticationType)
                {
                    case AmtWirelessAuthenticationType.PassPhrase:
                        authBlob = PassPhrase63;
                        break;
                    case AmtWirelessAuthenticationType.RawKey:
                        authBlob = RawKey256;
                        break;
                    case AmtWirelessAuthenticationType.XProfile:
                        authBlob = xProfile;
                        break;
                }

                // Grab the encryption type.
                object encType = null;
                switch (EncryptionType)
                {
                    case AmtWirelessEncryptionType.TKIP:
                        encType = new DataEncryptionTKIPType();
                        ((DataEncryptionTKIPType)encType).Item = authBlob;
                        break;
                    case AmtWirelessEncryptionType.CCMP:
                        encType = new DataEncryptionCCMPType();
                        ((DataEncryptionCCMPType)encType).Item = authBlob;
                        break;
                }

                // Create the final security blob.
                object securityBlob = null;
                // For example, WPA with TKIP and PassPhrase yields a ProfileSecuritySettingWPAType
                // whose Item is a DataEncryptionTKIPType whose Item is the passphrase string.
                switch (SecurityType)
                {
                    case AmtWirelessSecurityType.WPA:
                        securityBlob = new ProfileSecuritySettingWPAType();
                        ((ProfileSecuritySettingWPAType)securityBlob).Item = encType;
                        break;
                    case AmtWirelessSecurityType.RSN:
                        securityBlob = new ProfileSecuritySettingRSNType();
                        ((ProfileSecuritySettingRSNType)securityBlob).Item = encType;
                        break;
                }

                // Craft the final profile.
                profile.Security = new ProfileSecuritySettingsType();
                profile.Security.Item = securityBlob;

                return profile;
            }

            /// <summary>
            /// Reverses GetProfile from the outside in, using exact runtime type checks. Each
            /// level's Item must be non-null and one of the known types; otherwise the GetType call
            /// on the next level throws NullReferenceException.
            /// </summary>
            public AmtWirelessProfile(ProfileType profile)
            {
                Name = profile.ProfileName;
                Priority = profile.Priority;
                SSID = System.Text.Encoding.UTF8.GetString(profile.SSID);

                // Decode the security settings.
                object encryptionBlob = null, authBlob;
                // Exact type equality is used, so a subclass of either wrapper would not match.
                if (profile.Security.Item.GetType() == typeof(ProfileSecuritySettingWPAType))
                {
                    ProfileSecuritySettingWPAType secBlob = (ProfileSecuritySettingWPAType)profile.Security.Item;
                    SecurityType = AmtWirelessSecurityType.WPA;
                    encryptionBlob = secBlob.Item;
                }
                else if (profile.Security.Item.GetType() == typeof(ProfileSecuritySettingRSNType))
                {
                    ProfileSecuritySettingRSNType secBlob = (ProfileSecuritySettingRSNType)profile.Security.Item;
                    SecurityType = AmtWirelessSecurityType.RSN;
                    encryptionBlob = secBlob.Item;
                }

                // Decode the encryption settings.
                authBlob = null;
                if (encryptionBlob.GetType() == typeof(DataEncryptionTKIPType))
                {
                    DataEncryptionTKIPType encBlob = (DataEncryptionTKIPType)encryptionBlob;
                    EncryptionType = AmtWirelessEncryptionType.TKIP;
                    authBlob = encBlob.Item;
                }
                else if (encryptionBlob.GetType() == typeof(DataEncryptionCCMPType))
                {
                    DataEncryptionCCMPType encBlob = (DataEncryptionCCMPType)encryptionBlob;
                    EncryptionType = AmtWirelessEncryptionType.CCMP;
                    authBlob = encBlob.Item;
                }

                // Decode the auth blob.
                if (authBlob.GetType() == typeof(String))
                {
                    // The runtime type alone selects the authentication type: a string is a
                    // passphrase, a byte[] is a raw key and an XProfileType is an xProfile.
                    AuthenticationType = AmtWirelessAuthenticationType.PassPhrase;
                    PassPhrase63 = (String)authBlob;
                }
                else if (authBlob.GetType() == typeof(byte[]))
                {
                    AuthenticationType = AmtWirelessAuthenticationType.RawKey;
                    RawKey256 = (byte[])authBlob;
                }
                else if (authBlob.GetType() == typeof(XProfileType))
                {
                    AuthenticationType = AmtWirelessAuthenticationType.XProfile;
                    xProfile = (XProfileType)authBlob;
                }
            }

        }

        public enum AmtWirelessSecurityType
        {
            WPA,
            RSN
        }

        public enum AmtWirelessEncryptionType
        {
            TKIP,
            CCMP
        }

        public enum AmtWirelessAuthenticationType
        {
            PassPhrase,
            RawKey,
            XProfile
        }

        /// <summary>
        /// GetWirelessCapabilities sets each flag when the device reports the matching 802.11
        /// feature.
        /// </summary>
        public class AmtWirelessCapabilities
        {
            public bool a = false;
            public bool b = false;
            public bool g = false;
            public bool n = false;
        }

        WirelessConfigurationService service;
        AmtSystem system;

        /// <summary>
        /// True only after FetchCache has finished; the individual getters fill their caches
        /// without setting it.
        /// </summary>
        public Boolean IsCached() { return cached; }
        Boolean cached = false;

        public AmtWireless(WirelessConfigurationService service, AmtSystem system)
        {
            this.service = service;
            this.system = system;
        }

        public void Dispose()
        {
            service = null;
            system = null;
        }

        /// <summary>
        /// IsRadioOnCache keeps its old value, but it is ignored while IsRadioOnCached is false.
        /// </summary>
        public void ClearCache()
        {
            cached = false;
            WirelessCapabilitiesCache = null;
            WirelessProfilesCache = null;
            ActiveProfileCache = null;
            IsRadioOnCached = false;
        }

        /// <summary>
        /// Capabilities are fetched first, then profiles, and then the active profile, which itself
        /// reads the profile list.
        /// </summary>
        public void FetchCache()
        {
            GetWirelessCapabilities();
            GetWirelessProfiles();
            GetActiveProfile();
            cached = true;
        }

        AmtWirelessProfile[] WirelessProfilesCache = null;

        /// <summary>
        /// One enumeration call is followed by one GetWirelessProfile call per name, so three
        /// profiles cost four requests. A null name list caches an empty array.
        /// </summary>
        public AmtWirelessProfile[] GetWirelessProfiles()
        {
            if (WirelessProfilesCache != null) return WirelessProfilesCache;
            string[] names;
            AmtCallStatus ret = (AmtCallStatus)service.EnumerateWirelessProfiles(out names);
            if (names == null)
            {
                WirelessProfilesCache = new AmtWirelessProfile[0];
                return WirelessProfilesCache;
            }
            System.Collections.ArrayList r = new System.Collections.ArrayList();
            foreach (string name in names)
            {
                ProfileType p;
                service.GetWirelessProfile(name, out p);
                r.Add(new AmtWirelessProfile(p));
            }
            WirelessProfilesCache = (AmtWirelessProfile[])r.ToArray(typeof(AmtWirelessProfile));
            return WirelessProfilesCache;
        }

        public AmtCallStatus UpdateWirelessProfile(AmtWirelessProfile profile)
        {
            // The profile list cache is cleared after the call, whatever status it returns.
            AmtCallStatus ret = (AmtCallStatus)service.UpdateWirelessProfile(profile.GetProfile());
            WirelessProfilesCache = null;
            return ret;
        }

        public AmtCallStatus RemoveWirelessProfile(AmtWirelessProfile profile)
        {
            AmtCallStatus ret = (AmtCallStatus)service.RemoveWirelessProfile(profile.Name);
            WirelessProfilesCache = null;
            return ret;
        }

        public AmtCallStatus AddWirelessProfile(AmtWirelessProfile profile)
        {
            ProfileType p = profile.GetProfile();
            AmtCallStatus ret = (AmtCallStatus)service.AddWirelessProfile(p);
            WirelessProfilesCache = null;
            return ret;
        }

        AmtWirelessCapabilities WirelessCapabilitiesCache = null;

        /// <summary>
        /// A thrown exception caches all-false capabilities, so the device is not asked again. A
        /// non-success status returns all-false without caching it, so the next call retries.
        /// </summary>
        public AmtWirelessCapabilities GetWirelessCapabilities()
        {
            if (WirelessCapabilitiesCache != null) return WirelessCapabilitiesCache;
            AmtWirelessCapabilities awc = new AmtWirelessCapabilities();
            awc.a = false;
            awc.b = false;
            awc.g = false;
            awc.n = false;
            FeatureType[] ft;
            AmtCallStatus ret;
            try { ret = (AmtCallStatus)service.GetWirelessCapabilities(out ft); } catch (Exception) { WirelessCapabilitiesCache = awc; return awc; }
            if (ret != AmtCallStatus.SUCCESS) return awc;
            foreach (FeatureType x in ft)
            {
                if (x == FeatureType.Item80211a) awc.a = true;
                if (x == FeatureType.Item80211b) awc.b = true;
                if (x == FeatureType.Item80211g) awc.g = true;
                if (x == FeatureType.Item80211n) awc.n = true;
            }
            WirelessCapabilitiesCache = awc;
            return WirelessCapabilitiesCache;
        }

        /// <summary>
        /// Appends ", 802.11x" for each flag and then strips the leading ", ". For example, a and g
        /// give "802.11a, 802.11g", and no flags give an empty string.
        /// </summary>
        public string GetWirelessCapabilitiesStr()
        {
            AmtWirelessCapabilities awc = GetWirelessCapabilities();
            System.Text.StringBuilder sb = new StringBuilder();
            if (awc.a) sb.Append(", 802.11a");
            if (awc.b) sb.Append(", 802.11b");
            if (awc.g) sb.Append(", 802.11g");
            if (awc.n) sb.Append(", 802.11n");
            if (sb.Length < 2) return sb.ToString();
            return sb.ToString().Substring(2);
        }

        AmtWirelessProfile ActiveProfileCache = null;

        /// <summary>
        /// Returns the cached profile whose Name compares equal to the device's ActiveProfile. A
        /// failed status, null settings or no matching name return null.
        /// </summary>
        public AmtWirelessProfile GetActiveProfile()
        {
            if (ActiveProfileCache != null) return ActiveProfileCache;
            WirelessSettingsType settings;
            AmtCallStatus ret = (AmtCallStatus)service.GetWirelessSettings(out settings);
            if (ret != AmtCallStatus.SUCCESS || settings == null) return null;
            AmtWirelessProfile[] profiles = GetWirelessProfiles();
            foreach (AmtWirelessProfile p in profiles)
            {
                if (p.Name.CompareTo(settings.ActiveProfile) == 0)
                {
                    return p;
                }
            }
            return null;
        }


        /// <summary>
        /// The value and its validity flag are kept apart because a plain bool has no "not fetched"
        /// state.
        /// </summary>
        bool IsRadioOnCache = false;
        bool IsRadioOnCached = false;

        /// <summary>
        /// A cached answer returns SUCCESS without contacting the device. A thrown exception
        /// returns FAILED_WEB_CALL with enabled false. Only a successful read is cached.
        /// </summary>
        public AmtCallStatus IsRadioOn(out bool enabled)
        {
            enabled = false;
            if (IsRadioOnCached == true)
            {
                enabled = IsRadioOnCache;
                return AmtCallStatus.SUCCESS;
            }

            // Ask the device for the settings.
            WirelessSettingsType settings;
            AmtCallStatus ret;
            try { ret = (AmtCallStatus)service.GetWirelessSettings(out settings); } catch (Exception) { return AmtCallStatus.FAILED_WEB_CALL; }
            if (ret == AmtCallStatus.SUCCESS)
            {
                enabled = settings.RadioOn;
                IsRadioOnCache = settings.RadioOn;
                IsRadioOnCached = true;
            }
            return ret;
        }

    }
}
