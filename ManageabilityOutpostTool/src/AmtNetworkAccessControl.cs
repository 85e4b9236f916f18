/*
 * Wraps one endpoint access control service for an AMT system and caches three results after their
 * first successful call: the EAC enabled flag, the signed posture with its change hash, and the
 * posture hash. Later calls return the cached values with Success and do not query the service
 * until ClearCache drops them. FetchCache fills the status and posture caches ahead of time. A
 * failed call caches nothing, so the next call asks the service again.
 */
using System.Windows.Forms;
using System.Security.Cryptography;
using ManageabilityStack;

namespace ManageabilityOutpostTool
{
    /// <summary>
    /// AMT network access control class
    /// </summary>
    public class AmtNetworkAccessControl
    {
        #region Private Fields

        private AmtSystem system;
        private EndpointAccessControlService EAC;

        private bool GetEACStatusCache = false;
        /// <summary>
        /// A separate validity flag is needed because false is itself a valid status value.
        /// </summary>
        private bool GetEACStatusCached = false;
        /// <summary>
        /// Holds the signed posture at index 0 and its change hash at index 1; null means nothing
        /// is cached.
        /// </summary>
        private object[] GetPostureCache = null;
        private byte[] GetPostureHashCache = null;

        #endregion

        #region constructor/dispose

        public AmtNetworkAccessControl(AmtSystem system, EndpointAccessControlService service)
        {
            this.system = system;
            this.EAC = service;
        }

        public void Dispose()
        {
            // After this, any call that misses the cache dereferences a null EAC.
            EAC.Dispose();
            EAC = null;
        }

        #endregion

        #region Support

        public void ClearCache()
        {
            GetEACStatusCached = false;
            GetPostureCache = null;
            GetPostureHashCache = null;
        }

        public void FetchCache()
        {
            bool enabled;
            // The results are discarded; the calls only populate the caches.
            GetEACStatus(out enabled);
            byte[] signedPosture, postureChangeHash;
            GetPosture(out signedPosture, out postureChangeHash);
        }

        /// <summary>
        /// Get EAC Status
        /// </summary>
        public AmtCallStatus GetEACStatus(out bool enabled)
        {
            // Use cache if available
            if (GetEACStatusCached) { enabled = GetEACStatusCache; return AmtCallStatus.Success; }

            // Get EAC status
            AmtCallStatus ret = (AmtCallStatus)EAC.GetEACStatus(out enabled);
            if (ret == AmtCallStatus.Success) { GetEACStatusCache = enabled; GetEACStatusCached = true; }
            return ret;
        }

        /// <summary>
        /// Get Posture
        /// </summary>
        public AmtCallStatus GetPosture(out byte[] signedPosture, out byte[] postureChangeHash)
        {
            // Use cache if available
            if (GetPostureCache != null)
            {
                signedPosture = (byte[])GetPostureCache[0];
                postureChangeHash = (byte[])GetPostureCache[1];
                return AmtCallStatus.Success;
            }

            // Get posture
            AmtCallStatus ret = (AmtCallStatus)EAC.GetPosture(PostureTypeType.SHA1, out signedPosture, out postureChangeHash);
            // Both outputs are stored together, so a cache hit returns a pair from the same call.
            if (ret == AmtCallStatus.Success) { GetPostureCache = new object[] { signedPosture, postureChangeHash }; }
            return ret;
        }

        /// <summary>
        /// Get PostureHash
        /// </summary>
        public AmtCallStatus GetPostureHash(out byte[] postureChangeHash)
        {
            // Use cache if available
            if (GetPostureHashCache != null)
            {
                postureChangeHash = GetPostureHashCache;
                return AmtCallStatus.Success;
            }

            // Get posture hash
            AmtCallStatus ret = (AmtCallStatus)EAC.GetPostureHash(PostureTypeType.SHA1, out postureChangeHash);
            // This cache is independent of GetPostureCache, so fetching the posture does not fill
            // it.
            if (ret == AmtCallStatus.Success) { GetPostureHashCache = postureChangeHash; }
            return ret;
        }
        #endregion
    }
}
