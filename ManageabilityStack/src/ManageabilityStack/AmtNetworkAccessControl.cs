using System;
using System.Management;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Soap;
using AMTManaged;

namespace ManageabilityStack
{
    // This object can only be access as AmtComputer.NetworkAccessControl.method()
    // It contains wrappers for the Network Access Control web services
    public class AmtNetworkAccessControl
	{
        /// <summary>
        /// AmtComputer.NetworkAccessControl object constructor
        /// </summary>
        /// <param name="system">Reference to AmtSystem object</param>
        /// <param name="service">Reference to the HW service interface for the corresponding web service</param>
        public AmtNetworkAccessControl(AmtSystem system, EndpointAccessControlService service)
        {
            EAC = service;
            this.system = system;
        }

        /// <summary>
        /// EAC becomes null afterwards; any later call on this object throws a
        /// NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            EAC.Dispose();
            EAC = null;
        }

        /// <summary>
        /// Clear all data on the EAC calls.
        /// </summary>
        public void ClearCache()
        {
            // The posture hash cache is cleared too, so GetPostureHash asks the device again
            // after a ClearCache.
            GetEACStatusCached = false;
            GetPostureCache = null;
            GetPostureHashCache = null;
        }

        /// <summary>
        /// Fetch data for all the EAC calls into memory cache.
        /// </summary>
        public void FetchCache()
        {
            bool enabled;
            GetEACStatus(out enabled);
            byte[] signedPosture;
            byte[] postureChangeHash;
            GetPosture(out signedPosture, out postureChangeHash);
        }

		/// <summary>
        /// Reports if network access control is enabled
		/// </summary>
		/// <param name="enabled">Is network access control enabled? true or false</param>
        /// <returns>SUCCESS or FAILED_WEB_CALL</returns>		
        public AmtCallStatus GetEACStatus(out bool enabled)
        {
            // Defaults to false so callers reading enabled after a failed call get a defined
            // value.
            enabled = false;
            // A separate flag is needed because false is a valid cached status and cannot mark an
            // empty cache.
            if (GetEACStatusCached )
            {
                enabled = GetEACStatusCache;
                return AmtCallStatus.SUCCESS;
            }

            // If the call throws, status stays UNSUPPORTED rather than FAILED_WEB_CALL, so callers
            // see UNSUPPORTED on exceptions too.
            AmtCallStatus status = AmtCallStatus.UNSUPPORTED;
            try
            {
                status = (AmtCallStatus)EAC.GetEACStatus(out enabled);
            }
            catch (Exception e)
            {
            }

            // Only a successful answer is cached; failures are retried on the next call.
            if (status == AmtCallStatus.SUCCESS)
            {
                GetEACStatusCache = enabled;
                GetEACStatusCached = true;
            }

            return status;
        }

        /// <summary>
        /// Get the current posture for the computer in this object
        /// </summary>
        /// <param name="signedPosture">Full posture signed by the signer that was set</param>
        /// <param name="postureChangeHash">Change hash</param>
        /// <returns>SUCCESS or FAILED_WEB_CALL</returns>
        public AmtCallStatus GetPosture(out byte[] signedPosture, out byte[] postureChangeHash)
        {
            signedPosture = null;
            postureChangeHash = null;
            // A non-null array means a successful fetch happened; index 0 holds the signed posture
            // and index 1 the change hash.
            if (GetPostureCache != null)
            {
                signedPosture = (byte[])GetPostureCache[0];
                postureChangeHash = (byte[])GetPostureCache[1];
                return AmtCallStatus.SUCCESS;
            }

            AmtCallStatus status = AmtCallStatus.UNSUPPORTED;
            try
            {
                // Always asks for the full posture type; the hash call below uses the same type so
                // the two can be compared.
                status = (AmtCallStatus)EAC.GetPosture(PostureTypeType.PostureAvpTypeFull,
                    out signedPosture, out postureChangeHash);
            }
            catch (Exception)
            {
            }

            // The cache array keeps the same references the caller received, so changing the
            // returned arrays also changes the cached copy.
            if (status == AmtCallStatus.SUCCESS)
                GetPostureCache = new object[]{ signedPosture, postureChangeHash };

            return status;
        }

        /// <summary>
        /// Get the current posture hash for the computer in this object. Posture hash change can
        /// be compared agains the saved posture in order to determine if the AMT posture has changed.
        /// </summary>
        /// <param name="postureChangeHash">Change hash</param>
        /// <returns>SUCCESS or FAILED_WEB_CALL</returns>
        public AmtCallStatus GetPostureHash(out byte[] postureChangeHash)
        {
            postureChangeHash = null;
            // Once set, this hash is returned without asking the device again, so a posture change
            // goes unseen through this method until ClearCache is called.
            if (GetPostureHashCache != null)
            {
                postureChangeHash = GetPostureHashCache;
                return AmtCallStatus.SUCCESS;
            }

            AmtCallStatus status = AmtCallStatus.UNSUPPORTED;
            try
            {
                status = (AmtCallStatus)EAC.GetPostureHash(PostureTypeType.PostureAvpTypeFull, out postureChangeHash);
            }
            catch (Exception)
            {
            }

            if (status == AmtCallStatus.SUCCESS)
                GetPostureHashCache = postureChangeHash;

            return status;
        }

        private AmtSystem system;
        private EndpointAccessControlService EAC;

        // Local cache of wsman data

        private bool GetEACStatusCache = false;
        private bool GetEACStatusCached = false;

        private object[] GetPostureCache = null;
        private byte[] GetPostureHashCache = null;
    }
}
