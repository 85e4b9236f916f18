using System;
using System.Management;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Soap;
using AMTManaged;

namespace ManageabilityStack
{
    // This object can only be access as AmtComputer.NetworkAccessControlAdmin.method()
    // It contains wrappers for the Network Access Control web services
    public class AmtNetworkAccessControlAdmin
    {
        public AmtNetworkAccessControlAdmin(AmtSystem system, EndpointAccessControlAdminService eaca)
        {
            this.system = system;
            EACA = eaca;
        }

        public void Dispose()
        {
            // The null check lets Dispose run twice without throwing.
            if (EACA != null) EACA.Dispose();
            EACA = null;
        }

        /// <summary>
        /// Clear all data on the EAC calls.
        /// </summary>
        public void ClearCache()
        {
            // Only the status flag is reset; the posture signer cache stays filled until
            // SetPostureSigner succeeds.
            GetEACStatusCached = false;
        }

        /// <summary>
        /// Fetch data for all the EAC calls into memory cache.
        /// </summary>
        public void FetchCache()
        {
            bool enabled;
            GetEACStatus(out enabled);
            uint signCertificateHandle;
            bool signCertificateHandleSpecified;
            GetPosture(out signCertificateHandle, out signCertificateHandleSpecified);
        }

		/// <summary>
        /// Reports if network access control is enabled
		/// </summary>
		/// <param name="enabled">Is network access control enabled? true or false</param>
        /// <returns>SUCCESS or FAILED_WEB_CALL</returns>		
        public AmtCallStatus GetEACStatus(out bool enabled)
        {
            // The flag, not the bool value, marks a filled cache because false is itself a valid
            // status.
            if (GetEACStatusCached)
            {
                enabled = GetEACStatusCache;
                return AmtCallStatus.SUCCESS;
            }

            enabled = false;
            // Starts as FAILED_WEB_CALL, so an exception thrown by the service is reported as a
            // failed call.
            AmtCallStatus status = AmtCallStatus.FAILED_WEB_CALL;
            try
            {
                status = (AmtCallStatus)EACA.GetEACStatus(out enabled);
            }
            catch (Exception e)
            {
            }

            if (status == AmtCallStatus.SUCCESS)
            {
                GetEACStatusCache = enabled;
                GetEACStatusCached = true;
            }

            return status;
        }

		/// <summary>
        /// Set if network access control is enabled
		/// </summary>
		/// <param name="enabled">Is network access control enabled? true or false</param>
        /// <returns>SUCCESS or FAILED_WEB_CALL</returns>		
        public AmtCallStatus EnableEAC(bool enabled)
        {
            AmtCallStatus status = AmtCallStatus.FAILED_WEB_CALL;
            try
            {
                status = (AmtCallStatus)EACA.EnableEAC(enabled);
            }
            catch (Exception e)
            {
            }
            // After a successful change the cached status is stale, so the next GetEACStatus goes
            // back to the device.
            if (status == AmtCallStatus.SUCCESS) GetEACStatusCached = false;
            return status;
        }

		/// <summary>
        /// Update the posture state
		/// </summary>
		/// <param name="postureUpdate">Type of update to make to the posture</param>
        /// <returns>SUCCESS or FAILED_WEB_CALL</returns>
        public AmtCallStatus UpdatePostureState(PostureUpdateType postureUpdate)
        {
            // Unlike the other calls, this one is not wrapped in try/catch, so service exceptions
            // reach the caller.
            AmtCallStatus status = (AmtCallStatus)EACA.UpdatePostureState(postureUpdate);
            return status;
        }

		/// <summary>
        /// Get the current posture signer certificate info for the computer in this object
		/// </summary>
        /// <param name="signCertificateHandle">Certificate used to sign posture</param>
        /// <param name="signCertificateHandleSpecified">Identifies if the certificate is null</param>
        /// <returns>SUCCESS or FAILED_WEB_CALL</returns>
        public AmtCallStatus GetPosture(out uint signCertificateHandle, out bool signCertificateHandleSpecified)
        {
            // Index 0 holds the boxed uint handle and index 1 the boxed flag; the casts depend on
            // that order.
            if (GetPostureCache != null)
            {
                signCertificateHandle = (uint)GetPostureCache[0];
                signCertificateHandleSpecified = (bool)GetPostureCache[1];
                return AmtCallStatus.SUCCESS;
            }

            // Exceptions from this call reach the caller, and FetchCache does not catch them
            // either.
            AmtCallStatus status = (AmtCallStatus)EACA.GetPostureSigner(
                out signCertificateHandle, out signCertificateHandleSpecified);

            if (status == AmtCallStatus.SUCCESS)
                GetPostureCache = new object[] { signCertificateHandle, signCertificateHandleSpecified };

            return status;
        }

		/// <summary>
        /// Set the posture signer to use in the future for the computer in this object
		/// </summary>
		/// <param name="signCertificateHandle">Certificate to use to sign posture</param>
		/// <param name="signCertificateHandleSpecified">Can be null?</param>
        /// <returns>SUCCESS or FAILED_WEB_CALL</returns>		
        public AmtCallStatus SetPostureSigner(uint signCertificateHandle, bool signCertificateHandleSpecified)
        {
            AmtCallStatus status = (AmtCallStatus)EACA.SetPostureSigner(signCertificateHandle, signCertificateHandleSpecified);
            // The signer just changed, so the cached signer is dropped and the next GetPosture
            // reads it again.
            if (status == AmtCallStatus.SUCCESS) GetPostureCache = null;
            return status;
        }

        private AmtSystem system;
        private EndpointAccessControlAdminService EACA;

        // Local cache of wsman data

        private bool GetEACStatusCache = false;
        private bool GetEACStatusCached = false;

        private object[] GetPostureCache = null;
    }
}
