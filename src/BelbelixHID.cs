/*
 * Wraps the native mcHID.dll HID library for the device identified by VENDOR_ID and PRODUCT_ID. It
 * adds managed Read and Write overloads that move fixed 25-byte reports through unmanaged memory.
 * Each managed call stores what it sent or received, together with its success flag, in static
 * properties. Verify compares a reply against the last sent report, so Write must run before
 * Verify. All state is static and shared by every caller.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace ServiceSolaris
{
    public class BelbelixHID
    {
        #region Consts

        public const uint VENDOR_ID = 0x1771;
        public const uint PRODUCT_ID = 0x7D0;
        /// <summary>
        /// Report sizes used by the managed overloads: reads always copy exactly this many bytes,
        /// and writes are padded or cut to this length.
        /// </summary>
        public const int BUFFER_IN_SIZE = 25;
        public const int BUFFER_OUT_SIZE = 25;

        #endregion

        #region Dll Import Functions

        [DllImport("mcHID.dll")]
        public static extern bool Connect(IntPtr pHostWin);

        [DllImport("mcHID.dll")]
        public static extern bool Disconnect();

        [DllImport("mcHID.dll")]
        public static extern uint GetItem(uint pIndex);

        [DllImport("mcHID.dll")]
        public static extern uint GetItemCount();

        [DllImport("mcHID.dll")]
        public static extern bool Read(uint pHandle, IntPtr pData);

        [DllImport("mcHID.dll")]
        static extern bool Write(uint pHandle, IntPtr pData);

        /// <summary>
        /// The Ex variants address the device by vendor and product id instead of a handle obtained
        /// from GetHandle.
        /// </summary>
        [DllImport("mcHID.dll")]
        static extern bool ReadEx(uint pVendorId, uint pProductId, IntPtr pData);

        [DllImport("mcHID.dll")]
        static extern bool WriteEx(uint pVendorId, uint pProductId, IntPtr pData);

        [DllImport("mcHID.dll")]
        public static extern uint GetHandle(uint pVendorID, uint pProductId);

        [DllImport("mcHID.dll")]
        public static extern uint GetVendorID(uint pHandle);

        [DllImport("mcHID.dll")]
        public static extern uint GetProductID(uint pHandle);

        [DllImport("mcHID.dll")]
        public static extern uint GetVersionID(uint pHandle);

        [DllImport("mcHID.dll")]
        public static extern uint GetInputReportLength(uint pHandle);

        [DllImport("mcHID.dll")]
        public static extern uint GetOutputReportLength(uint pHandle);

        [DllImport("mcHID.dll")]
        public static extern void SetReadNotify(uint pHandle, bool pValue);

        [DllImport("mcHID.dll")]
        public static extern bool IsReadNotifyEnabled(uint pHandle);

        [DllImport("mcHID.dll")]
        public static extern bool IsAvailable(uint pVendorId, uint pProductId);

        #endregion

        #region Def Windows Events

        /// <summary>Event range (window manage this events)</summary>
        private const int WM_APP = 0x8000;

        /// <summary>Message define (for window define in 
        /// Belbelix SDK)</summary>
        public const int WM_HID_EVENT = WM_APP + 200;
        /// <summary>Event to Notify when device is plugged in</summary>
        public const int NOTIFY_PLUGGED = 1;
        /// <summary>Event to Notify when device is plugged out</summary>
        public const int NOTIFY_UNPLUGGED = 2;
        /// <summary>Event to Notify measures are changed in the device
        /// only for a software that supports notifications 
        /// (this API it´s not supported) This code exist for
        /// future API releases and cross plataform capabilites </summary>
        public const int NOTIFY_CHANGED = 3;
        /// <summary>Event to Notify measures are readed 
        /// in the device  only for a software that supports 
        /// notifications (this API not support)This code exist 
        /// for  future API releases and cross plataform 
        /// capabilites</summary>
        public const int NOTIFY_READ = 4;


        #endregion

        #region Props

        /// <summary>
        /// LST_SND is the last array passed to Write and LST_RCV the last array filled by Read;
        /// both stay null until the first call, and Verify depends on LST_SND.
        /// </summary>
        public static byte[] LST_SND { get; set; }
        public static byte[] LST_RCV { get; set; }

        public static bool FLAG_OK { get; set; }

        /// <summary>
        /// Success results of the most recent managed Write and Read calls.
        /// </summary>
        public static bool FLAG_WRITE { get; set; }

        public static bool FLAG_READ { get; set; }

        #endregion

        #region Funções

        /// <summary>
        /// Allocates an unmanaged buffer, lets the native Read fill it, then copies exactly
        /// BUFFER_IN_SIZE bytes into a new array. The copy runs even when the native call reports
        /// failure, so callers must check the return value before trusting pData.
        /// </summary>
        public static bool Read(uint pHandle, out byte[] pData)
        {
            IntPtr pBuffer = Marshal.AllocHGlobal(BUFFER_IN_SIZE);

            bool result = Read(pHandle, pBuffer);

            try
            {
                pData = new byte[BUFFER_IN_SIZE];
                Marshal.Copy(pBuffer, pData, 0, BUFFER_IN_SIZE);
            }
            finally
            {
                // Freed in finally so the unmanaged buffer is released even if the copy throws.
                Marshal.FreeHGlobal(pBuffer);
            }

            LST_RCV = pData;
            FLAG_READ = result;
            return result;
        }

        /// <summary>
        /// Copies pData into a BUFFER_OUT_SIZE array, zero-filling short input and dropping bytes
        /// past the 25th, then hands an unmanaged copy to the native Write. For example, a 7-byte
        /// command goes out as those 7 bytes followed by 18 zeros.
        /// </summary>
        public static bool Write(uint pHandle, byte[] pData)
        {

            IntPtr pBuffer = Marshal.AllocHGlobal(BUFFER_OUT_SIZE);
            bool result;
            byte[] sendBuffer = new byte[BUFFER_OUT_SIZE];

            for (int i = 0; i < BUFFER_OUT_SIZE; i++)
            {
                if (i < pData.Length)
                    sendBuffer[i] = pData[i];
                else
                    sendBuffer[i] = 0;
            }

            try
            {
                Marshal.Copy(sendBuffer, 0, pBuffer, sendBuffer.Length);

                result = Write(pHandle, pBuffer);

            }
            finally
            {
                Marshal.FreeHGlobal(pBuffer);
            }

            // Keeps the caller's array rather than the padded copy, so Verify compares against the
            // original length.
            LST_SND = pData;
            FLAG_WRITE = result;
            return result;
        }

        /// <summary>
        /// Returns 1 when pData matches the last sent report and 0 otherwise. When byte 1 is 0x50,
        /// only the first LST_SND.Length - 1 bytes are compared, so the final byte is ignored.
        /// Otherwise the arrays must match exactly in length and content. An ArgumentException,
        /// which Array.Copy raises when pData is shorter than that prefix, is counted as a match.
        /// </summary>
        public static int Verify(byte[] pData)
        {
            try
            {
                if (pData[1] == 0x50)
                {
                    byte[] LST_VERIFY = new byte[LST_SND.Length - 1];
                    byte[] TO_VERIFY = new byte[LST_SND.Length - 1];
                    Array.Copy(pData, LST_VERIFY, LST_VERIFY.Length);
                    Array.Copy(LST_SND, TO_VERIFY, LST_SND.Length - 1);
                    if (LST_VERIFY.SequenceEqual(TO_VERIFY))
                        return 1;
                    else
                        return 0;
                }
                else
                {
                    if (pData.SequenceEqual(LST_SND))
                        return 1;
                    else
                        return 0;
                }
            }
            catch (System.ArgumentException)
            {
                return 1;
            }
        }

        #endregion
    }
}
