using System;

namespace Device
{
    class Validation
    {
        public static bool CheckValidIPAddress(string strIPAddress)
        {
            string[] strNumArr = strIPAddress.Split('.');
            if (strNumArr == null || strNumArr.Length != 4)
            {
                return false;
            }

            byte outByte = 0;

            // Each of the four parts must parse as a byte, so each is limited to 0 to 255.
            foreach (string strArr in strNumArr)
            {
                //validate whether all 4 parts can convert to byte
                if (!byte.TryParse(strArr, out outByte))
                {
                    return false;
                }
            }

            return true;
        }

        public static bool CheckValidURL(string strURL)
        {
            // The anchored pattern needs at least one dot in the host part, so two or more parts.
            return System.Text.RegularExpressions.Regex.IsMatch(strURL, @"^([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?$");
        }

        public static bool CheckValidNumber(string strNumber, int nMinNumber, int nMaxNumber)
        {
            bool bRes = false;
            try
            {
                // This branch is reached only when the text parses as a long, so a parse failure
                // leaves bRes false.
                if (long.Parse(strNumber) > 0 || long.Parse(strNumber) <= 0)
                {
                    bRes = true;
                }
            }
            catch(Exception ex)
            {

            }

            if (bRes == true)
            {
                // The whole text must be nMinNumber to nMaxNumber digits, with an optional minus
                // sign for negative values such as a timezone of -330.
                string strExpress = "^-?\\d{" + nMinNumber + "," + nMaxNumber + "}$";
                bRes = System.Text.RegularExpressions.Regex.IsMatch(strNumber, strExpress);

            }

            return bRes;
        }

        public static bool CheckValidNumberGreaterThanZero(string strNumber)
        {
            bool bRes = false;
            try
            {
                // Zero passes as well as positive values.
                if(long.Parse(strNumber) >= 0)
                {
                    bRes = true;
                }
            }
            catch(Exception ex)
            {

            }

            return bRes;
        }
    }
}
