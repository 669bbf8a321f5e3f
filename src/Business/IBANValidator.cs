using System.Text.RegularExpressions;

namespace ClientValidationTool.Business
{
    /// <summary>
    /// Checks an IBAN against its country's length, prefix and pattern, the bank of a BIC and its
    /// check digits.
    /// </summary>
    public static class IBANValidator
    {
        public enum IBAN_VALIDATION_ERROR_CODE
        {
            NONE,
            INVALID_LENGTH,
            INVALID_COUNTRY_CODE,
            INVALID_PATTERN,
            INVALID_BANK_CODE,
            INVALID_CHECK_DIGITS
        }

        /// <summary>
        /// Fails at the first check that does not hold, setting its code and a short message.
        /// The part after the country code and the two check digits must match pattern in full,
        /// and its first four characters must be the first four of bic. The check digits follow
        /// ISO 7064 MOD 97-10.
        /// </summary>
        public static bool Validate(string iban, string bic, string pattern, string countryCode, int length, out IBAN_VALIDATION_ERROR_CODE errorCode, out string errorMessage)
        {
            errorCode = IBAN_VALIDATION_ERROR_CODE.NONE;
            errorMessage = "";
            if (iban.Length != length)
            {
                errorCode = IBAN_VALIDATION_ERROR_CODE.INVALID_LENGTH;
                errorMessage = "The IBAN must have " + length + " characters";
                return false;
            }
            if (!iban.StartsWith(countryCode))
            {
                errorCode = IBAN_VALIDATION_ERROR_CODE.INVALID_COUNTRY_CODE;
                errorMessage = "The IBAN must start with " + countryCode;
                return false;
            }
            string bban = iban.Substring(countryCode.Length + 2);
            if (!Regex.IsMatch(bban, "^(?:" + pattern + ")$"))
            {
                errorCode = IBAN_VALIDATION_ERROR_CODE.INVALID_PATTERN;
                errorMessage = "The IBAN does not match its country's pattern";
                return false;
            }
            if (bic == null || bic.Length < 4 || !bban.StartsWith(bic.Substring(0, 4)))
            {
                errorCode = IBAN_VALIDATION_ERROR_CODE.INVALID_BANK_CODE;
                errorMessage = "The IBAN does not belong to the bank of the BIC";
                return false;
            }
            if (Mod97(bban + iban.Substring(0, countryCode.Length + 2)) != 1)
            {
                errorCode = IBAN_VALIDATION_ERROR_CODE.INVALID_CHECK_DIGITS;
                errorMessage = "The IBAN check digits are wrong";
                return false;
            }
            return true;
        }

        /// <summary>
        /// The remainder by 97 of the number the text stands for, letters taken as A=10 ... Z=35;
        /// -1 when it holds any other character.
        /// </summary>
        static int Mod97(string text)
        {
            int remainder = 0;
            foreach (char c in text)
            {
                if (c >= '0' && c <= '9')
                    remainder = (remainder * 10 + (c - '0')) % 97;
                else if (c >= 'A' && c <= 'Z')
                    remainder = (remainder * 100 + (c - 'A' + 10)) % 97;
                else
                    return -1;
            }
            return remainder;
        }
    }
}
