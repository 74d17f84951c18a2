/*
 * Static input checks for the account screens: phone-number classification by length and prefix,
 * regex character-set tests, a full-width test and a half-width to full-width conversion. Each
 * check returns false or a fixed value on null rather than throwing.
 */
using System.Text;
using System.Text.RegularExpressions;

namespace _050Plus
{
    /// <summary>
    /// Input rules of the account screens.
    /// </summary>
    public static class ValidateInput
    {
        public enum PhoneNumberType
        {
            PN_NONE,
            PN_INVALID,
            PN_0AJ,
            PN_050,
            PN_MOBILE,
        }

        /// <summary>
        /// Same value as (char)Keys.Back, which is 8.
        /// </summary>
        public const char KEY_PRESS_BACKSPACE_KEY = '\b';

        public const string TEL_NUMBER_PREFIX = "050";
        public const int TEL_NUMBER_FIXED_LENGTH = 11;

        // 1 to 3 are mobile numbers, 4 to 12 fixed-line numbers.
        public const string CONTACT_TEL_NUMBER_PREFIX_1 = "090";
        public const string CONTACT_TEL_NUMBER_PREFIX_2 = "080";
        public const string CONTACT_TEL_NUMBER_PREFIX_3 = "070";
        /// <summary>
        /// The ten-digit check below tests only the leading '0', not these prefixes.
        /// </summary>
        public const string CONTACT_TEL_NUMBER_PREFIX_4 = "01";
        public const string CONTACT_TEL_NUMBER_PREFIX_5 = "02";
        public const string CONTACT_TEL_NUMBER_PREFIX_6 = "03";
        public const string CONTACT_TEL_NUMBER_PREFIX_7 = "04";
        public const string CONTACT_TEL_NUMBER_PREFIX_8 = "05";
        public const string CONTACT_TEL_NUMBER_PREFIX_9 = "06";
        public const string CONTACT_TEL_NUMBER_PREFIX_10 = "07";
        public const string CONTACT_TEL_NUMBER_PREFIX_11 = "08";
        public const string CONTACT_TEL_NUMBER_PREFIX_12 = "09";
        public const int CONTACT_TEL_NUMBER_FIXED_LENGTH_1 = 11;
        public const int CONTACT_TEL_NUMBER_FIXED_LENGTH_2 = 10;

        public const int PASSWORD_MIN_LENGTH = 8;
        public const int PASSWORD_MAX_LENGTH = 16;
        public const int CREDIT_CARD_NUMBER_MIN_LENGTH = 14;
        public const int CREDIT_CARD_NUMBER_MAX_LENGTH = 16;
        public const int SECURITY_CODE_MIN_LENGTH = 3;
        public const int SECURITY_CODE_MAX_LENGTH = 4;
        public const int POSTAL_CODE_FIXED_LENGTH = 7;
        public const int LOT_NUMBER_MAX_LENGTH = 50;
        public const int BUILDING_MAX_LENGTH = 50;
        public const int CONTACT_MAIL_ADDRESS_MAX_LENGTH = 80;
        public const int CANCEL_CONTRACT_FREE_COMMENT_MAX_LENGTH = 200;

        /// <summary>
        /// The order decides the type: an 11-digit "050..." is PN_050 before the mobile test,
        /// "09012345678" is PN_MOBILE, a 10-digit "0312345678" is PN_0AJ, and an 11-digit "03..."
        /// falls through to PN_INVALID.
        /// </summary>
        public static PhoneNumberType GetPhoneNumberType(string number)
        {
            if (string.IsNullOrEmpty(number)) return PhoneNumberType.PN_NONE;
            // Any non-digit, e.g. a hyphen, gives PN_INVALID before any length test.
            if (!IsHalfWidthNumber(number)) return PhoneNumberType.PN_INVALID;
            if (number.Length == TEL_NUMBER_FIXED_LENGTH && number.StartsWith(TEL_NUMBER_PREFIX)) return PhoneNumberType.PN_050;
            if (number.Length == CONTACT_TEL_NUMBER_FIXED_LENGTH_1 && (number.StartsWith(CONTACT_TEL_NUMBER_PREFIX_1)
                || number.StartsWith(CONTACT_TEL_NUMBER_PREFIX_2) || number.StartsWith(CONTACT_TEL_NUMBER_PREFIX_3)))
            {
                return PhoneNumberType.PN_MOBILE;
            }
            if (number.Length == CONTACT_TEL_NUMBER_FIXED_LENGTH_2 && number[0] == '0') return PhoneNumberType.PN_0AJ;
            return PhoneNumberType.PN_INVALID;
        }

        public static bool IsHalfWidthNumber(string text)
        {
            // Only ASCII 0-9 match; full-width digits fail here.
            return text != null && Regex.IsMatch(text, "^[0-9]+$");
        }

        public static bool IsHalfWidthNumberLetterPassword(string text)
        {
            return text != null && Regex.IsMatch(text, "^[0-9A-Za-z]+$");
        }

        public static bool IsValidMailCharacter(string text)
        {
            // Checks only the character set, not the address structure, so "@@" passes.
            return text != null && Regex.IsMatch(text, "^[0-9A-Za-z.!#$%&'*+/=?^_`{|}~@-]+$");
        }

        /// <summary>
        /// True when no character is a half-width one (ASCII or half-width katakana).
        /// </summary>
        public static bool IsZenkakuString(string text)
        {
            if (text == null) return false;
            foreach (char c in text)
            {
                // Everything up to '~' counts as half-width, including control characters, and so
                // does the half-width katakana block; an empty string gives true.
                if (c <= '\u007e' || (c >= '\uff61' && c <= '\uff9f')) return false;
            }
            return true;
        }

        /// <summary>
        /// Turns half-width ASCII characters into their full-width forms.
        /// </summary>
        public static string ToFullWidthString(string text)
        {
            if (text == null) return null;
            StringBuilder sb = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                // Space becomes the ideographic space, and '!' to '~' shift by a fixed offset,
                // e.g. '!' 0x21 to 0xFF01 and 'A' 0x41 to 0xFF21; control characters and non-ASCII
                // pass unchanged.
                if (c == ' ') sb.Append('\u3000');
                else if (c > ' ' && c <= '\u007e') sb.Append((char)(c - 0x21 + 0xff01));
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
