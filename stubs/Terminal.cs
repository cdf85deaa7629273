// Stand-in for the network time-attendance terminal, which can't be had here: it keeps the
// terminal's settings in memory, key to raw value, starting empty, and does only what the main
// window calls of a terminal: read one setting and write one setting.
using System.Collections.Generic;

namespace Device
{
    class Terminal
    {
        private Dictionary<string, string> dicSettings = new Dictionary<string, string>();

        /// <summary>
        /// Reads the raw value kept under the key. Returns false where the terminal holds none.
        /// </summary>
        public bool GetSetting(string strKey, out string strValue)
        {
            return dicSettings.TryGetValue(strKey, out strValue);

        }//End

        public void SetSetting(string strKey, string strValue)
        {
            dicSettings[strKey] = strValue;

        }//End
    }//End Terminal
}//End Namespace Device
