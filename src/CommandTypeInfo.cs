/*
 * Maps device configuration commands between a numeric ID, a display name and the key used on the
 * device, and builds and reads the WinForms panel where a value for one command is entered.
 * Per-device-type arrays decide which commands the read list and the write list offer, and each
 * array starts with a placeholder entry. A caller turns the picked text into an ID with
 * GetCommandTypeId and lets FillControlsForCommand place fixed-named controls on a Panel. The
 * panel overload of GetCommandValue then finds those controls by the same names, validates the
 * input and normalizes it. All shared state is the public static fields, which are assignable, so
 * changing one changes every lookup.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace Device
{
    /// <summary>
    /// Every member is static and no instance state is kept, so the class acts as a table plus
    /// functions. The three field families are tied by suffix, so ID X, display name X and device
    /// key X must be changed together when a command is added or renumbered.
    /// </summary>
    class CommandTypeInfo
    {
        //Constant Values Commands and IDs

        public static int CTI_CTID_SELECTCOMMAND = 0;
        /// <summary>
        /// Command IDs run consecutively from 0 (the placeholder) to 19. The if/else chains below
        /// compare against these fields rather than literals, so two commands sharing a value would
        /// make the later branch unreachable.
        /// </summary>
        public static int CTI_CTID_IPADDRESS = 1;
        public static int CTI_CTID_SUBNETMASK = 2;
        public static int CTI_CTID_GATEWAY = 3;
        public static int CTI_CTID_DNS_ED = 4;
        public static int CTI_CTID_DNSIP = 5;
        public static int CTI_CTID_DHCP_ED = 6;
        public static int CTI_CTID_DEVICEID = 7;
        public static int CTI_CTID_COMMUNICATIONKEY = 8;
        public static int CTI_CTID_ADMSOREPUSH_E = 9;
        public static int CTI_CTID_SERVERURL_ED = 10;
        public static int CTI_CTID_SERVERIPURL = 11;
        public static int CTI_CTID_SERVERPORTNUMBER = 12;
        public static int CTI_CTID_TIMEZONEADJUSTMENT = 13;
        public static int CTI_CTID_PROXYSERVER_ED = 14;
        public static int CTI_CTID_PROXYSERVERIP = 15;
        public static int CTI_CTID_PROXYSERVERPORTNUMBER = 16;
        public static int CTI_CTID_USERIDWIDTH = 17;
        public static int CTI_CTID_USERIDEXTENDFORMAT = 18;
        public static int CTI_CTID_DEVICENAME = 19;

        /// <summary>
        /// Display names fill the combo lists. GetCommandTypeId matches them back to IDs by exact,
        /// case-sensitive string.Equals, so editing any text here also changes what that lookup
        /// accepts.
        /// </summary>
        public static string CTI_CTN_SELECTCOMMAND = "(SELECT COMMAND)";
        public static string CTI_CTN_IPADDRESS = "IP Address";
        public static string CTI_CTN_SUBNETMASK = "Subnetmask";
        public static string CTI_CTN_GATEWAY = "Gateway";
        public static string CTI_CTN_DNS_ED = "DNS (Enable/Disable)";
        public static string CTI_CTN_DNSIP = "DNS IP";
        public static string CTI_CTN_DHCP_ED = "DHCP (Enable/Disable)";
        public static string CTI_CTN_DEVICEID = "Device ID";
        public static string CTI_CTN_COMMUNICATIONKEY = "Communication Key";
        public static string CTI_CTN_ADMSOREPUSH_E = "ADMS/PUSH Function (Enable)";
        public static string CTI_CTN_SERVERURL_ED = "Server URL Mode(Enable/Disable)";
        public static string CTI_CTN_SERVERIPURL = "Server IP/URL";
        public static string CTI_CTN_SERVERPORTNUMBER = "Server Port Number";
        public static string CTI_CTN_TIMEZONEADJUSTMENT = "Timezone Adjustment";
        public static string CTI_CTN_PROXYSERVER_ED = "Proxy Server (Enable/Disable)";
        public static string CTI_CTN_PROXYSERVERIP = "Proxy Server IP";
        public static string CTI_CTN_PROXYSERVERPORTNUMBER = "Proxy Server Port Number";
        public static string CTI_CTN_USERIDWIDTH = "User PIN";
        public static string CTI_CTN_USERIDEXTENDFORMAT = "User PIN Extend Fmt";
        public static string CTI_CTN_DEVICENAME = "Device Name";

        //Get Commands
        public static string CTI_CTTN_SELECTCOMMAND = "(SELECT COMMAND)";
        /// <summary>
        /// Device-side parameter keys returned by GetCommandTitleName. Two commands have an
        /// alternate key in the _01 fields, chosen by device type. The placeholder key equals the
        /// placeholder display name, which is also the fallback result of several methods below.
        /// </summary>
        public static string CTI_CTTN_IPADDRESS = "IPAddress";
        public static string CTI_CTTN_SUBNETMASK = "NetMask";
        public static string CTI_CTTN_GATEWAY = "GATEIPAddress";
        public static string CTI_CTTN_DNS_ED = "IsSupportDNS";
        public static string CTI_CTTN_DNSIP = "DNS";
        public static string CTI_CTTN_DNSIP_01 = "DNSAddress";
        public static string CTI_CTTN_DHCP_ED = "DHCP";
        public static string CTI_CTTN_DEVICEID = "DeviceID";
        public static string CTI_CTTN_COMMUNICATIONKEY = "COMKey";
        public static string CTI_CTTN_ADMSOREPUSH_E = "suffixDesc";
        public static string CTI_CTTN_SERVERURL_ED = "WebServerURLModel";
        public static string CTI_CTTN_SERVERIPURL = "ICLOCKSVRURL";
        public static string CTI_CTTN_SERVERPORTNUMBER = "IclockSvrPort";
        public static string CTI_CTTN_SERVERPORTNUMBER_01 = "WebServerPort";
        public static string CTI_CTTN_TIMEZONEADJUSTMENT = "TZAdj";
        public static string CTI_CTTN_PROXYSERVER_ED = "EnableProxyServer";
        public static string CTI_CTTN_PROXYSERVERIP = "ProxyServerIP";
        public static string CTI_CTTN_PROXYSERVERPORTNUMBER = "ProxyServerPort";
        public static string CTI_CTTN_USERIDWIDTH = "~PIN2Width";
        public static string CTI_CTTN_USERIDEXTENDFORMAT = "~ExtendFmt";
        public static string CTI_CTTN_DEVICENAME = "~DeviceName";

        //Constant Values Command Values and IDs

        public static int CTI_CTVTID_ENABLEDISABLE = 1;
        /// <summary>
        /// These selectors tell ValidateRadioSelection how to translate the checked radio button
        /// into a value: 1 is enable/disable, 2 is ADMS/PUSH and 3 is the 5-or-9-digit PIN width.
        /// </summary>
        public static int CTI_CTVTID_ADMSPUSH = 2;
        public static int CTI_CTVTID_5OR9DIGIT = 3;

        /// <summary>
        /// Numeric enable/disable codes. GetCommandValue(int,string) parses read values against
        /// them, and ValidateRadioSelection turns them into the strings "1" and "0" for writing.
        /// </summary>
        public static int CTI_CTVID_ENABLE = 1;
        public static int CTI_CTVID_DISABLE = 0;

        /// <summary>
        /// Captions on the first and second enable/disable radio buttons, also returned as display
        /// text for read enable/disable values.
        /// </summary>
        public static string CTI_CTVN_ENABLE = "ENABLE";
        public static string CTI_CTVN_DISABLE = "DISABLE";

        /// <summary>
        /// The ADMS/PUSH codes are strings, not numbers. GetCommandValue(int,string) compares the
        /// read value against them with exact Equals, so no parsing happens for this command.
        /// </summary>
        public static string CTI_CTVID_ADMS = "0";
        public static string CTI_CTVID_EPUSH = ".aspx";

        /// <summary>
        /// Radio button captions and display texts paired with the two ADMS/PUSH codes above, in
        /// the same order.
        /// </summary>
        public static string CTI_CTVN_ADMS = "ADMS";
        public static string CTI_CTVN_EPUSH = "PUSH";
       
        /// <summary>
        /// PIN width choice codes: the first radio button yields 0 and the second yields 1. The
        /// panel overload of GetCommandValue parses that code back with long.Parse to pick its
        /// branch.
        /// </summary>
        public static int CTI_CTVID_TFT5DIGIGIT = 0;
        public static int CTI_CTVID_TFT9DIGIGIT = 1;

        /// <summary>
        /// Captions for the two PIN width radio buttons, placed first and second in that order on
        /// the panel.
        /// </summary>
        public static string CTI_CTVN_TFT5DIGIGIT = "5 DIGIT";
        public static string CTI_CTVN_TFT9DIGIGIT = ">=9 DIGIT";

        /// <summary>
        /// Returns a new one-element array holding only the placeholder. This is the same content
        /// GetCommandTypesForGet gives for an unrecognized device type.
        /// </summary>
        public static string[] GetCommandTypesForGetInit()
        {
            string[] strGetCommands = { CTI_CTN_SELECTCOMMAND };

            return strGetCommands;
        
        }//End

        /// <summary>
        /// Returns the commands that can be read from a device of the given type. A new array is
        /// built on every call, so callers may change it freely. The placeholder is index 0 in
        /// every list, so a selected index of 0 means no command. Device types other than the four
        /// tested get only the placeholder.
        /// </summary>
        public static string[] GetCommandTypesForGet(int nDeviceTypeId)
        {
            // Fallback result for any device type ID not matched by the branches below.
            string[] strGetCommands = { CTI_CTN_SELECTCOMMAND };

            if ( nDeviceTypeId == DeviceTypeInfo.DTI_DTID_X990)
            {
                // X990 read list, 16 entries. DHCP and ADMS/PUSH are offered but DNS
                // enable/disable is not; it is identical in content and order to the UFACE list
                // below.
                string[] strGetCommandsForX990 = { CTI_CTN_SELECTCOMMAND,
                                                  CTI_CTN_IPADDRESS,
                                                  CTI_CTN_SUBNETMASK,
                                                  CTI_CTN_GATEWAY,
                                                  CTI_CTN_DNSIP,
                                                  CTI_CTN_DHCP_ED,
                                                  CTI_CTN_DEVICEID,
                                                  CTI_CTN_COMMUNICATIONKEY,
                                                  CTI_CTN_ADMSOREPUSH_E,
                                                  CTI_CTN_SERVERURL_ED,
                                                  CTI_CTN_SERVERIPURL,
                                                  CTI_CTN_SERVERPORTNUMBER,
                                                  CTI_CTN_TIMEZONEADJUSTMENT,
                                                  CTI_CTN_PROXYSERVER_ED,
                                                  CTI_CTN_PROXYSERVERIP,
                                                  CTI_CTN_PROXYSERVERPORTNUMBER
                                                 };
                
                return strGetCommandsForX990;
            
            }//if
            else if (nDeviceTypeId == DeviceTypeInfo.DTI_DTID_OTHEREXCEPT_K_SERIES)
            {
                // Read list for the non-K-series group, 15 entries. It is the only read list with
                // DNS enable/disable, and it omits DHCP and ADMS/PUSH.
                string[] strGetCommandsForNonX990 = { CTI_CTN_SELECTCOMMAND,
                                                  CTI_CTN_IPADDRESS,
                                                  CTI_CTN_SUBNETMASK,
                                                  CTI_CTN_GATEWAY,
                                                  CTI_CTN_DNS_ED,
                                                  CTI_CTN_DNSIP,
                                                  CTI_CTN_DEVICEID,
                                                  CTI_CTN_COMMUNICATIONKEY,
                                                  CTI_CTN_SERVERURL_ED,
                                                  CTI_CTN_SERVERIPURL,
                                                  CTI_CTN_SERVERPORTNUMBER,
                                                  CTI_CTN_TIMEZONEADJUSTMENT,
                                                  CTI_CTN_PROXYSERVER_ED,
                                                  CTI_CTN_PROXYSERVERIP,
                                                  CTI_CTN_PROXYSERVERPORTNUMBER};
                
                return strGetCommandsForNonX990;
            }//if
            else if (nDeviceTypeId == DeviceTypeInfo.DTI_DTID_IFACE)
            {
                // IFACE read list, 13 entries. It has no DNS or DHCP switch, no ADMS/PUSH and no
                // server URL mode.
                string[] strGetCommandsForIFace = { CTI_CTN_SELECTCOMMAND,
                                                  CTI_CTN_IPADDRESS,
                                                  CTI_CTN_SUBNETMASK,
                                                  CTI_CTN_GATEWAY,
                                                  CTI_CTN_DNSIP,
                                                  CTI_CTN_DEVICEID,
                                                  CTI_CTN_COMMUNICATIONKEY,
                                                  CTI_CTN_SERVERIPURL,
                                                  CTI_CTN_SERVERPORTNUMBER,
                                                  CTI_CTN_TIMEZONEADJUSTMENT,
                                                  CTI_CTN_PROXYSERVER_ED,
                                                  CTI_CTN_PROXYSERVERIP,
                                                  CTI_CTN_PROXYSERVERPORTNUMBER};
                
                return strGetCommandsForIFace;
            
            }//End
            else if (nDeviceTypeId == DeviceTypeInfo.DTI_DTID_UFACE)
            {
                // UFACE read list: the same 16 entries in the same order as X990.
                string[] strGetCommandsForUFace = { CTI_CTN_SELECTCOMMAND,
                                                  CTI_CTN_IPADDRESS,
                                                  CTI_CTN_SUBNETMASK,
                                                  CTI_CTN_GATEWAY,
                                                  CTI_CTN_DNSIP,
                                                  CTI_CTN_DHCP_ED,
                                                  CTI_CTN_DEVICEID,
                                                  CTI_CTN_COMMUNICATIONKEY,
                                                  CTI_CTN_ADMSOREPUSH_E,
                                                  CTI_CTN_SERVERURL_ED,
                                                  CTI_CTN_SERVERIPURL,
                                                  CTI_CTN_SERVERPORTNUMBER,
                                                  CTI_CTN_TIMEZONEADJUSTMENT,
                                                  CTI_CTN_PROXYSERVER_ED,
                                                  CTI_CTN_PROXYSERVERIP,
                                                  CTI_CTN_PROXYSERVERPORTNUMBER
                                                 };
                
                return strGetCommandsForUFace;
            }//End

            return strGetCommands;
        
        }//End

        /// <summary>
        /// Write-side counterpart of GetCommandTypesForGetInit, again holding just the placeholder
        /// in a new array.
        /// </summary>
        public static string[] GetCommandTypesForSetInit()
        {
            string[] strSetCommands = { CTI_CTN_SELECTCOMMAND };

            return strSetCommands;
        
        }//End

        /// <summary>
        /// Returns the commands that can be written to a device of the given type. Compared with
        /// the matching read list, every write list drops Communication Key and appends User PIN as
        /// its last entry. An unmatched type yields only the placeholder.
        /// </summary>
        public static string[] GetCommandTypesForSet(int nDeviceTypeId)
        {
            // Fallback result for device type IDs not matched below.
            string[] strSetCommands = { CTI_CTN_SELECTCOMMAND };

            if ( nDeviceTypeId == DeviceTypeInfo.DTI_DTID_X990)
            {
                // X990 write list, 16 entries, identical in content and order to the UFACE write
                // list.
                string[] strSetCommandsForX990 = { CTI_CTN_SELECTCOMMAND,
                                                  CTI_CTN_IPADDRESS,
                                                  CTI_CTN_SUBNETMASK,
                                                  CTI_CTN_GATEWAY,
                                                  CTI_CTN_DNSIP,
                                                  CTI_CTN_DHCP_ED,
                                                  CTI_CTN_DEVICEID,
                                                  CTI_CTN_ADMSOREPUSH_E,
                                                  CTI_CTN_SERVERURL_ED,
                                                  CTI_CTN_SERVERIPURL,
                                                  CTI_CTN_SERVERPORTNUMBER,
                                                  CTI_CTN_TIMEZONEADJUSTMENT,
                                                  CTI_CTN_PROXYSERVER_ED,
                                                  CTI_CTN_PROXYSERVERIP,
                                                  CTI_CTN_PROXYSERVERPORTNUMBER,
                                                  CTI_CTN_USERIDWIDTH };
                
                return strSetCommandsForX990;
            
            }//if
            else if (nDeviceTypeId == DeviceTypeInfo.DTI_DTID_OTHEREXCEPT_K_SERIES)
            {
                // Non-K-series write list, 15 entries. Like its read list it keeps DNS
                // enable/disable and omits DHCP and ADMS/PUSH.
                string[] strSetCommandsForNonX990 = { CTI_CTN_SELECTCOMMAND,
                                                  CTI_CTN_IPADDRESS,
                                                  CTI_CTN_SUBNETMASK,
                                                  CTI_CTN_GATEWAY,
                                                  CTI_CTN_DNS_ED,
                                                  CTI_CTN_DNSIP,
                                                  CTI_CTN_DEVICEID,
                                                  CTI_CTN_SERVERURL_ED,
                                                  CTI_CTN_SERVERIPURL,
                                                  CTI_CTN_SERVERPORTNUMBER,
                                                  CTI_CTN_TIMEZONEADJUSTMENT,
                                                  CTI_CTN_PROXYSERVER_ED,
                                                  CTI_CTN_PROXYSERVERIP,
                                                  CTI_CTN_PROXYSERVERPORTNUMBER,
                                                  CTI_CTN_USERIDWIDTH };
                
                return strSetCommandsForNonX990;
            }//if
            else if (nDeviceTypeId == DeviceTypeInfo.DTI_DTID_IFACE)
            {
                // IFACE write list, 13 entries: the IFACE read list with Communication Key removed
                // and User PIN added at the end.
                string[] strSetCommandsForIFace = { CTI_CTN_SELECTCOMMAND,
                                                  CTI_CTN_IPADDRESS,
                                                  CTI_CTN_SUBNETMASK,
                                                  CTI_CTN_GATEWAY,
                                                  CTI_CTN_DNSIP,
                                                  CTI_CTN_DEVICEID,
                                                  CTI_CTN_SERVERIPURL,
                                                  CTI_CTN_SERVERPORTNUMBER,
                                                  CTI_CTN_TIMEZONEADJUSTMENT,
                                                  CTI_CTN_PROXYSERVER_ED,
                                                  CTI_CTN_PROXYSERVERIP,
                                                  CTI_CTN_PROXYSERVERPORTNUMBER,
                                                  CTI_CTN_USERIDWIDTH };
                
                return strSetCommandsForIFace;
            
            }//End
            else if (nDeviceTypeId == DeviceTypeInfo.DTI_DTID_UFACE)
            {
                // UFACE write list: the same 16 entries in the same order as X990.
                string[] strSetCommandsForUFace = { CTI_CTN_SELECTCOMMAND,
                                                  CTI_CTN_IPADDRESS,
                                                  CTI_CTN_SUBNETMASK,
                                                  CTI_CTN_GATEWAY,
                                                  CTI_CTN_DNSIP,
                                                  CTI_CTN_DHCP_ED,
                                                  CTI_CTN_DEVICEID,
                                                  CTI_CTN_ADMSOREPUSH_E,
                                                  CTI_CTN_SERVERURL_ED,
                                                  CTI_CTN_SERVERIPURL,
                                                  CTI_CTN_SERVERPORTNUMBER,
                                                  CTI_CTN_TIMEZONEADJUSTMENT,
                                                  CTI_CTN_PROXYSERVER_ED,
                                                  CTI_CTN_PROXYSERVERIP,
                                                  CTI_CTN_PROXYSERVERPORTNUMBER,
                                                  CTI_CTN_USERIDWIDTH
                                                 };
                
                return strSetCommandsForUFace;
            }//End

            return strSetCommands;
        
        }//End

        /// <summary>
        /// Turns a display name back into a command ID by testing each known name in order with
        /// exact, case-sensitive string.Equals. For example "Gateway" yields 3, while "gateway" or
        /// any text not listed yields 0, the same as the placeholder. Callers therefore cannot tell
        /// an unknown name from no selection. A null argument throws NullReferenceException because
        /// Equals is called on it.
        /// </summary>
        public static int GetCommandTypeId(string strCommandTypeName)
        {
            // Starting at the placeholder ID makes 0 the result for every name no branch matches.
            int nCommandTypeId = CTI_CTID_SELECTCOMMAND;

            if( strCommandTypeName.Equals(CTI_CTN_SELECTCOMMAND))
                nCommandTypeId = CTI_CTID_SELECTCOMMAND;
            else if( strCommandTypeName.Equals(CTI_CTN_IPADDRESS))
                nCommandTypeId = CTI_CTID_IPADDRESS;
            else if( strCommandTypeName.Equals(CTI_CTN_SUBNETMASK))
                nCommandTypeId = CTI_CTID_SUBNETMASK;
            else if( strCommandTypeName.Equals(CTI_CTN_GATEWAY))
                nCommandTypeId = CTI_CTID_GATEWAY;
            else if( strCommandTypeName.Equals(CTI_CTN_DNS_ED))
                nCommandTypeId = CTI_CTID_DNS_ED;
            else if( strCommandTypeName.Equals(CTI_CTN_DNSIP))
                nCommandTypeId = CTI_CTID_DNSIP;
            else if( strCommandTypeName.Equals(CTI_CTN_DHCP_ED))
                nCommandTypeId = CTI_CTID_DHCP_ED;
            else if( strCommandTypeName.Equals(CTI_CTN_DEVICEID))
                nCommandTypeId = CTI_CTID_DEVICEID;
            else if( strCommandTypeName.Equals(CTI_CTN_COMMUNICATIONKEY))
                nCommandTypeId = CTI_CTID_COMMUNICATIONKEY;
            else if( strCommandTypeName.Equals(CTI_CTN_ADMSOREPUSH_E))
                nCommandTypeId = CTI_CTID_ADMSOREPUSH_E;
            else if( strCommandTypeName.Equals(CTI_CTN_SERVERURL_ED))
                nCommandTypeId = CTI_CTID_SERVERURL_ED;
            else if( strCommandTypeName.Equals(CTI_CTN_SERVERIPURL))
                nCommandTypeId = CTI_CTID_SERVERIPURL;
            else if( strCommandTypeName.Equals(CTI_CTN_SERVERPORTNUMBER))
                nCommandTypeId = CTI_CTID_SERVERPORTNUMBER;
            else if( strCommandTypeName.Equals(CTI_CTN_TIMEZONEADJUSTMENT))
                nCommandTypeId = CTI_CTID_TIMEZONEADJUSTMENT;
            else if( strCommandTypeName.Equals(CTI_CTN_PROXYSERVER_ED))
                nCommandTypeId = CTI_CTID_PROXYSERVER_ED;
            else if( strCommandTypeName.Equals(CTI_CTN_PROXYSERVERIP))
                nCommandTypeId = CTI_CTID_PROXYSERVERIP;
            else if( strCommandTypeName.Equals(CTI_CTN_PROXYSERVERPORTNUMBER))
                nCommandTypeId = CTI_CTID_PROXYSERVERPORTNUMBER;
            else if( strCommandTypeName.Equals(CTI_CTN_USERIDWIDTH))
                nCommandTypeId = CTI_CTID_USERIDWIDTH;
            else if( strCommandTypeName.Equals(CTI_CTN_USERIDEXTENDFORMAT))
                nCommandTypeId = CTI_CTID_USERIDEXTENDFORMAT;
 
            return nCommandTypeId;        
        
        }//End

        /// <summary>
        /// Inverse of GetCommandTypeId: it walks the same chain by ID and returns the display name,
        /// so 12 gives "Server Port Number". IDs outside the chain, including negative ones, return
        /// the placeholder text.
        /// </summary>
        public static string GetCommandTypeName(int nCommandTypeId)
        {
            string strCommandTypeName = CTI_CTN_SELECTCOMMAND;

            if( nCommandTypeId == CTI_CTID_SELECTCOMMAND)
                strCommandTypeName = CTI_CTN_SELECTCOMMAND;
            else if( nCommandTypeId == CTI_CTID_IPADDRESS)
                strCommandTypeName = CTI_CTN_IPADDRESS;
            else if( nCommandTypeId == CTI_CTID_SUBNETMASK)
                strCommandTypeName = CTI_CTN_SUBNETMASK;
            else if( nCommandTypeId == CTI_CTID_GATEWAY)
                strCommandTypeName = CTI_CTN_GATEWAY;
            else if( nCommandTypeId == CTI_CTID_DNS_ED)
                strCommandTypeName = CTI_CTN_DNS_ED;
            else if( nCommandTypeId == CTI_CTID_DNSIP)
                strCommandTypeName = CTI_CTN_DNSIP;
            else if( nCommandTypeId == CTI_CTID_DHCP_ED)
                strCommandTypeName = CTI_CTN_DHCP_ED;
            else if( nCommandTypeId == CTI_CTID_DEVICEID)
                strCommandTypeName = CTI_CTN_DEVICEID;
            else if( nCommandTypeId == CTI_CTID_COMMUNICATIONKEY)
                strCommandTypeName = CTI_CTN_COMMUNICATIONKEY;
            else if( nCommandTypeId == CTI_CTID_ADMSOREPUSH_E)
                strCommandTypeName = CTI_CTN_ADMSOREPUSH_E;
            else if( nCommandTypeId == CTI_CTID_SERVERURL_ED)
                strCommandTypeName = CTI_CTN_SERVERURL_ED;
            else if( nCommandTypeId == CTI_CTID_SERVERIPURL)
                strCommandTypeName = CTI_CTN_SERVERIPURL;
            else if( nCommandTypeId == CTI_CTID_SERVERPORTNUMBER)
                strCommandTypeName = CTI_CTN_SERVERPORTNUMBER;
            else if( nCommandTypeId == CTI_CTID_TIMEZONEADJUSTMENT)
                strCommandTypeName = CTI_CTN_TIMEZONEADJUSTMENT;
            else if( nCommandTypeId == CTI_CTID_PROXYSERVER_ED)
                strCommandTypeName = CTI_CTN_PROXYSERVER_ED;
            else if( nCommandTypeId == CTI_CTID_PROXYSERVERIP)
                strCommandTypeName = CTI_CTN_PROXYSERVERIP;
            else if( nCommandTypeId == CTI_CTID_PROXYSERVERPORTNUMBER)
                strCommandTypeName = CTI_CTN_PROXYSERVERPORTNUMBER;
            else if( nCommandTypeId == CTI_CTID_USERIDWIDTH)
                strCommandTypeName = CTI_CTN_USERIDWIDTH;
            else if( nCommandTypeId == CTI_CTID_USERIDEXTENDFORMAT)
                strCommandTypeName = CTI_CTN_USERIDEXTENDFORMAT;
 
            return strCommandTypeName;        
        
        }//End

        /// <summary>
        /// Gives the device-side key that addresses a command on the device. Most IDs map
        /// one-to-one to a CTI_CTTN field. DNS IP and server port also depend on the device type,
        /// and an unmatched command ID returns the placeholder text.
        /// </summary>
        public static string GetCommandTitleName(int nDeviceTypeId , int nCommandTypeId)
        {
            // The result stays as the placeholder when no branch assigns it. That includes the
            // server port case for a device type outside the four named ones.
            string strCommandTitleName = CTI_CTTN_SELECTCOMMAND;

            if (nCommandTypeId == CTI_CTID_SELECTCOMMAND)
                strCommandTitleName = CTI_CTTN_SELECTCOMMAND;
            else if (nCommandTypeId == CTI_CTID_IPADDRESS)
                strCommandTitleName = CTI_CTTN_IPADDRESS;
            else if (nCommandTypeId == CTI_CTID_SUBNETMASK)
                strCommandTitleName = CTI_CTTN_SUBNETMASK;
            else if (nCommandTypeId == CTI_CTID_GATEWAY)
                strCommandTitleName = CTI_CTTN_GATEWAY;
            else if (nCommandTypeId == CTI_CTID_DNS_ED)
                strCommandTitleName = CTI_CTTN_DNS_ED;
            else if (nCommandTypeId == CTI_CTID_DNSIP)
            {
                // IFACE uses the alternate DNS key; every other device type, whether or not it is
                // one of the four known ones, gets the plain "DNS" key.
                if (nDeviceTypeId != DeviceTypeInfo.DTI_DTID_IFACE)
                {
                    strCommandTitleName = CTI_CTTN_DNSIP;
                }//if
                else if (nDeviceTypeId == DeviceTypeInfo.DTI_DTID_IFACE)
                {
                    strCommandTitleName = CTI_CTTN_DNSIP_01;
                }//if
            }//if
            else if (nCommandTypeId == CTI_CTID_DHCP_ED)
                strCommandTitleName = CTI_CTTN_DHCP_ED;
            else if (nCommandTypeId == CTI_CTID_DEVICEID)
                strCommandTitleName = CTI_CTTN_DEVICEID;
            else if (nCommandTypeId == CTI_CTID_COMMUNICATIONKEY)
                strCommandTitleName = CTI_CTTN_COMMUNICATIONKEY;
            else if (nCommandTypeId == CTI_CTID_ADMSOREPUSH_E)
                strCommandTitleName = CTI_CTTN_ADMSOREPUSH_E;
            else if (nCommandTypeId == CTI_CTID_SERVERURL_ED)
                strCommandTitleName = CTI_CTTN_SERVERURL_ED;
            else if (nCommandTypeId == CTI_CTID_SERVERIPURL)
                strCommandTitleName = CTI_CTTN_SERVERIPURL;
            else if (nCommandTypeId == CTI_CTID_SERVERPORTNUMBER)
            {
                // The server port key splits the device types into two pairs. The non-K-series
                // group and IFACE use the web server port key, and X990 and UFACE use the other
                // one. Any other type keeps the placeholder.
                if (nDeviceTypeId == DeviceTypeInfo.DTI_DTID_OTHEREXCEPT_K_SERIES ||
                    nDeviceTypeId == DeviceTypeInfo.DTI_DTID_IFACE )
                {
                    strCommandTitleName = CTI_CTTN_SERVERPORTNUMBER_01;
                }
                else if (nDeviceTypeId == DeviceTypeInfo.DTI_DTID_X990 ||
                    nDeviceTypeId == DeviceTypeInfo.DTI_DTID_UFACE)
                {
                    strCommandTitleName = CTI_CTTN_SERVERPORTNUMBER;
                }//End
            }//End
            else if (nCommandTypeId == CTI_CTID_TIMEZONEADJUSTMENT)
                strCommandTitleName = CTI_CTTN_TIMEZONEADJUSTMENT;
            else if (nCommandTypeId == CTI_CTID_PROXYSERVER_ED)
                strCommandTitleName = CTI_CTTN_PROXYSERVER_ED;
            else if (nCommandTypeId == CTI_CTID_PROXYSERVERIP)
                strCommandTitleName = CTI_CTTN_PROXYSERVERIP;
            else if (nCommandTypeId == CTI_CTID_PROXYSERVERPORTNUMBER)
                strCommandTitleName = CTI_CTTN_PROXYSERVERPORTNUMBER;
            else if (nCommandTypeId == CTI_CTID_USERIDWIDTH)
                strCommandTitleName = CTI_CTTN_USERIDWIDTH;
            else if (nCommandTypeId == CTI_CTID_USERIDEXTENDFORMAT)
                strCommandTitleName = CTI_CTTN_USERIDEXTENDFORMAT;
            else if (nCommandTypeId == CTI_CTID_DEVICENAME)
                strCommandTitleName = CTI_CTTN_DEVICENAME;

            return strCommandTitleName;

        }//End
      
        /// <summary>
        /// Turns a raw value read from the device into display text for a command. Address-like and
        /// numeric commands pass the value through. Enable/disable commands parse it with
        /// Int32.Parse: 1 shows ENABLE, 0 shows DISABLE, any other number keeps the placeholder,
        /// and non-numeric or null input makes Int32.Parse throw. ADMS/PUSH compares strings
        /// instead. IDs with no branch, such as the user PIN commands, return the placeholder.
        /// </summary>
        public static string GetCommandValue(int nCommandTypeId, string sValue)
        {
            // This default is kept for IDs with no branch and for switch values that match neither
            // code.
            string strCommandValue = CTI_CTTN_SELECTCOMMAND;

            if (nCommandTypeId == CTI_CTID_IPADDRESS)
                strCommandValue = sValue;
            else if (nCommandTypeId == CTI_CTID_SUBNETMASK)
                strCommandValue = sValue;
            else if (nCommandTypeId == CTI_CTID_GATEWAY)
                strCommandValue = sValue;
            else if (nCommandTypeId == CTI_CTID_DNS_ED)
            {
                // The same string is parsed once per comparison. For example "1" gives ENABLE, "2"
                // matches neither code and leaves the placeholder, and "abc" throws
                // FormatException from the first parse.
                if (Int32.Parse(sValue) == CTI_CTVID_ENABLE)
                {
                    strCommandValue = CTI_CTVN_ENABLE;
                }//if
                else if (Int32.Parse(sValue) == CTI_CTVID_DISABLE)
                {
                    strCommandValue = CTI_CTVN_DISABLE;
                }//if
            }//if
            else if (nCommandTypeId == CTI_CTID_DNSIP)
                strCommandValue = sValue;
            else if (nCommandTypeId == CTI_CTID_DHCP_ED)
            {
                if (Int32.Parse(sValue) == CTI_CTVID_ENABLE)
                {
                    strCommandValue = CTI_CTVN_ENABLE;
                }//if
                else if (Int32.Parse(sValue) == CTI_CTVID_DISABLE)
                {
                    strCommandValue = CTI_CTVN_DISABLE;
                }//if
            }//if
            else if (nCommandTypeId == CTI_CTID_DEVICEID)
                strCommandValue = sValue;
            else if (nCommandTypeId == CTI_CTID_COMMUNICATIONKEY)
                strCommandValue = sValue;
            else if (nCommandTypeId == CTI_CTID_ADMSOREPUSH_E)
            {
                // Exact string comparison against the ADMS and PUSH codes. Any other text,
                // including a code with extra spaces, leaves the placeholder.
                if (sValue.Equals(CTI_CTVID_ADMS))
                {
                    strCommandValue = CTI_CTVN_ADMS;
                }//if
                else if (sValue.Equals(CTI_CTVID_EPUSH))
                {
                    strCommandValue = CTI_CTVN_EPUSH;
                }//if
            }//if
            else if (nCommandTypeId == CTI_CTID_SERVERURL_ED)
            {
                if (Int32.Parse(sValue) == CTI_CTVID_ENABLE)
                {
                    strCommandValue = CTI_CTVN_ENABLE;
                }//if
                else if (Int32.Parse(sValue) == CTI_CTVID_DISABLE)
                {
                    strCommandValue = CTI_CTVN_DISABLE;
                }//if
            }//if
            else if (nCommandTypeId == CTI_CTID_SERVERIPURL)
                strCommandValue = sValue;
            else if (nCommandTypeId == CTI_CTID_SERVERPORTNUMBER)
                strCommandValue = sValue;
            else if (nCommandTypeId == CTI_CTID_TIMEZONEADJUSTMENT)
                strCommandValue = sValue;
            else if (nCommandTypeId == CTI_CTID_PROXYSERVER_ED)
            {
                if (Int32.Parse(sValue) == CTI_CTVID_ENABLE)
                {
                    strCommandValue = CTI_CTVN_ENABLE;
                }//if
                else if (Int32.Parse(sValue) == CTI_CTVID_DISABLE)
                {
                    strCommandValue = CTI_CTVN_DISABLE;
                }//if
            }//if
            else if (nCommandTypeId == CTI_CTID_PROXYSERVERIP)
                strCommandValue = sValue;
            else if (nCommandTypeId == CTI_CTID_PROXYSERVERPORTNUMBER)
                strCommandValue = sValue;
 
            return strCommandValue.Trim();        
        
        }//End
       
        /// <summary>
        /// Creates a Label with the given name, text, layout, color, sizing mode and tab order. The
        /// caller owns the control and must add it to a container, as FillControlsForCommand does.
        /// </summary>
        public static Label GetLabel(string    strName,
                                     string    strText,
                                     Point     oPoint,
                                     Size      oSize,
                                     Color     oForeColor,
                                     bool      bIsAutoSize,
                                     int       nTabIndex)
        {
            Label lblTemp = new Label();
            
            lblTemp.Name = strName;
            lblTemp.Text = strText;
            lblTemp.Location = oPoint;
            lblTemp.Size = oSize;
            lblTemp.ForeColor = oForeColor;
            // With AutoSize true the label sizes itself to its text once shown, so the Size passed
            // in matters mainly for the labels created with AutoSize false.
            lblTemp.AutoSize = bIsAutoSize;
            lblTemp.TabIndex = nTabIndex;
 
            return lblTemp;
        
        }//End

        /// <summary>
        /// Creates a MaskedTextBox whose mask comes from the constructor argument. The mask is
        /// therefore in place before Text is assigned, and the initial text is applied through it.
        /// The text is centered.
        /// </summary>
        public static MaskedTextBox GetMaskedTextBox(string    strMask,
                                                     string    strName,
                                                     string    strText,
                                                     Point     oPoint,
                                                     Size      oSize,
                                                     Color     oForeColor,
                                                     int       nTabIndex)
        {
            MaskedTextBox mtbTemp = new MaskedTextBox(strMask);
            
            mtbTemp.Name = strName;
            mtbTemp.Text = strText;
            mtbTemp.Location = oPoint;
            mtbTemp.Size = oSize;
            mtbTemp.ForeColor = oForeColor;
            mtbTemp.TabIndex = nTabIndex;
            mtbTemp.TextAlign = HorizontalAlignment.Center;
 
            return mtbTemp;
        
        }//End

        /// <summary>
        /// Plain TextBox with no mask, used for Device ID, Server IP/URL and timezone, where length
        /// or characters vary. Its text is centered like the masked box.
        /// </summary>
        public static TextBox GetTextBox(string    strName,
                                         string    strText,
                                         Point     oPoint,
                                         Size      oSize,
                                         Color     oForeColor,
                                         int       nTabIndex)
        {
            TextBox txbTemp = new TextBox();
            
            txbTemp.Name = strName;
            txbTemp.Text = strText;
            txbTemp.Location = oPoint;
            txbTemp.Size = oSize;
            txbTemp.ForeColor = oForeColor;
            txbTemp.TabIndex = nTabIndex;
            txbTemp.TextAlign = HorizontalAlignment.Center;
 
            return txbTemp;
        
        }//End

        /// <summary>
        /// Creates a RadioButton with its initial Checked state. Radio buttons placed in the same
        /// Panel form one group, so with the default AutoCheck checking one clears the other.
        /// </summary>
        public static RadioButton GetRadioButton(string strName,
                                                string    strText,
                                                Point     oPoint,
                                                Size      oSize,
                                                Color     oForeColor,
                                                bool      bIsChecked,
                                                int       nTabIndex)
        {
            RadioButton rabTemp = new RadioButton();
            
            rabTemp.Name = strName;
            rabTemp.Text = strText;
            rabTemp.Location = oPoint;
            rabTemp.Size = oSize;
            rabTemp.ForeColor = oForeColor;
            rabTemp.TabIndex = nTabIndex;
            rabTemp.Checked = bIsChecked;
            rabTemp.TextAlign = ContentAlignment.MiddleLeft;
 
            return rabTemp;
        
        }//End

        /// <summary>
        /// Adds the input controls for one command to the panel, using fixed names that the panel
        /// overload of GetCommandValue looks up later, so the names must stay in step between the
        /// two methods. Controls are only added, never removed, so the caller must clear the panel
        /// first; otherwise each lookup returns the first, older control with that name. A command
        /// ID with no branch adds nothing and the panel is only refreshed.
        /// </summary>
        public static void FillControlsForCommand(int nDeviceTypeId, int nCommandTypeId, Panel pnl_Set_Options)
        {
            if (nCommandTypeId == CTI_CTID_IPADDRESS)//IPADDRESS
            {
                // Every form row uses the same layout: a red caption at x 18, the input at x 93
                // and a green hint at x 190, with tab indexes 101 to 103 in that order.
                pnl_Set_Options.Controls.Add(GetLabel("lbl_SET_Label1", "IP Address",
                                                        new Point(18, 6), new Size(65, 13), Color.Red, true, 101));

                pnl_Set_Options.Controls.Add(GetMaskedTextBox("000.000.000.000", "mtb_SET_Textbox", "192.168.001.003",
                                                        new Point(93, 3), new Size(90, 20), Color.Blue, 102));
                
                pnl_Set_Options.Controls.Add(GetLabel("lbl_SET_LabelEx", "Example (192.168.001.003)",
                                                        new Point(190, 6), new Size(150, 13), Color.Green, true, 103));

            }//IPADDRESS
            else if (nCommandTypeId == CTI_CTID_SUBNETMASK)//SUBNETMASK
            {
                pnl_Set_Options.Controls.Add(GetLabel("lbl_SET_Label1", "Subnetmask",
                                                        new Point(18, 6), new Size(70, 13), Color.Red, true, 101));

                pnl_Set_Options.Controls.Add(GetMaskedTextBox("000.000.000.000", "mtb_SET_Textbox", "255.255.255.001",
                                                        new Point(93, 3), new Size(90, 20), Color.Blue, 102));

                pnl_Set_Options.Controls.Add(GetLabel("lbl_SET_LabelEx", "Example (255.255.255.001)",
                                                        new Point(190, 6), new Size(150, 13), Color.Green, true, 103));

            }//End
            else if (nCommandTypeId == CTI_CTID_GATEWAY)//GATEWAY
            {
                pnl_Set_Options.Controls.Add(GetLabel("lbl_SET_Label1", "Gateway",
                                                        new Point(18, 6), new Size(65, 13), Color.Red, true, 101));

                pnl_Set_Options.Controls.Add(GetMaskedTextBox("000.000.000.000", "mtb_SET_Textbox", "192.168.001.001",
                                                        new Point(93, 3), new Size(90, 20), Color.Blue, 102));

                pnl_Set_Options.Controls.Add(GetLabel("lbl_SET_LabelEx", "Example (192.168.001.001)",
                                                        new Point(190, 6), new Size(150, 13), Color.Green, true, 103));

            }//End
            else if (nCommandTypeId == CTI_CTID_DNS_ED)//DNS
            {
                // Enable/disable commands use two radio buttons named rab_SET_RadioButton1 and
                // rab_SET_RadioButton2. The first always stands for ENABLE, which is the mapping
                // ValidateRadioSelection relies on; here ENABLE starts checked.
                pnl_Set_Options.Controls.Add(GetLabel("lbl_SET_Label1", "DNS ",
                                                        new Point(18, 6), new Size(65, 20), Color.Red, true, 101));

                pnl_Set_Options.Controls.Add(GetRadioButton("rab_SET_RadioButton1", CTI_CTVN_ENABLE ,
                                                        new Point(93, 6), new Size(80, 20), Color.Blue, true, 102));

                pnl_Set_Options.Controls.Add(GetRadioButton("rab_SET_RadioButton2", CTI_CTVN_DISABLE,
                                                            new Point(180, 6), new Size(80, 20), Color.Green, false, 103));
            }//End
            else if (nCommandTypeId == CTI_CTID_DNSIP)//DNS IP
            {
                pnl_Set_Options.Controls.Add(GetLabel("lbl_SET_Label1", "DNS Address",
                                                        new Point(18, 6), new Size(65, 13), Color.Red, true, 101));

                pnl_Set_Options.Controls.Add(GetMaskedTextBox("000.000.000.000", "mtb_SET_Textbox", "192.168.001.001",
                                                        new Point(93, 3), new Size(90, 20), Color.Blue, 102));
                
                pnl_Set_Options.Controls.Add(GetLabel("lbl_SET_LabelEx", "Example (192.168.001.001)",
                                                        new Point(190, 6), new Size(150, 13), Color.Green, true, 103));
            }//End
            else if (nCommandTypeId == CTI_CTID_DHCP_ED)//DHCP
            {
                // DHCP differs from the DNS and proxy switches by starting with DISABLE checked.
                pnl_Set_Options.Controls.Add(GetLabel("lbl_SET_Label1", "DHCP ",
                                                        new Point(18, 8), new Size(65, 20), Color.Red, true, 101));

                pnl_Set_Options.Controls.Add(GetRadioButton("rab_SET_RadioButton1", CTI_CTVN_ENABLE ,
                                                        new Point(93, 6), new Size(80, 20), Color.Blue, false, 102));

                pnl_Set_Options.Controls.Add(GetRadioButton("rab_SET_RadioButton2", CTI_CTVN_DISABLE,
                                                            new Point(180, 6), new Size(80, 20), Color.Green, true, 103));
            }//End
            else if (nCommandTypeId == CTI_CTID_DEVICEID)//DEVICEID
            {
                pnl_Set_Options.Controls.Add(GetLabel("lbl_SET_Label1", "Device ID",
                                                        new Point(18, 6), new Size(65, 13), Color.Red, true, 101));

                // Device ID uses a plain text box rather than a mask, so any number of characters
                // can be typed. The range 0 to 254 is enforced only when the value is read back in
                // GetCommandValue.
                pnl_Set_Options.Controls.Add(GetTextBox("txb_SET_Textbox", "000",
                                                        new Point(93, 3), new Size(90, 20), Color.Blue, 102));

                pnl_Set_Options.Controls.Add(GetLabel("lbl_SET_LabelEx", "Numerical Value (000 - 254)",
                                                        new Point(190, 6), new Size(150, 13), Color.Green, true, 103));

            }//End
            else if (nCommandTypeId == CTI_CTID_COMMUNICATIONKEY)//COMMUNICATIONKEY
            {
                pnl_Set_Options.Controls.Add(GetLabel("lbl_SET_Label1", "Com Key",
                                                        new Point(18, 6), new Size(65, 13), Color.Red, true, 101));

                // The mask requires six digits, and the default 000000 fills all of them.
                pnl_Set_Options.Controls.Add(GetMaskedTextBox("000000", "mtb_SET_Textbox", "000000",
                                                        new Point(93, 3), new Size(90, 20), Color.Blue, 102));

                pnl_Set_Options.Controls.Add(GetLabel("lbl_SET_LabelEx", "Numerical Value (000000 - 999999)",
                                                            new Point(190, 6), new Size(220, 40), 
                                                            Color.Green, true, 103));

            }//End
            else if (nCommandTypeId == CTI_CTID_ADMSOREPUSH_E)//ADMSOREPUSH
            {
                pnl_Set_Options.Controls.Add(GetLabel("lbl_SET_Label1", "ADMS/PUSH ",
                                                        new Point(15, 8), new Size(75, 20), Color.Red, true, 101));

                // The first button is ADMS and the second is PUSH. ValidateRadioSelection maps
                // them to the ADMS and PUSH codes when given the ADMS/PUSH selector.
                pnl_Set_Options.Controls.Add(GetRadioButton("rab_SET_RadioButton1", CTI_CTVN_ADMS ,
                                                        new Point(100, 6), new Size(80, 20), Color.Blue, true, 102));

                pnl_Set_Options.Controls.Add(GetRadioButton("rab_SET_RadioButton2", CTI_CTVN_EPUSH,
                                                            new Point(190, 6), new Size(80, 20), Color.Green, false, 103));
            }//End
            else if (nCommandTypeId == CTI_CTID_SERVERURL_ED)//SERVERURLORMODE
            {
                pnl_Set_Options.Controls.Add(GetLabel("lbl_SET_Label1", "Server URL ",
                                                        new Point(18, 8), new Size(65, 20), Color.Red, true, 101));

                pnl_Set_Options.Controls.Add(GetRadioButton("rab_SET_RadioButton1", CTI_CTVN_ENABLE ,
                                                        new Point(93, 6), new Size(80, 20), Color.Green, true, 102));

                pnl_Set_Options.Controls.Add(GetRadioButton("rab_SET_RadioButton2", CTI_CTVN_DISABLE,
                                                            new Point(180, 6), new Size(80, 20), Color.Red, false, 102));
            }//End
            else if (nCommandTypeId == CTI_CTID_SERVERIPURL)//SERVERIPURL
            {
                pnl_Set_Options.Controls.Add(GetLabel("lbl_SET_Label1", "Server IP/URL",
                                                        new Point(18, 6), new Size(50, 40), Color.Red,false, 101));

                // A free text box, because this field accepts either an address or a host name.
                // GetCommandValue first tries the text as an IP and then as a URL.
                pnl_Set_Options.Controls.Add(GetTextBox("txb_SET_Textbox", "192.168.1.220",
                                                        new Point(93, 3), new Size(90, 20), Color.Blue, 102));

                pnl_Set_Options.Controls.Add(GetLabel("lbl_SET_LabelEx", "Example (192.168.1.220 or www.xyz.com)",
                                                        new Point(190, 6), new Size(220, 40), Color.Green, true, 103));
                
            }//End
            else if (nCommandTypeId == CTI_CTID_SERVERPORTNUMBER)//SERVERPORTRNUMBER
            {
                pnl_Set_Options.Controls.Add(GetLabel("lbl_SET_Label1", "Server Port",
                                                        new Point(18, 6), new Size(65, 13), Color.Red, true, 101));

                // A four-digit mask with default 8080. The value is normalized by modulo 10000
                // when read back, so 0080 becomes 80.
                pnl_Set_Options.Controls.Add(GetMaskedTextBox("0000", "mtb_SET_Textbox", "8080",
                                                        new Point(93, 3), new Size(90, 20), Color.Blue, 102));

                pnl_Set_Options.Controls.Add(GetLabel("lbl_SET_LabelEx", "Numerical Value (0000 - 9999)",
                                                        new Point(190, 6), new Size(150, 13), Color.Green, true, 103));

            }//End
            else if (nCommandTypeId == CTI_CTID_TIMEZONEADJUSTMENT)//TIMEZONEADJUSTMENT
            {
                pnl_Set_Options.Controls.Add(GetLabel("lbl_SET_Label1", "Timezone Adj.",
                                                        new Point(18, 6), new Size(65, 13), Color.Red, true, 101));

                // A text box instead of a mask, so a leading minus sign can be typed, as in -330.
                pnl_Set_Options.Controls.Add(GetTextBox("txb_SET_Textbox", "330",
                                                        new Point(93, 3), new Size(90, 20), Color.Blue, 102));

                pnl_Set_Options.Controls.Add(GetLabel("lbl_SET_LabelEx", "Max upto 3 digit number (330 or -330)",
                                                        new Point(190, 6), new Size(200, 25), Color.Green, true, 103));
            }//End
            else if (nCommandTypeId == CTI_CTID_PROXYSERVER_ED)//PROXYSERVER
            {
                pnl_Set_Options.Controls.Add(GetLabel("lbl_SET_Label1", "Proxy Server ",
                                                        new Point(18, 6), new Size(65, 20), Color.Red, true, 101));

                pnl_Set_Options.Controls.Add(GetRadioButton("rab_SET_RadioButton1", CTI_CTVN_ENABLE ,
                                                        new Point(93, 6), new Size(80, 20), Color.Blue, true, 102));

                pnl_Set_Options.Controls.Add(GetRadioButton("rab_SET_RadioButton2", CTI_CTVN_DISABLE,
                                                            new Point(180, 6), new Size(80, 20), Color.Green, false, 103));
 
            }//End
            else if (nCommandTypeId == CTI_CTID_PROXYSERVERIP)//PROXYSERVERIP
            {
                pnl_Set_Options.Controls.Add(GetLabel("lbl_SET_Label1", "Proxy IP Address",
                                                        new Point(18, 6), new Size(50, 40), Color.Red,false, 101));

                // Proxy IP starts as all zeros, unlike the other address fields, which start with
                // a sample address.
                pnl_Set_Options.Controls.Add(GetMaskedTextBox("000.000.000.000", "mtb_SET_Textbox", "000.000.000.000",
                                                        new Point(93, 3), new Size(90, 20), Color.Blue, 102));

                pnl_Set_Options.Controls.Add(GetLabel("lbl_SET_LabelEx", "Example (192.168.001.001)",
                                                        new Point(190, 6), new Size(150, 13), Color.Green, true, 103));
            }//End
            else if (nCommandTypeId == CTI_CTID_PROXYSERVERPORTNUMBER)//PROXYSERVERPORTNUMBER
            {
                pnl_Set_Options.Controls.Add(GetLabel("lbl_SET_Label1", "Proxy Port",
                                                        new Point(18, 6), new Size(65, 13), Color.Red, true, 101));

                pnl_Set_Options.Controls.Add(GetMaskedTextBox("0000", "mtb_SET_Textbox", "0000",
                                                        new Point(93, 3), new Size(90, 20), Color.Blue, 102));
                
                pnl_Set_Options.Controls.Add(GetLabel("lbl_SET_LabelEx", "Numerical Value (0000 - 9999)",
                                                        new Point(190, 6), new Size(150, 13), Color.Green, true, 103));

            }//End
            else if (nCommandTypeId == CTI_CTID_USERIDWIDTH)//USERIDWIDTH
            {
                // User PIN is the only form with both radio buttons and a number box. The radio
                // buttons choose 5-digit or 9-and-more PIN width, and the two-digit masked box
                // carries the width number, which GetCommandValue checks differently per branch.
                pnl_Set_Options.Controls.Add(GetLabel("lbl_SET_Label1", "User PIN",
                                                        new Point(18, 6), new Size(50, 40), Color.Red, false, 101));

                pnl_Set_Options.Controls.Add(GetRadioButton("rab_SET_RadioButton1", CTI_CTVN_TFT5DIGIGIT,
                                                        new Point(93, 6), new Size(80, 20), Color.Blue, true, 102));

                pnl_Set_Options.Controls.Add(GetRadioButton("rab_SET_RadioButton2", CTI_CTVN_TFT9DIGIGIT,
                                                        new Point(180, 6), new Size(80, 20), Color.Green, false, 103));

                // Placed at x 270, to the right of both radio buttons, with the hint label moved
                // to a second row at y 30.
                pnl_Set_Options.Controls.Add(GetMaskedTextBox("00", "mtb_SET_Textbox", "05",
                                                        new Point(270, 3), new Size(90, 20), Color.Blue, 102));

                pnl_Set_Options.Controls.Add(GetLabel("lbl_SET_LabelEx", "User PIN Numerical Value (05 - 14)",
                                                        new Point(93, 30), new Size(240, 40), Color.Green, true, 103));


            }//End
 
            // Repaints the panel once, after all controls for the command have been added.
            pnl_Set_Options.Refresh();
        }//End

        /// <summary>
        /// Searches the panel's direct child controls in the order they were added and returns the
        /// first one that is exactly a MaskedTextBox with the given name, or null. Subclasses of
        /// MaskedTextBox do not match, and nested containers are not searched.
        /// </summary>
        public static Control GetMaskedTextBoxFromPanel(Panel pnl_Set_Options, string strName)
        {
            Control thisControl = null;
            foreach (Control aControl in pnl_Set_Options.Controls)
            {
                // Comparing GetType exactly, rather than using 'is', keeps the three lookups
                // apart. A TextBox and a MaskedTextBox with the same name cannot be confused, even
                // though both derive from TextBoxBase.
                if (aControl.GetType() == typeof(MaskedTextBox) &&
                    aControl.Name.Equals(strName))
                {
                    thisControl = aControl;
                    break;
                }
            }

            return thisControl;

        }//End

        /// <summary>
        /// Same search as GetMaskedTextBoxFromPanel, limited to controls whose runtime type is
        /// exactly TextBox. It returns null when none matches.
        /// </summary>
        public static Control GetTextBoxFromPanel(Panel pnl_Set_Options, string strName)
        {
            Control thisControl = null;
            foreach (Control aControl in pnl_Set_Options.Controls)
            {
                if (aControl.GetType() == typeof(TextBox) &&
                    aControl.Name.Equals(strName))
                {
                    thisControl = aControl;
                    break;
                }
            }

            return thisControl;

        }//End

        /// <summary>
        /// Same search for RadioButton controls. The cast in ValidateRadioSelection always
        /// succeeds, because only RadioButton instances or null can come back.
        /// </summary>
        public static Control GetRadioButtonFromPanel(Panel pnl_Set_Options, string strName)
        {
            Control thisControl = null;
            foreach (Control aControl in pnl_Set_Options.Controls)
            {
                if (aControl.GetType() == typeof(RadioButton) &&
                    aControl.Name.Equals(strName))
                {
                    thisControl = aControl;
                    break;
                }
            }
            return thisControl;
        }//End

        /// <summary>
        /// Reads the two named radio buttons and converts the checked one into a device value
        /// chosen by nRadioSelectionType: ADMS/PUSH gives "0" or ".aspx", enable/disable gives "1"
        /// or "0", and PIN width gives "0" or "1". If either button is not found, the supplied
        /// message is returned. If both exist but neither is checked, or the selector is unknown,
        /// bValid is false and the message stays empty.
        /// </summary>
        private static void ValidateRadioSelection(out string strCommandValue, out bool bValid,
                                                        out string strErrorMessage,
                                                        Panel pnl_Set_Options,
                                                        string strControlName01, string strControlName02,
                                                        int nRadioSelectionType,
                                                        string strMessage)
        {
            // All out parameters must be assigned on every path, so they start as invalid with
            // empty strings.
            bValid = false;
            strErrorMessage = "";
            strCommandValue = "";
            RadioButton rabTemp01 = (RadioButton)GetRadioButtonFromPanel(pnl_Set_Options, strControlName01);
            RadioButton rabTemp02 = (RadioButton)GetRadioButtonFromPanel(pnl_Set_Options, strControlName02);

            if (rabTemp01 != null && rabTemp02 != null)
            {
                // The first button wins when checked; the second is consulted only when the first
                // is not.
                if (rabTemp01.Checked)
                {
                    if (nRadioSelectionType == CTI_CTVTID_ADMSPUSH)
                    {
                        strCommandValue = CTI_CTVID_ADMS;
                    }//if
                    else if (nRadioSelectionType == CTI_CTVTID_ENABLEDISABLE)
                    {
                        // Concatenating with an empty string turns the int code into text, so 1
                        // becomes "1".
                        strCommandValue = "" + CTI_CTVID_ENABLE;
                    }//if
                    else if (nRadioSelectionType == CTI_CTVTID_5OR9DIGIT)
                    {
                        strCommandValue = "" + CTI_CTVID_TFT5DIGIGIT;
                    }//if
                }//if
                else if (rabTemp02.Checked)
                {
                    if (nRadioSelectionType == CTI_CTVTID_ADMSPUSH)
                    {
                        strCommandValue = CTI_CTVID_EPUSH;
                    }//if
                    else if (nRadioSelectionType == CTI_CTVTID_ENABLEDISABLE)
                    {
                        strCommandValue = "" + CTI_CTVID_DISABLE;
                    }//if
                    else if (nRadioSelectionType == CTI_CTVTID_5OR9DIGIT)
                    {
                        strCommandValue = "" + CTI_CTVID_TFT9DIGIGIT;
                    }//if

                }//if

                // A value exists only when a known selector met a checked button. For example,
                // enable/disable with the second button checked gives "0", which is non-empty and
                // therefore valid.
                if (!strCommandValue.Trim().Equals(""))
                {
                    bValid = true;
                }
                // Returning here keeps strErrorMessage empty even when bValid is false, so callers
                // should test bValid rather than the message.
                return;
            }//if
            // Reached only when at least one of the two radio buttons was not found on the panel.
            strErrorMessage = strMessage;
        }//End

        private static string GetValidIP(string strIPAddress)
        {
            string strFormatedIP = "";
            
            //Split the Chars
            string[] strIPFormates = strIPAddress.Split('.');

            //Validate for values
            if (strIPFormates == null || strIPFormates.Length != 4)
            {
                // An empty result stands for the wrong number of parts. ValidateIPAddress only
                // calls this method after Validation.CheckValidIPAddress has accepted the text.
                return strFormatedIP;
            }//End

            //Trim leadings 0s
            int nCnt = 0;
            // The array elements are overwritten while the same array is enumerated. Arrays allow
            // this, because assigning an element does not invalidate their enumerator.
            foreach (string str in strIPFormates)
            {
                // Parsing drops leading zeros, and modulo 1000 leaves any value of up to three
                // digits unchanged, so "010" becomes "10". A four-digit value such as 1234 would
                // come out as 234.
                strIPFormates[nCnt] = GetModValue(str, 1000);
                nCnt++;
            }//End

            //Again Convert to an IP Address Format
            nCnt = 0;
            int nLength = strIPFormates.Length;

            foreach (string str in strIPFormates)
            {
                bool bIsLastValue = false;

                // Only the last part is not followed by a dot, so four parts get three separators.
                if (nLength - 1 == nCnt)
                {
                    bIsLastValue = true;
                }//if

                strFormatedIP = strFormatedIP + strIPFormates[nCnt] + (!bIsLastValue ? "." : "");
                nCnt++;
            }//End
            
            //return
            return strFormatedIP;
        }//End

        /// <summary>
        /// Parses the trimmed text as a long and returns its remainder by nDivider as text. This
        /// strips leading zeros, and because the C# remainder keeps the sign of the dividend,
        /// negatives stay negative: "0080" with 10000 gives "80", and "-330" with 1000 gives
        /// "-330". Non-numeric text throws FormatException, and a zero divider throws
        /// DivideByZeroException.
        /// </summary>
        private static string GetModValue(string strValue, int nDivider)
        {
            return "" + ((long.Parse(strValue.Trim())) % nDivider);
        }//End

        /// <summary>
        /// Looks up the masked box, or the plain text box when bIsTextBox is true, and accepts its
        /// trimmed text if Validation.CheckValidIPAddress does. The accepted value is returned in
        /// the zero-stripped form from GetValidIP. A control not found or rejected text yields
        /// bValid false with the supplied message.
        /// </summary>
        private static void ValidateIPAddress(out string strCommandValue, out bool bValid,
                                                out string strErrorMessage, 
                                                Panel pnl_Set_Options, string strControlName,
                                                string strMessage, bool bIsTextBox)
        {
            bValid = false;
            strErrorMessage = "";
            strCommandValue = "";
            Control cntrlTemp = null;
            
            // The flag must match the control type FillControlsForCommand created, since each
            // lookup matches only its exact type. Server IP/URL uses a text box, and the other
            // address fields use a masked box.
            if( !bIsTextBox )
                cntrlTemp = GetMaskedTextBoxFromPanel(pnl_Set_Options, strControlName );
            else if( bIsTextBox )
                cntrlTemp = GetTextBoxFromPanel(pnl_Set_Options, strControlName );
            
            // The && short-circuits, so Text is read only when the control was found.
            if ( cntrlTemp != null  && Validation.CheckValidIPAddress(cntrlTemp.Text.Trim()))
            {
                strCommandValue = GetValidIP( cntrlTemp.Text.Trim() );
                bValid = true;
                return;
            }//if
            strErrorMessage = strMessage;
        }//End

        /// <summary>
        /// Used for Server IP/URL when the text did not pass as an IP address. It accepts the
        /// trimmed text as entered if Validation.CheckValidURL does, with no normalization.
        /// </summary>
        private static void ValidateIPURL(out string strCommandValue, out bool bValid, 
                                        out string strErrorMessage, 
                                        Panel pnl_Set_Options, string strControlName, string strMessage)
        {
            bValid = false;
            strErrorMessage = "";
            strCommandValue = "";
            TextBox txbTemp = (TextBox)GetTextBoxFromPanel(pnl_Set_Options, strControlName );
            if (txbTemp != null  && Validation.CheckValidURL(txbTemp.Text.Trim()))
            {
                strCommandValue = txbTemp.Text.Trim();
                bValid = true;
                return;
            }//if
            strErrorMessage = strMessage;
        }//End

        /// <summary>
        /// Reads a numeric field and hands its trimmed text, with the given minimum and maximum, to
        /// Validation.CheckValidNumber. When bIsCheckGreaterThanZero is set,
        /// Validation.CheckValidNumberGreaterThanZero must also pass. The value returned is the
        /// trimmed input itself, leading zeros included, so callers that need a canonical number
        /// apply GetModValue afterwards.
        /// </summary>
        private static void ValidateNumber(out string strCommandValue, out bool bValid, 
                                                out string strErrorMessage, 
                                                Panel pnl_Set_Options, string strControlName, 
                                                string strMessage,
                                                int nMinNumber, int nMaxNumber,
                                                bool bIsCheckGreaterThanZero, bool bIsTextBox)
        {
            bValid = false;
            strErrorMessage = "";
            strCommandValue = "";
            Control cntrlTemp = null;
            
            // As in ValidateIPAddress, the flag picks the lookup that matches the control type
            // created for the command.
            if( !bIsTextBox )
                cntrlTemp = GetMaskedTextBoxFromPanel(pnl_Set_Options, strControlName );
            else if( bIsTextBox )
                cntrlTemp = GetTextBoxFromPanel(pnl_Set_Options, strControlName );

            if ( cntrlTemp != null  && Validation.CheckValidNumber(cntrlTemp.Text.Trim(),
                                                                    nMinNumber, nMaxNumber))
            {
                // The value is set before the greater-than-zero test. On that failure the caller
                // therefore gets a non-empty value together with bValid false and the message, so
                // bValid, not the value, decides.
                strCommandValue = cntrlTemp.Text.Trim();

                if (bIsCheckGreaterThanZero)
                {
                    if (Validation.CheckValidNumberGreaterThanZero(cntrlTemp.Text.Trim()))
                    {
                        bValid = true;
                    }
                    else
                    {
                        strErrorMessage = strMessage;
                    }
                    return;
                }

                bValid = true;
                return;
            }//if
            // Reached when the control is not found or the first number check fails; the value
            // stays empty.
            strErrorMessage = strMessage;
        }//End

        /// <summary>
        /// Reads and validates the input for a write command from the controls
        /// FillControlsForCommand placed on the panel. It returns the value to send, with bValid
        /// and an error text through out parameters. Each command ID selects a validator and a
        /// control name, and several branches then normalize the value. An ID with no branch, such
        /// as the placeholder, returns the placeholder text with bValid false and an empty message.
        /// bIsTFTMachine affects only the 9-digit User PIN branch.
        /// </summary>
        public static string GetCommandValue(bool bIsTFTMachine, int nDeviceTypeId, int nCommandTypeId,
                                            Panel pnl_Set_Options,
                                            out bool bValid, out string strErrorMessage)
        {
            // This initial value survives only when no branch runs, because every validator
            // overwrites it through its out parameter.
            string strCommandValue = CTI_CTTN_SELECTCOMMAND;
            bValid = false;
            strErrorMessage = "";

            if (nCommandTypeId == CTI_CTID_IPADDRESS)
            {
                ValidateIPAddress(out strCommandValue, out bValid, out strErrorMessage,
                                    pnl_Set_Options, "mtb_SET_Textbox",
                                    "IP Address entered his wrong.. Please follow Example (192.168.001.003)", false);
            }//if
            else if (nCommandTypeId == CTI_CTID_SUBNETMASK)
            {
                ValidateIPAddress(out strCommandValue, out bValid, out strErrorMessage,
                                    pnl_Set_Options, "mtb_SET_Textbox",
                                    "Subnetmask Address entered his wrong.. Please follow Example (255.255.255.001)", false);
            }//if
            else if (nCommandTypeId == CTI_CTID_GATEWAY)
            {
                ValidateIPAddress(out strCommandValue, out bValid, out strErrorMessage,
                                    pnl_Set_Options, "mtb_SET_Textbox",
                                    "Gateway Address entered his wrong.. Please follow Example Example (192.168.001.001)", false);
            }//if
            else if (nCommandTypeId == CTI_CTID_DNS_ED)
            {
                // The enable/disable radio buttons produce "1" or "0".
                ValidateRadioSelection(out strCommandValue, out bValid, out strErrorMessage,
                                        pnl_Set_Options, "rab_SET_RadioButton1", "rab_SET_RadioButton2" , CTI_CTVTID_ENABLEDISABLE,
                                        "Please Select Either of the selection... ");
            }//if
            else if (nCommandTypeId == CTI_CTID_DNSIP)
            {
                // DNS IP uses the same masked-box address path and zero-stripping as the IP
                // address.
                ValidateIPAddress(out strCommandValue, out bValid, out strErrorMessage,
                                    pnl_Set_Options, "mtb_SET_Textbox",
                                    "DNS Address entered his wrong.. Please follow Example Example (192.168.001.001)", false);
            }//if
            else if (nCommandTypeId == CTI_CTID_DHCP_ED)
            {
                ValidateRadioSelection(out strCommandValue, out bValid, out strErrorMessage,
                                        pnl_Set_Options, "rab_SET_RadioButton1", "rab_SET_RadioButton2" , CTI_CTVTID_ENABLEDISABLE,
                                        "Please Select Either of the selection... ");

            }//if
            else if (nCommandTypeId == CTI_CTID_DEVICEID)
            {
                // Text box lookup with the greater-than-zero check. ValidateNumber alone does not
                // test the 0 to 254 range, so that range is tested next.
                ValidateNumber(out strCommandValue, out bValid, out strErrorMessage,
                                pnl_Set_Options, "txb_SET_Textbox",
                                "Device Id entered his wrong.. Please follow Numerical Value (000 - 254)",
                                1, 3, true, true);
                
                // The && short-circuit keeps long.Parse from running unless the number passed
                // validation. For example "254" passes, while "255" falls to the else branch.
                if (bValid && (long.Parse(strCommandValue) >= 0 && long.Parse(strCommandValue) <= 254))
                {
                    strErrorMessage = "";
                    // Drops leading zeros, so "007" is sent as "7".
                    strCommandValue = GetModValue(strCommandValue, 1000);
                }//if
                else
                {
                    // Any failure, whether from ValidateNumber or from the range test, ends here
                    // with an emptied value and the Device ID message.
                    bValid = false;
                    strCommandValue = "";
                    strErrorMessage = "Device Id entered his wrong.. Please follow Numerical Value (000 - 254)";

                }//End

            }//if
            else if (nCommandTypeId == CTI_CTID_COMMUNICATIONKEY)
            {
                // The communication key is returned as typed, leading zeros included, because no
                // GetModValue step follows. The greater-than-zero check is off for this field.
                ValidateNumber(out strCommandValue, out bValid, out strErrorMessage,
                                pnl_Set_Options, "mtb_SET_Textbox",
                                "Communication Key entered his wrong.. Please follow Numerical Value (000000 - 999999)",
                                1, 6, false, false);
            }//if
            else if (nCommandTypeId == CTI_CTID_ADMSOREPUSH_E)
            {
                // The ADMS/PUSH radio buttons produce "0" or ".aspx".
                ValidateRadioSelection(out strCommandValue, out bValid, out strErrorMessage,
                                        pnl_Set_Options, "rab_SET_RadioButton1", "rab_SET_RadioButton2" , CTI_CTVTID_ADMSPUSH, 
                                        "Please Select Either of the selection... ");
            }//if
            else if (nCommandTypeId == CTI_CTID_SERVERURL_ED)
            {
                // Server URL mode uses the enable/disable mapping, giving "1" or "0".
                ValidateRadioSelection(out strCommandValue, out bValid, out strErrorMessage,
                                        pnl_Set_Options, "rab_SET_RadioButton1", "rab_SET_RadioButton2" , CTI_CTVTID_ENABLEDISABLE,
                                        "Please Select Either of the selection... ");
            }//if
            else if (nCommandTypeId == CTI_CTID_SERVERIPURL)
            {
                // Tries the text box as an IP address first; if that succeeds, the address is
                // zero-stripped.
                ValidateIPAddress(out strCommandValue, out bValid, out strErrorMessage,
                                    pnl_Set_Options, "txb_SET_Textbox",
                                    "Server IP Address entered his wrong.. Please follow Example (192.168.001.001)", true);

                if (!bValid)
                {
                    // The second attempt treats the text as a URL. Its out parameters replace
                    // those of the IP attempt, so when both fail the URL message is the one
                    // returned.
                    ValidateIPURL(out strCommandValue, out bValid, out strErrorMessage,
                                    pnl_Set_Options, "txb_SET_Textbox",
                                    "Server URL entered his wrong.. Please follow Example (www.xyz.com)");
                }//End

            }//if
            else if (nCommandTypeId == CTI_CTID_SERVERPORTNUMBER)
            {
                // A masked four-digit port with the greater-than-zero check. Modulo 10000 then
                // strips leading zeros, so "0080" becomes "80" and "8080" stays the same.
                ValidateNumber(out strCommandValue, out bValid, out strErrorMessage,
                                pnl_Set_Options, "mtb_SET_Textbox",
                                "Server Port Number entered his wrong.. Please follow Numerical Value (0000 - 9999)",
                                1, 4, true, false);
                if (bValid)
                {
                    strCommandValue = GetModValue(strCommandValue, 10000);
                }//if
            }//if
            else if (nCommandTypeId == CTI_CTID_TIMEZONEADJUSTMENT)
            {
                // Timezone comes from the text box with the greater-than-zero check off. Modulo
                // 1000 then strips leading zeros and keeps the sign, so "-030" becomes "-30" and
                // "045" becomes "45".
                ValidateNumber(out strCommandValue, out bValid, out strErrorMessage,
                                pnl_Set_Options, "txb_SET_Textbox",
                                "Timezone Adjustment entered his wrong.. Please follow Max upto 3 digit number (330 or -330)",
                                1, 3, false, true);

                if (bValid)
                {
                    strCommandValue = GetModValue(strCommandValue, 1000);
                }//if
            }//if
            else if (nCommandTypeId == CTI_CTID_PROXYSERVER_ED)
            {
                // The same enable/disable mapping as the other switches.
                ValidateRadioSelection(out strCommandValue, out bValid, out strErrorMessage,
                                        pnl_Set_Options, "rab_SET_RadioButton1", "rab_SET_RadioButton2" , CTI_CTVTID_ENABLEDISABLE,
                                        "Please Select Either of the selection... ");

            }//if
            else if (nCommandTypeId == CTI_CTID_PROXYSERVERIP)
            {
                // The proxy address reads the masked box and is zero-stripped like the other
                // addresses.
                ValidateIPAddress(out strCommandValue, out bValid, out strErrorMessage,
                                    pnl_Set_Options, "mtb_SET_Textbox",
                                    "Proxy Address entered his wrong.. Please follow Example (192.168.001.001)",false);
            }//if
            else if (nCommandTypeId == CTI_CTID_PROXYSERVERPORTNUMBER)
            {
                // Same rules as the server port: greater-than-zero check, then modulo 10000 on
                // success.
                ValidateNumber(out strCommandValue, out bValid, out strErrorMessage,
                                pnl_Set_Options, "mtb_SET_Textbox",
                                "Proxy Server Port Number entered his wrong.. Please follow Numerical Value (0000 - 9999)",
                                1, 4, true, false);

                if (bValid)
                {
                    strCommandValue = GetModValue(strCommandValue, 10000);
                }//if
            }//if
            else if (nCommandTypeId == CTI_CTID_USERIDWIDTH)
            {
                // First comes the radio choice: "0" for the 5-digit button and "1" for the
                // 9-or-more button. That code then picks how the number box is checked and what
                // value is returned.
                ValidateRadioSelection(out strCommandValue, out bValid, out strErrorMessage,
                                        pnl_Set_Options, "rab_SET_RadioButton1", "rab_SET_RadioButton2" , CTI_CTVTID_5OR9DIGIT,
                                        "Please Select Either of the selection... ");
                // long.Parse reads the selection code back. If neither radio button is checked the
                // code is an empty string, and long.Parse throws FormatException.
                if (long.Parse(strCommandValue) == CTI_CTVID_TFT5DIGIGIT)
                {
                    // The number box is validated with the greater-than-zero check, but the value
                    // returned on success is the fixed "5", not the number typed.
                    ValidateNumber(out strCommandValue, out bValid, out strErrorMessage,
                                    pnl_Set_Options, "mtb_SET_Textbox",
                                    "User PIN Number entered his wrong.. Please follow Numerical Value 05",
                                    1, 2, true, false);
                    
                    if (bValid)
                    {
                        strCommandValue = "5";
                        strErrorMessage = "";
                    }
                    // Returns early. On failure the value is whatever ValidateNumber left, which
                    // may be the typed text alongside bValid false.
                    return strCommandValue;
                }
                else if (long.Parse(strCommandValue) == CTI_CTVID_TFT9DIGIGIT)
                {
                    // For the 9-or-more choice, TFT machines send the typed width itself, while
                    // other machines send a fixed value.
                    if( bIsTFTMachine )
                    {
                        ValidateNumber(out strCommandValue, out bValid, out strErrorMessage,
                                    pnl_Set_Options, "mtb_SET_Textbox",
                                    "User PIN Number entered his wrong.. Please follow Numerical Value (09 to 14)",
                                    1, 2, true, false);
                        // Accepts only widths 9 through 14. For example "12" is returned as "12"
                        // and "09" as "09", since no modulo step follows, while "08" or "15" is
                        // rejected.
                        if (bValid && (long.Parse(strCommandValue) >= 9 && long.Parse(strCommandValue) <= 14))
                        {
                            strErrorMessage = "";
                        }
                        else
                        {
                            // Rejections from either check end with an emptied value and the 09 to
                            // 14 message.
                            bValid = false;
                            strCommandValue = "";
                            strErrorMessage = "User PIN Number entered his wrong.. Please follow Numerical Value (09 to 14)";

                        }//End
                    }//if
                    else if (!bIsTFTMachine)
                    {
                        // Non-TFT machines check the box only as a positive number and then send
                        // the fixed "9", so the 9 to 14 range does not apply here.
                        ValidateNumber(out strCommandValue, out bValid, out strErrorMessage,
                                    pnl_Set_Options, "mtb_SET_Textbox",
                                    "User PIN Number entered his wrong.. Please follow Numerical Value (09 to 14)",
                                    1, 2, true, false);
                        if (bValid)
                        {
                            strCommandValue = "9";
                            strErrorMessage = "";
                        }

                    }//End
        
                }//if
            }//if
            else if (nCommandTypeId == CTI_CTID_USERIDEXTENDFORMAT)
            {
                // The extended PIN format uses the PIN width selector, so the first button gives
                // "0" and the second gives "1"; no number box is read.
                ValidateRadioSelection(out strCommandValue, out bValid, out strErrorMessage,
                                        pnl_Set_Options, "rab_SET_RadioButton1", "rab_SET_RadioButton2" , CTI_CTVTID_5OR9DIGIT,
                                        "Please Select Either of the selection... ");
            }//if


            // Every branch except the 5-digit User PIN one returns through here.
            return strCommandValue;
        
        }//End

    }//End CommandTypeInfo
}//End Namespace Device
