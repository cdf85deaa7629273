/*
 * Translates device types between integer ids and display names, both held in public static
 * fields. GetDeviceTypes lists every name in id order, while GetDeviceTypeId and GetDeviceTypeName
 * convert one way or the other. An unknown name or id falls back to the select-device entry, id 0
 * or "(SELECT DEVICE)". The fields are not readonly, so an assignment at runtime changes what all
 * three methods return.
 */
using System;

namespace Device
{
    public class DeviceTypeInfo
    {
        /// <summary>
        /// GetDeviceTypes uses these ids as array indices, so they must be distinct and within 0–4.
        /// A duplicate overwrites an earlier name, and a value of 5 or more throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static int DTI_DTID_SELECTDEVICE = 0;
        public static int DTI_DTID_X990 = 1;
        public static int DTI_DTID_OTHEREXCEPT_K_SERIES = 2;
        public static int DTI_DTID_IFACE = 3;
        public static int DTI_DTID_UFACE = 4;

        /// <summary>
        /// GetDeviceTypeId matches these with case-sensitive ordinal Equals, so "x990" or "I-Face"
        /// finds nothing and yields id 0.
        /// </summary>
        public static string DTI_DTN_SELECTDEVICE = "(SELECT DEVICE)";
        public static string DTI_DTN_X990 = "X990";
        public static string DTI_DTN_OTHEREXCEPT_K_SERIES = "OTHER EXCEPT K-SERIES";
        public static string DTI_DTN_IFACE = "I-FACE";
        public static string DTI_DTN_UFACE = "U-FACE";

        public static string[] GetDeviceTypes()
        {
            // The array index equals each type's id, so saRetVal[n] is the name for id n; a
            // picker's selected index can be passed straight to GetDeviceTypeName.
            string[] saRetVal = new string[5];
            saRetVal[DeviceTypeInfo.DTI_DTID_SELECTDEVICE] = DeviceTypeInfo.DTI_DTN_SELECTDEVICE;
            saRetVal[DeviceTypeInfo.DTI_DTID_X990] = DeviceTypeInfo.DTI_DTN_X990;
            saRetVal[DeviceTypeInfo.DTI_DTID_OTHEREXCEPT_K_SERIES] = DeviceTypeInfo.DTI_DTN_OTHEREXCEPT_K_SERIES;
            saRetVal[DeviceTypeInfo.DTI_DTID_IFACE] = DeviceTypeInfo.DTI_DTN_IFACE;
            saRetVal[DeviceTypeInfo.DTI_DTID_UFACE] = DeviceTypeInfo.DTI_DTN_UFACE;

            return saRetVal;
        }

        public static int GetDeviceTypeId(string strDeviceTypeName)
        {
            // Starting at id 0 covers any unmatched name. For example, "K-SERIES" returns 0, the
            // same as "(SELECT DEVICE)". A null argument throws NullReferenceException on the
            // first Equals call.
            int nTypeId = DeviceTypeInfo.DTI_DTID_SELECTDEVICE;
            if (strDeviceTypeName.Equals(DeviceTypeInfo.DTI_DTN_SELECTDEVICE))
            {
                nTypeId = DeviceTypeInfo.DTI_DTID_SELECTDEVICE;
            }
            else if (strDeviceTypeName.Equals(DeviceTypeInfo.DTI_DTN_X990))
            {
                nTypeId = DeviceTypeInfo.DTI_DTID_X990;
            }
            else if (strDeviceTypeName.Equals(DeviceTypeInfo.DTI_DTN_OTHEREXCEPT_K_SERIES))
            {
                nTypeId = DeviceTypeInfo.DTI_DTID_OTHEREXCEPT_K_SERIES;
            }
            else if (strDeviceTypeName.Equals(DeviceTypeInfo.DTI_DTN_IFACE))
            {
                nTypeId = DeviceTypeInfo.DTI_DTID_IFACE;
            }
            else if (strDeviceTypeName.Equals(DeviceTypeInfo.DTI_DTN_UFACE))
            {
                nTypeId = DeviceTypeInfo.DTI_DTID_UFACE;
            }

            return nTypeId;
        }

        public static string GetDeviceTypeName(int nDeviceTypeId)
        {
            // Any unmatched id, such as -1 or 7, returns the select-device name instead of
            // throwing. Ids 0–4 round-trip with GetDeviceTypeId, so the id for "X990", 1, maps
            // back to "X990".
            string sDeviceTypeName = DeviceTypeInfo.DTI_DTN_SELECTDEVICE;
            if (nDeviceTypeId == DeviceTypeInfo.DTI_DTID_SELECTDEVICE)
            {
                sDeviceTypeName = DeviceTypeInfo.DTI_DTN_SELECTDEVICE;
            }
            else if(nDeviceTypeId == DeviceTypeInfo.DTI_DTID_X990)
            {
                sDeviceTypeName = DeviceTypeInfo.DTI_DTN_X990;
            }
            else if (nDeviceTypeId == DeviceTypeInfo.DTI_DTID_OTHEREXCEPT_K_SERIES)
            {
                sDeviceTypeName = DeviceTypeInfo.DTI_DTN_OTHEREXCEPT_K_SERIES;
            }
            else if (nDeviceTypeId == DeviceTypeInfo.DTI_DTID_IFACE)
            {
                sDeviceTypeName = DeviceTypeInfo.DTI_DTN_IFACE;
            }
            else if (nDeviceTypeId == DeviceTypeInfo.DTI_DTID_UFACE)
            {
                sDeviceTypeName = DeviceTypeInfo.DTI_DTN_UFACE;
            }

            return sDeviceTypeName;  
        }
    }
}
