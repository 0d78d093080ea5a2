/*
 * Holds a native object from getLibConfig_MCCobject, forwards certificate-exchange requests to it,
 * and deletes it in the finalizer; platform imports are chosen by Util.IsWindows.
 */
using System;
using System.Text;

namespace EvExternalCppSharp
{
    public class MCC_ThirdPartyAppCppSharp
    {
        IntPtr m_MCC_thirdPartyAppObj;

        public MCC_ThirdPartyAppCppSharp()
        {
            if(Util.IsWindows())
            {
                this.m_MCC_thirdPartyAppObj = MCC_ThirdPartyAppCppSharp_Win.getLibConfig_MCCobject();
            }
            else
            {
                this.m_MCC_thirdPartyAppObj = MCC_ThirdPartyAppCppSharp_Nix.getLibConfig_MCCobject();
            }
        }

        ~MCC_ThirdPartyAppCppSharp()
        {
            if(Util.IsWindows())
            {
                MCC_ThirdPartyAppCppSharp_Win.deleteLibConfig_MCCobject(this.m_MCC_thirdPartyAppObj);
            }
            else
            {
                MCC_ThirdPartyAppCppSharp_Nix.deleteLibConfig_MCCobject(this.m_MCC_thirdPartyAppObj);
            }
        }

        /// <summary>
        /// commcellMetadata travels both ways. The builder starts with the caller's text, the
        /// native call may rewrite it in place, and the builder's content replaces the caller's
        /// string whatever retVal is.
        /// </summary>
        public int ExchangeCertificate(int callerId, ref string commcellMetadata)
        {
            uint size = 4096;
            StringBuilder commcellMetadataPtr = new StringBuilder(commcellMetadata);
            // Grows the buffer to at least 4096 characters, the size passed to the native side. A
            // null input starts an empty builder. Example: a 200-character input still gets a
            // capacity of 4096 or more.
            commcellMetadataPtr.EnsureCapacity((int)size);

            int retVal = -1;
            if (Util.IsWindows())
            {
                retVal = MCC_ThirdPartyAppCppSharp_Win.exchangeCertificate(this.m_MCC_thirdPartyAppObj, callerId, commcellMetadataPtr, size);
            }
            else
            {
                retVal = MCC_ThirdPartyAppCppSharp_Nix.exchangeCertificate(this.m_MCC_thirdPartyAppObj, callerId, commcellMetadataPtr, size);
            }
            GC.KeepAlive(this);
            commcellMetadata = commcellMetadataPtr.ToString();
            return retVal;


        }


    }

}
