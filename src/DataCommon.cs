/*
 * Wraps a native contact-book, call-history, one-touch dial, phone-number and billing library
 * behind one shared DataCommon object. Managed strings go in as NUL-terminated UTF-8 byte arrays,
 * and returned C string pointers come back as strings through getUnicode. Native records travel as
 * IntPtr handles: a ...Create call fills the handle, Get or Retrieve calls load data into it, and
 * the code hands it to the matching ...Delete when done. List views such as recents and one-touch
 * entries are bracketed by Setup and Clear calls. initialize runs the native setup, opens the data
 * file and prepares groups, and cleanup unwinds those steps in reverse.
 */
using System.Runtime.InteropServices;

using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace _050Plus
{
    /// <summary>
    /// Each native entry point is a private extern, and most also have a public instance wrapper.
    /// Callers normally reach the class through getInstance, which hands out the one object built
    /// by the static initializer. The class also holds the code enumerations and constants shared
    /// with the native side, and datfile is its only per-object state.
    /// </summary>
    public class DataCommon
    {

        /// <summary>
        /// Result codes returned by most native calls. Success is 0 and carries six names, while
        /// each failure has its own negative value. When a log line calls result.ToString() on a
        /// failure it therefore prints one member name, and a code not listed here prints as its
        /// plain number, such as "-9".
        /// </summary>
        public enum DC_RESULT
        {
            DC_RESULT_SUCCESSFUL = 0,
            DC_OK = DC_RESULT_SUCCESSFUL,
            DC_RESULT_OK = DC_RESULT_SUCCESSFUL,
            DC_RESULT_SUCCESS = DC_RESULT_SUCCESSFUL,
            DC_SUCCESS = DC_RESULT_SUCCESSFUL,
            CONTACTMANAGER_ERROR_NONE = DC_RESULT_SUCCESSFUL,
            DC_RESULT_PROGRAM_ERROR = -1,
            DC_RESULT_SYSTEM_ERROR = -2,
            DC_RESULT_INVALID_PARAM = -3,
            DC_RESULT_INVALID_STATE = -4,
            DC_RESULT_UNSUPPORTED = -5,
            DC_RESULT_INSUFFICIENT_MEMORY = -6,
            DC_RESULT_INSUFFICIENT_BUFFER = -7,
            DC_RESULT_NOT_FOUND = -8,
            DC_RESULT_DATABASE_ERROR = -100,
            DC_RESULT_FILE_NOT_FOUND = -21,
            DC_RESULT_FILE_WRITE_ERROR = -22,
            DC_RESULT_FILE_READ_ERROR = -23,
            DC_RESULT_FATAL_ERROR = -65535,
        };

        /// <summary>
        /// Plan codes grouped in blocks of a thousand. The 1000s block holds one value under two
        /// names. The 2000, 3000 and 4000 blocks each start with a base value followed by its
        /// plans, and 5000 and 5001 cover everything else. getCarrierString and getMobilePlanString
        /// pick a block by comparing against the 3000, 4000 and 5000 base values, so the 1000s and
        /// 2000s blocks fall into the same first branch.
        /// </summary>
        public enum DC_CARRIER_PLAN
        {
            DC_CARRIER_PLAN_TORVETIA_050PLUS = 1001,
            DC_CARRIER_PLAN_NTTCOM_050PLUS = DC_CARRIER_PLAN_TORVETIA_050PLUS,

            DC_CARRIER_DOCOMO = 2000,
            DC_CARRIER_PLAN_DOCOMO_SVALUE = 2001,
            DC_CARRIER_PLAN_DOCOMO_SSVALUE = 2002,
            DC_CARRIER_PLAN_DOCOMO_MVALUE = 2003,
            DC_CARRIER_PLAN_DOCOMO_LVALUE = 2004,
            DC_CARRIER_PLAN_DOCOMO_LLVALUE = 2005,
            DC_CARRIER_PLAN_DOCOMO_XI = 2006,

            DC_CARRIER_AU = 3000,
            DC_CARRIER_PLAN_AU_SS = 3001,
            DC_CARRIER_PLAN_AU_S = 3002,
            DC_CARRIER_PLAN_AU_ZSIMPLE = 3003,
            DC_CARRIER_PLAN_AU_MSIMPLE = 3004,
            DC_CARRIER_PLAN_AU_LSIMPLE = 3005,
            DC_CARRIER_PLAN_AU_LLSIMPLE = 3006,

            DC_CARRIER_SOFTBANK = 4000,
            DC_CARRIER_PLAN_SB_WHITE = 4001,
            DC_CARRIER_PLAN_SB_WWHITE = 4002,

            DC_CARRIER_OTHER = 5000,
            DC_CARRIER_PLAN_OTHER = 5001,
        };

        /// <summary>
        /// Selects which stored form DCContactPhoneGetNumber returns for a phone handle;
        /// findNumberFromContact compares against the CALL form.
        /// </summary>
        public enum DC_CONTACT_PHONE_NUMBER_TYPE
        {
            DC_CONTACT_PHONE_NUMBER_TYPE_ORIGINAL = 0,
            DC_CONTACT_PHONE_NUMBER_TYPE_NORMALIZED = 1,
            DC_CONTACT_PHONE_NUMBER_TYPE_CALL = 2,
        };

        /// <summary>
        /// Group kinds as reported by ContactGroupGetType, with ALL as 0.
        /// </summary>
        public enum DC_CONTACT_GROUP_TYPE
        {
            DC_CONTACT_GROUP_TYPE_ALL = 0,
            DC_CONTACT_GROUP_TYPE_STANDALONE = 1,
            DC_CONTACT_GROUP_TYPE_FREE = 2,
            DC_CONTACT_GROUP_TYPE_CUSTOM = 3,
        };

        /// <summary>
        /// Keys passed to the contact-book index lookups and returned by ContactGetIndexRange. A
        /// single letter is its character code, so DC_CONTACT_RANGE_A is 65 and Z is 90, and NONE
        /// (-1) sits outside every key. The lettered groups below add 0x100 to their first letter:
        /// DC_CONTACT_RANGE_AC is 0x100 + 65 = 321 (0x141) and DC_CONTACT_RANGE_TY is 0x100 + 84 =
        /// 340. This keeps them clear of the single letters while their low byte still holds the
        /// first letter.
        /// </summary>
        public enum DC_CONTACT_RANGE
        {
            DC_CONTACT_RANGE_NONE = -1,
            DC_CONTACT_RANGE_A = (int)'A',
            DC_CONTACT_RANGE_B = (int)'B',
            DC_CONTACT_RANGE_C = (int)'C',
            DC_CONTACT_RANGE_D = (int)'D',
            DC_CONTACT_RANGE_E = (int)'E',
            DC_CONTACT_RANGE_F = (int)'F',
            DC_CONTACT_RANGE_G = (int)'G',
            DC_CONTACT_RANGE_H = (int)'H',
            DC_CONTACT_RANGE_I = (int)'I',
            DC_CONTACT_RANGE_J = (int)'J',
            DC_CONTACT_RANGE_K = (int)'K',
            DC_CONTACT_RANGE_L = (int)'L',
            DC_CONTACT_RANGE_M = (int)'M',
            DC_CONTACT_RANGE_N = (int)'N',
            DC_CONTACT_RANGE_O = (int)'O',
            DC_CONTACT_RANGE_P = (int)'P',
            DC_CONTACT_RANGE_Q = (int)'Q',
            DC_CONTACT_RANGE_R = (int)'R',
            DC_CONTACT_RANGE_S = (int)'S',
            DC_CONTACT_RANGE_T = (int)'T',
            DC_CONTACT_RANGE_U = (int)'U',
            DC_CONTACT_RANGE_V = (int)'V',
            DC_CONTACT_RANGE_W = (int)'W',
            DC_CONTACT_RANGE_X = (int)'X',
            DC_CONTACT_RANGE_Y = (int)'Y',
            DC_CONTACT_RANGE_Z = (int)'Z',
            DC_CONTACT_RANGE_AC = 0x100 + (int)'A',
            DC_CONTACT_RANGE_DF = 0x100 + (int)'D',
            DC_CONTACT_RANGE_GI = 0x100 + (int)'G',
            DC_CONTACT_RANGE_JL = 0x100 + (int)'J',
            DC_CONTACT_RANGE_MO = 0x100 + (int)'M',
            DC_CONTACT_RANGE_PS = 0x100 + (int)'P',
            DC_CONTACT_RANGE_TY = 0x100 + (int)'T',

            /// <summary>
            /// The broad classes use their own high bytes. ALPHABET is exactly 0x100 (256), below
            /// every lettered group. The kana rows run from 0x201 to 0x20A (513 to 522), and NUMBER
            /// and ETC take 0x300 and 0x400.
            /// </summary>
            DC_CONTACT_RANGE_ALPHABET = 0x100,
            DC_CONTACT_RANGE_KANA_A = 0x201,
            DC_CONTACT_RANGE_KANA_KA = 0x202,
            DC_CONTACT_RANGE_KANA_SA = 0x203,
            DC_CONTACT_RANGE_KANA_TA = 0x204,
            DC_CONTACT_RANGE_KANA_NA = 0x205,
            DC_CONTACT_RANGE_KANA_HA = 0x206,
            DC_CONTACT_RANGE_KANA_MA = 0x207,
            DC_CONTACT_RANGE_KANA_YA = 0x208,
            DC_CONTACT_RANGE_KANA_RA = 0x209,
            DC_CONTACT_RANGE_KANA_WA = 0x20A,
            DC_CONTACT_RANGE_NUMBER = 0x300,
            DC_CONTACT_RANGE_ETC = 0x400,
        };

        /// <summary>
        /// Language codes for DCSetLang and DCGetLang: JP and JA share 0, and ENG and EN share 1.
        /// </summary>
        public enum DC_LANG
        {
            DC_LANG_JP = 0,
            DC_LANG_ENG = 1,
            DC_LANG_JA = DC_LANG_JP,
            DC_LANG_EN = DC_LANG_ENG,
        };

        /// <summary>
        /// Charge plan codes as the server sends them in chargPlan.
        /// </summary>
        public enum DC_CHARGE_PLAN
        {
            DC_CHARGE_PLAN_TOLL = 0,
            DC_CHARGE_PLAN_FREE = 1,
        };

        /// <summary>
        /// Callback flag of a received call: 0 = not called back.
        /// </summary>
        public static class DC_CALL_CALLBACK_FLAG
        {
            public const int ADD = 1;
        }

        /// <summary>
        /// Call direction passed to DCRecentsSetup and stored on each call record; setRecents
        /// rewrites the stored number only for RECV (1).
        /// </summary>
        public enum DC_RECENTS_DIR
        {
            DC_RECENTS_DIR_SEND = 0,
            DC_RECENTS_DIR_RECV = 1,
            DC_RECENTS_DIR_SENDRECV = 2,
        };

        /// <summary>
        /// No explicit values are given, so the members take 0 through 5 in order: TOLD is 0 and
        /// NOTFOUND is 5. Inserting a member anywhere but the end would shift the numbers exchanged
        /// with the native side.
        /// </summary>
        public enum DC_RECENTS_TYPE
        {
            DC_RECENTS_TYPE_TOLD,
            DC_RECENTS_TYPE_BUSY,
            DC_RECENTS_TYPE_CANCEL,
            DC_RECENTS_TYPE_REJECT,
            DC_RECENTS_TYPE_ABSENT,
            DC_RECENTS_TYPE_NOTFOUND,
        };

        /// <summary>
        /// Every import uses the cdecl convention and no CharSet, so parameters typed string or
        /// StringBuilder are marshalled as ANSI text in the system code page. byte[] parameters go
        /// across as a pointer to the array's first byte, and the public wrappers fill those with
        /// UTF-8 text ending in an appended NUL byte.
        /// </summary>
        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCSetLang(DC_LANG lang);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_LANG DCGetLang();

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCInitialize();

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCCleanup();

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCTimeInitialize(byte[] accessDTime);

        /// <summary>
        /// TimeGet treats this value as seconds since the Unix epoch.
        /// </summary>
        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern long DCTimeGet();

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCDatabaseSetFilePath(byte[] filePath);

        /// <summary>
        /// Unlike the file path, the passphrase goes across as a string, so it is marshalled as
        /// ANSI text rather than UTF-8 bytes.
        /// </summary>
        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCDatabaseSetPassphrase(string passphrase);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCDatabaseOpen();

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCDatabaseClose();

        /// <summary>
        /// initialize calls this only when opening a data file that existed at startup fails, and
        /// then tries one more open.
        /// </summary>
        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCDatabaseMigrate();

        /// <summary>
        /// Copies the value for key into the caller's StringBuilder. bufSize is the buffer size the
        /// caller passes; getInitialized takes it from the builder's Capacity.
        /// </summary>
        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCConfigGetValue(string key,
            StringBuilder value, int bufSize);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCConfigSetValue(string key, string value);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCConfigDeleteValue(string key);

        /// <summary>
        /// initialize calls the group setup as its last step, and cleanup calls the group clear as
        /// its first.
        /// </summary>
        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactBookSetupGroup();

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactBookClearGroup();

        /// <summary>
        /// Count and index lookups return a plain int instead of a DC_RESULT.
        /// </summary>
        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCContactBookGetGroupCount();

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactBookInsertGroup(System.IntPtr group);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactBookDeleteGroup(System.IntPtr group);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactBookUpdateGroup(System.IntPtr group);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactBookDeleteGroupByIndex(int index);

        /// <summary>
        /// Fills an existing group handle, made by DCContactGroupCreate, with the group at index.
        /// ContactBookDeleteAllGroup reuses one such handle for every index it reads.
        /// </summary>
        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactBookGetGroup(int index, System.IntPtr group);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCContactBookFindGroup(int id);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCContactBookGetContactCountInGroup(System.IntPtr group);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactBookRetrieveGroup(int id, System.IntPtr group);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactBookSetupContact(System.IntPtr group);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactBookClearContact();

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCContactBookGetContactCount();

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactBookInsertContact(System.IntPtr contact);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactBookDeleteContact(System.IntPtr contact);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactBookUpdateContact(System.IntPtr contact);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactBookGetContact(int index, System.IntPtr contact);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCContactBookFindContact(int id);

        /// <summary>
        /// The Find...By lookups take a NUL-terminated UTF-8 key and fill the caller's contact
        /// handle. findNumber relies on the returned code alone to decide whether to try the next
        /// number form.
        /// </summary>
        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactBookFindContactByPhoneNumber(byte[] phoneNumber, System.IntPtr contact);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactBookFindContactByEmailAddress(byte[] emailAddress, System.IntPtr contact);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactBookFindContactByPhoneNumberAndName(byte[] phoneNumber, byte[] givenName, byte[] familyName, System.IntPtr contact);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCContactBookFindIndex(DC_CONTACT_RANGE range);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCContactBookGetIndexHead(DC_CONTACT_RANGE range);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCContactBookGetIndexTail(DC_CONTACT_RANGE range);

        /// <summary>
        /// Writes both ends of a range into the ref ints in one call, where GetIndexHead and
        /// GetIndexTail return them one at a time.
        /// </summary>
        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactBookGetIndexRange(DC_CONTACT_RANGE range, ref int headIndex, ref int tailIndex);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCContactBookGetContactCheck(int index);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactBookSetContactCheck(int index, int Checked);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactBookSetContactCheckByGroup(System.IntPtr group, int exclude);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactBookSetContactCheckStandAlone(int exclude);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactBookSetContactCheckByString(byte[] filter);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactBookSetContactCheckAll(int Checked);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactBookRetrieveContact(int id, System.IntPtr contact);

        /// <summary>
        /// Picture data comes back as a pointer plus a separate byte count; ContactGetPicture reads
        /// the count only when the pointer is non-null.
        /// </summary>
        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCContactGetPictureBytes(System.IntPtr contact);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr DCContactGetPicture(System.IntPtr contact);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactSetPicture(System.IntPtr contact, byte[] picture, int bytes);

        /// <summary>
        /// Each ...Create import takes the handle by ref and writes the new handle into it. Callers
        /// start from IntPtr.Zero and later pass the same value to the matching ...Delete.
        /// </summary>
        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactGroupCreate(ref System.IntPtr group);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactGroupDelete(System.IntPtr group);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCContactGroupGetId(System.IntPtr group);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_CONTACT_GROUP_TYPE DCContactGroupGetType(System.IntPtr group);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactGroupSetLabel(System.IntPtr group, byte[] label);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr DCContactGroupGetLabel(System.IntPtr group);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactGroupSetColor(System.IntPtr group, int color);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCContactGroupGetColor(System.IntPtr group);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactCreate(ref System.IntPtr contact);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactDelete(System.IntPtr contact);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactClear(System.IntPtr contact);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCContactGetId(System.IntPtr contact);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactJoinGroup(System.IntPtr contact, System.IntPtr group);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactLeaveGroup(System.IntPtr contact, System.IntPtr group);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCContactIsInGroup(System.IntPtr contact, System.IntPtr group);

        /// <summary>
        /// Text getters return a pointer that the wrappers only read, through getUnicode, and do
        /// not free.
        /// </summary>
        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr DCContactGetGivenName(System.IntPtr contact);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactSetGivenName(System.IntPtr contact, byte[] name);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr DCContactGetGivenNameKana(System.IntPtr contact);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactSetGivenNameKana(System.IntPtr contact, byte[] kana);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr DCContactGetFamilyName(System.IntPtr contact);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactSetFamilyName(System.IntPtr contact, byte[] name);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr DCContactGetFamilyNameKana(System.IntPtr contact);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactSetFamilyNameKana(System.IntPtr contact, byte[] kana);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCContactGetPhoneCount(System.IntPtr contact);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactAddPhone(System.IntPtr contact, System.IntPtr phone);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactGetPhone(System.IntPtr contact, int index, System.IntPtr phone);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactSetPhone(System.IntPtr contact, int index, System.IntPtr phone);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactRemovePhone(System.IntPtr contact, int index);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCContactHasFreePhone(System.IntPtr contact);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCContactGetEmailCount(System.IntPtr contact);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactAddEmail(System.IntPtr contact, System.IntPtr phone);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactGetEmail(System.IntPtr contact, int index, System.IntPtr phone);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactSetEmail(System.IntPtr contact, int index, System.IntPtr phone);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactRemoveEmail(System.IntPtr contact, int index);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr DCContactGetWebUrl(System.IntPtr contact);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactSetWebUrl(System.IntPtr contact, byte[] webUrl);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr DCContactGetOrganization(System.IntPtr contact);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactSetOrganization(System.IntPtr contact, byte[] organization);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactGetAddress(System.IntPtr contact, System.IntPtr address);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactSetAddress(System.IntPtr contact, System.IntPtr address);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr DCContactGetBirthDay(System.IntPtr contact);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactSetBirthDay(System.IntPtr contact, byte[] birthDay);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr DCContactGetMemo(System.IntPtr contact);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactSetMemo(System.IntPtr contact, byte[] memo);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_CONTACT_RANGE DCContactGetIndexRange(System.IntPtr contact);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactPhoneCreate(ref System.IntPtr contactPhone);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactPhoneDelete(System.IntPtr contactPhone);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCContactPhoneGetId(System.IntPtr contactPhone);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr DCContactPhoneGetLabel(System.IntPtr contactPhone);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactPhoneSetLabel(System.IntPtr contactPhone, byte[] label);

        /// <summary>
        /// The type argument chooses the ORIGINAL, NORMALIZED or CALL form of the same stored
        /// number, while DCContactPhoneSetNumber takes only the original form.
        /// </summary>
        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr DCContactPhoneGetNumber(System.IntPtr contactPhone, DC_CONTACT_PHONE_NUMBER_TYPE type);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactPhoneSetNumber(System.IntPtr contactPhone, byte[] originalNumber);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactEmailCreate(ref System.IntPtr contactEmail);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactEmailDelete(System.IntPtr contactEmail);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr DCContactEmailGetLabel(System.IntPtr contactEmail);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactEmailSetLabel(System.IntPtr contactEmail, byte[] label);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr DCContactEmailGetAddress(System.IntPtr contactEmail);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactEmailSetAddress(System.IntPtr contactEmail, byte[] address);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactAddressCreate(ref System.IntPtr contactAddress);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactAddressDelete(System.IntPtr contactAddress);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr DCContactAddressGetLabel(System.IntPtr contactAddress);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactAddressSetLabel(System.IntPtr contactAddress, byte[] label);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr DCContactAddressGetStreet(System.IntPtr contactAddress);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactAddressSetStreet(System.IntPtr contactAddress, byte[] street);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr DCContactAddressGetCity(System.IntPtr contactAddress);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactAddressSetCity(System.IntPtr contactAddress, byte[] city);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr DCContactAddressGetRegion(System.IntPtr contactAddress);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactAddressSetRegion(System.IntPtr contactAddress, byte[] region);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr DCContactAddressGetPostalCode(System.IntPtr contactAddress);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactAddressSetPostalCode(System.IntPtr contactAddress, byte[] postalCode);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr DCContactAddressGetCountry(System.IntPtr contactAddress);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCContactAddressSetCountry(System.IntPtr contactAddress, byte[] country);

        /// <summary>
        /// One-touch list calls: setOneTouch calls DCOneTouchSetup before counting, reading or
        /// adding entries, and ends every run with DCOneTouchClear.
        /// </summary>
        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCOneTouchSetup();

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCOneTouchClear();

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCOneTouchGetEntryCount();

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCOneTouchFindEntry(int id);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCOneTouchAddEntry(System.IntPtr oneTouchEntry);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCOneTouchGetEntry(int index, System.IntPtr oneTouchEntry);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCOneTouchUpdateEntry(System.IntPtr oneTouchEntry);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCOneTouchDeleteEntry(System.IntPtr oneTouchEntry);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCOneTouchDeleteEntryByIndex(int index);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCOneTouchDeleteAllEntries();

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCOneTouchMoveEntry(int fromIndex, int toIndex);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCOneTouchRetrieveEntry(int id, System.IntPtr oneTouchEntry);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCOneTouchEntryCreate(ref System.IntPtr oneTouchEntry);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCOneTouchEntryDelete(System.IntPtr oneTouchEntry);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCOneTouchEntryGetId(System.IntPtr oneTouchEntry);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr DCOneTouchEntryGetPhoneNumber(System.IntPtr oneTouchEntry);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCOneTouchEntrySetPhoneNumber(System.IntPtr oneTouchEntry, byte[] phoneNumber);

        /// <summary>
        /// Fills both a contact and a phone handle from one entry; setOneTouch compares their ids
        /// to detect a duplicate entry.
        /// </summary>
        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCOneTouchEntryGetContact(System.IntPtr oneTouchEntry, System.IntPtr contact, System.IntPtr phone);

       [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCOneTouchEntrySetContact(System.IntPtr oneTouchEntry, System.IntPtr contact, System.IntPtr phone);

        /// <summary>
        /// Recents are bracketed per direction: DCRecentsSetup takes the direction, and setRecents
        /// calls DCRecentsClear on each exit path.
        /// </summary>
        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCRecentsSetup(DC_RECENTS_DIR dir);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCRecentsClear();

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCRecentsGetCallCount();

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCRecentsFindCall(int id);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCRecentsAddCall(System.IntPtr recentCall);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCRecentsGetCall(int index, System.IntPtr recentCall);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCRecentsUpdateCall(System.IntPtr recentCall);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCRecentsDeleteCall(System.IntPtr recentCall);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCRecentsDeleteCallByIndex(int index);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCRecentsDeleteAllCalls();

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCRecentsRetrieveCall(int id, System.IntPtr recentCall);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCRecentCallCreate(ref System.IntPtr recentCall);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCRecentCallDelete(System.IntPtr recentCall);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCRecentCallGetId(System.IntPtr recentCall);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr DCRecentCallGetDateTime(System.IntPtr recentCall);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCRecentCallSetDateTime(System.IntPtr recentCall, byte[] dateTime);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RECENTS_DIR DCRecentCallGetDir(System.IntPtr recentCall);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCRecentCallSetDir(System.IntPtr recentCall, DC_RECENTS_DIR dir);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RECENTS_TYPE DCRecentCallGetType(System.IntPtr recentCall);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCRecentCallSetType(System.IntPtr recentCall, DC_RECENTS_TYPE type);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCRecentCallGetDuration(System.IntPtr recentCall);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCRecentCallSetDuration(System.IntPtr recentCall, int durationInSec);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr DCRecentCallGetPhoneNumber(System.IntPtr recentCall);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCRecentCallSetPhoneNumber(System.IntPtr recentCall, byte[] phoneNumber);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCRecentCallGetCallbackFlag(System.IntPtr recentCall);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCRecentCallSetCallbackFlag(System.IntPtr recentCall, int flag);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCRecentCallGetContact(System.IntPtr recentCall, System.IntPtr contact);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCRecentCallSetContact(System.IntPtr recentCall, System.IntPtr contact);

        /// <summary>
        /// CSV import and export take the path as a plain string, so it is ANSI-marshalled, and
        /// they return int rather than DC_RESULT.
        /// </summary>
        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCCsvExport(string filePath);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCCsvImport(string filePath);

        /// <summary>
        /// beAnonymous goes in as an int flag and isAnonymous comes back through ref. userPart
        /// receives text up to bufLen, which is uint here while the other buffer lengths are int.
        /// </summary>
        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCPhoneMakeUserPart(byte[] originalNumber, int beAnonymous,
            ref int isAnonymous, StringBuilder userPart, uint bufLen);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCPhoneIsApproved(byte[] number);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCPhoneIsFree(byte[] number);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCPhoneTransformNumber(byte[] originalNumber,
            StringBuilder transformedNumber, int bufLen);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCPhoneNormalizeNumber(byte[] originalNumber,
            StringBuilder normalizeNumber, int bufLen);

        /// <summary>
        /// Writes the computed charge into amount for a number, plan and duration; its wrapper
        /// BillCheck is static and needs no instance.
        /// </summary>
        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCBillCheck(ref uint amount, byte[] normalizedNumber,
            DC_CARRIER_PLAN carrierPlan, uint durationInSec);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCBillCleanupCumulativeChecks();

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCBillAccumulateCheck(uint total, uint advantage, uint durationInSec);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCBillAccumulateCheckMonthAgo(uint total, uint advantage, uint durationInSec, uint monthAgo);

        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCBillDeleteCumulativeCheck(uint monthAgo);

        /// <summary>
        /// Reads the four totals for one month offset into the ref uints; BillGetCumulativeChecks
        /// clamps the offset first.
        /// </summary>
        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern DC_RESULT DCBillGetCumulativeChecks(uint monthAgo,
            ref uint numberOfCall, ref uint durationOfCall, ref uint advantage, ref uint total);

        /// <summary>
        /// Returns the length that getUnicode uses as the number of bytes to copy from a string
        /// pointer.
        /// </summary>
        [DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DCStringLen(System.IntPtr ptr);

        /// <summary>
        /// Group colour values passed through ContactGroupSetColor and read back by
        /// ContactGroupGetColor; INITIAL is 0.
        /// </summary>
        public const int DC_CONTACT_GROUP_COLOR_INITIAL = 0x00000000;
        public const int DC_CONTACT_GROUP_COLOR_LEMON = 0x00F2E760;
        public const int DC_CONTACT_GROUP_COLOR_YELLOW = 0x00F3D425;
        public const int DC_CONTACT_GROUP_COLOR_MANDARIN_ORANGE = 0x00FCA63B;
        public const int DC_CONTACT_GROUP_COLOR_ORANGE = 0x00FF8944;
        public const int DC_CONTACT_GROUP_COLOR_BEIGE = 0x00FEDCBD;
        public const int DC_CONTACT_GROUP_COLOR_BROWN = 0x007C5642;
        public const int DC_CONTACT_GROUP_COLOR_OCHER = 0x00B98744;
        public const int DC_CONTACT_GROUP_COLOR_DARK_BROWN = 0x0057453A;
        public const int DC_CONTACT_GROUP_COLOR_VERMILION = 0x00E05645;
        public const int DC_CONTACT_GROUP_COLOR_RED = 0x00C2383F;
        public const int DC_CONTACT_GROUP_COLOR_PEACH = 0x00D882A5;
        public const int DC_CONTACT_GROUP_COLOR_REDDISH_PURPLE = 0x00F067A6;
        public const int DC_CONTACT_GROUP_COLOR_PURPLE = 0x004A3F75;
        public const int DC_CONTACT_GROUP_COLOR_AQUA = 0x005EA5C4;
        public const int DC_CONTACT_GROUP_COLOR_YELLOW_GREEN = 0x0094A639;
        public const int DC_CONTACT_GROUP_COLOR_GREEN = 0x00008954;
        public const int DC_CONTACT_GROUP_COLOR_DARK_GREEN = 0x00235D50;
        public const int DC_CONTACT_GROUP_COLOR_BLUE = 0x00436BA1;
        public const int DC_CONTACT_GROUP_COLOR_ULTRAMARINE = 0x00005394;
        public const int DC_CONTACT_GROUP_COLOR_INDIGO = 0x00244974;
        public const int DC_CONTACT_GROUP_COLOR_GRAY = 0x00767676;
        public const int DC_CONTACT_GROUP_COLOR_RUSSET = 0x00847461;
        public const int DC_CONTACT_GROUP_COLOR_BLACK = 0x003E3E3E;
        public const int DC_CONTACT_GROUP_COLOR_WHITE = 0x00E1E2E2;

        /// <summary>
        /// These limits are static fields rather than const, so any code can change them at run
        /// time. DC_CONTACT_MAX_PHONE and DC_CONTACT_MAX_EMAIL start at 3.
        /// </summary>
        public static int DC_CONTACT_MAX_PHONE = 3;
        public static int DC_CONTACT_MAX_EMAIL = 3;
        /// <summary>
        /// The -1 id markers are const, so their value is compiled into every caller.
        /// </summary>
        public const int DC_ONETOUCHCALL_ENTRY_ID_INVALID = -1;
        public const int DC_RECENTS_CALL_ID_INVALID = -1;
        /// <summary>
        /// Upper bound for the month offset in BillGetCumulativeChecks, so a request for 9 months
        /// ago becomes 6. As a static field, the clamp uses whatever value it holds at call time.
        /// </summary>
        public static uint DC_BILL_EXPIRATION = 6;

        public static bool bDCInvalid = false;      //  Added for VoIP

        private const int UNICODE_MAX_LENGTH = 256;
        /// <summary>
        /// setRecents trims the recents list back to this many entries after each add.
        /// </summary>
        private const int RECENTS_MAX_COUNT = 50;
        /// <summary>
        /// setOneTouch adds nothing once the list holds this many entries.
        /// </summary>
        private const int ONE_TOUCH_MAX_COUNT = 30;

        /// <summary>
        /// Built by the static initializer before the class is first used, and returned by
        /// getInstance on every call. The class still has the implicit public constructor, so other
        /// objects can be made, each with its own datfile.
        /// </summary>
        private static DataCommon instance = new DataCommon();
        /// <summary>
        /// Full path of the data file, set by initialize. Until then it is empty, and File.Exists
        /// returns false for an empty path, so datFileDelete deletes nothing.
        /// </summary>
        private string datfile = "";

        public static DataCommon getInstance()
        {
            return instance;
        }

        /// <summary>
        /// Runs cleanup first so the database is closed before the file is removed, then deletes
        /// the data file if present. cleanup's outcome is not checked, so the deletion is attempted
        /// even when cleanup stops early. An IOException from File.Delete is not caught here and
        /// reaches the caller.
        /// </summary>
        public void datFileDelete()
        {
            cleanup();
            if (File.Exists(datfile))
            {
                File.Delete(datfile);
                Log.Trace("DataCommon dat File delete");
            }
        }

        /// <summary>
        /// Brings up the native layer in a fixed order: DCInitialize, data folder and path,
        /// passphrase, open with one migrate-and-retry, then group setup. Each failure is logged
        /// and its code returned at once, leaving earlier steps in place. On success the method
        /// returns the result of the last step.
        /// </summary>
        public DC_RESULT initialize()
        {
            DC_RESULT result = DC_RESULT.DC_RESULT_SUCCESSFUL;

            Log.Trace("DCInitialize>>");
            result = DCInitialize();
            if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("DCInitialize error " + result.ToString());
                return result;
            }
            Log.Trace("DCInitialize<<");

            // CreateDirectory does nothing if the folder already exists. The path is built with
            // backslash separators under the roaming application-data folder.
            Directory.CreateDirectory(Environment.GetFolderPath(
                    Environment.SpecialFolder.ApplicationData) + "\\050Plus\\dat");
            datfile = Environment.GetFolderPath(
                    Environment.SpecialFolder.ApplicationData) + "\\050Plus\\dat\\050Plus.dat";
            // A data file of 100 bytes or less counts as unusable and is removed through
            // datFileDelete before the path is handed to the native side.
            bool datexist = File.Exists(datfile);
            if ((datexist) && (new FileInfo(datfile).Length <= 100))
            {
                datFileDelete();
            }

            // The path goes over as UTF-8 bytes with a trailing NUL, so non-ASCII folder names are
            // not squeezed through the ANSI code page.
            result = DCDatabaseSetFilePath(Encoding.UTF8.GetBytes(datfile + "\0"));
            if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("DCDatabaseSetFilePath error " + result.ToString());
                return result;
            }

            result = DCDatabaseSetPassphrase("050Plus");
            if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("DCDatabaseSetPassphrase error " + result.ToString());
                return result;
            }

            // If the first open fails, a file that existed at startup gets DCDatabaseMigrate and a
            // second open. With no prior file, the open error is returned directly. Migration is
            // tried once, so a failure of the second open is final.
            result = DCDatabaseOpen();

            if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                if (datexist)
                {
                    result = DCDatabaseMigrate();
                    if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        Log.Error("DCDatabaseMigrate error " + result.ToString());
                        return result;
                    }

                    result = DCDatabaseOpen();
                    if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        Log.Error("DCDatabaseOpen after migrated error " + result.ToString());
                        return result;
                    }
                }
                else
                {
                    Log.Error("DCDatabaseOpen " + result.ToString());
                    return result;
                }
            }

            // Group setup runs last and only after a successful open; its result becomes
            // initialize's return value.
            result = DCContactBookSetupGroup();
            if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("DCContactBookSetupGroup error " + result.ToString());
                return result;
            }
            return result;
        }

        /// <summary>
        /// Unwinds initialize: clears the group list, closes the database, then runs DCCleanup. An
        /// INVALID_STATE result from either of the first two steps stops the sequence, while other
        /// failures are logged and the next step still runs. Any exception, for example from a
        /// missing native export, is logged instead of thrown.
        /// </summary>
        public void cleanup()
        {
            try
            {
                DC_RESULT result;

                result = DCContactBookClearGroup();
                if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("DCContactBookClearGroup error " + result.ToString());
                    if (result == DC_RESULT.DC_RESULT_INVALID_STATE)
                    {
                        return;
                    }
                }

                result = DCDatabaseClose();
                if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("DCDatabaseClose error " + result.ToString());
                    if (result == DC_RESULT.DC_RESULT_INVALID_STATE)
                    {
                        return;
                    }
                }

                // DCCleanup is the last step, so its failure only adds a log entry.
                result = DCCleanup();
                if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("DCCleanup error " + result.ToString());
                    return;
                }
            }
            catch (Exception ex)
            {
                Log.AplExLog("DataCommon cleanup:", ex);
            }
        }

        /// <summary>
        /// Reads the initialized flag from the native config into a 32-character buffer and returns
        /// true only when the text parses to 1. "1" gives true, "0" gives false, and a failed read
        /// gives false without any parsing.
        /// </summary>
        public bool getInitialized()
        {
            const int strMax = 32;
            StringBuilder toValue = new StringBuilder(strMax);
            DataCommon dataCommon = getInstance();

            DC_RESULT result = dataCommon.ConfigGetValue(DCSettingParameter.INITIALIZED_STATUS, toValue, toValue.Capacity);
            if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                return false;
            }

            return int.Parse(toValue.ToString()) == 1;
        }

        /// <summary>
        /// Chooses a string key by range alone. Below 3000 (the 1000s and 2000s blocks) gives
        /// STR_S6_9_8, 3000 to 3999 gives STR_S6_9_9, 4000 to 4999 gives STR_S6_9_10, and 5000 or
        /// above keeps the default STR_S6_9_11. For example, plan 3004 fails the first test and
        /// passes the second, giving STR_S6_9_9; a zero or negative plan lands in the first branch.
        /// </summary>
        public static string getCarrierString(int plan)
        {
            string pString = EJGetString.getString("STR_S6_9_11");
            if (plan < (int)DataCommon.DC_CARRIER_PLAN.DC_CARRIER_AU)
            {
                pString = EJGetString.getString("STR_S6_9_8");
            }
            else if (plan < (int)DataCommon.DC_CARRIER_PLAN.DC_CARRIER_SOFTBANK)
            {
                pString = EJGetString.getString("STR_S6_9_9");
            }
            else if (plan < (int)DataCommon.DC_CARRIER_PLAN.DC_CARRIER_OTHER)
            {
                pString = EJGetString.getString("STR_S6_9_10");
            }

            return pString;
        }

        /// <summary>
        /// Uses the same range tests, then an exact match inside the block; a value with no match
        /// keeps the default STR_S6_9_11. So 2002 gives STR_S6_9_12, while the base values 2000,
        /// 3000 and 4000, plan 1001 and anything from 5000 up stay on the default.
        /// </summary>
        public static string getMobilePlanString(int plan)
        {
            string pString = EJGetString.getString("STR_S6_9_11");
            if (plan < (int)DataCommon.DC_CARRIER_PLAN.DC_CARRIER_AU)
            {
                if (plan == (int)DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_DOCOMO_XI)
                {
                    pString = EJGetString.getString("STR_S6_9_17");
                }
                else if (plan == (int)DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_DOCOMO_SSVALUE)
                {
                    pString = EJGetString.getString("STR_S6_9_12");
                }
                else if (plan == (int)DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_DOCOMO_SVALUE)
                {
                    pString = EJGetString.getString("STR_S6_9_13");
                }
                else if (plan == (int)DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_DOCOMO_MVALUE)
                {
                    pString = EJGetString.getString("STR_S6_9_14");
                }
                else if (plan == (int)DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_DOCOMO_LVALUE)
                {
                    pString = EJGetString.getString("STR_S6_9_15");
                }
                else if (plan == (int)DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_DOCOMO_LLVALUE)
                {
                    pString = EJGetString.getString("STR_S6_9_16");
                }
            }
            else if (plan < (int)DataCommon.DC_CARRIER_PLAN.DC_CARRIER_SOFTBANK)
            {
                if (plan == (int)DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_AU_SS)
                {
                    pString = EJGetString.getString("STR_S6_9_18");
                }
                else if (plan == (int)DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_AU_S)
                {
                    pString = EJGetString.getString("STR_S6_9_19");
                }
                else if (plan == (int)DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_AU_ZSIMPLE)
                {
                    pString = EJGetString.getString("STR_S6_9_20");
                }
                else if (plan == (int)DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_AU_MSIMPLE)
                {
                    pString = EJGetString.getString("STR_S6_9_21");
                }
                else if (plan == (int)DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_AU_LSIMPLE)
                {
                    pString = EJGetString.getString("STR_S6_9_22");
                }
                else if (plan == (int)DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_AU_LLSIMPLE)
                {
                    pString = EJGetString.getString("STR_S6_9_23");
                }
            }
            else if (plan < (int)DataCommon.DC_CARRIER_PLAN.DC_CARRIER_OTHER)
            {
                if (plan == (int)DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_SB_WHITE)
                {
                    pString = EJGetString.getString("STR_S6_9_25");
                }
                else if (plan == (int)DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_SB_WWHITE)
                {
                    pString = EJGetString.getString("STR_S6_9_26");
                }
            }

            return pString;
        }

        /// <summary>
        /// Adds one call record to the recents list for dir. It opens that direction's list, builds
        /// a record handle field by field, optionally links a contact, adds the record and trims
        /// the list to RECENTS_MAX_COUNT. It then deletes the handle and clears the list. Any
        /// failure while setting a field, adding or trimming deletes the handle, clears the list
        /// and returns. Nothing is reported to the caller beyond the log.
        /// </summary>
        public void setRecents(string dateTime, DC_RECENTS_DIR dir, DC_RECENTS_TYPE type, int duration
            , string phoneNumber, int callback, int id)
        {
            DC_RESULT result;

            System.IntPtr recentCall = IntPtr.Zero;
            Log.Debug("setRecents(): dt:" + dateTime + " dir:" + dir + " type:" + type + " duration:" + duration + " cb:" + callback);

            result = DCRecentsSetup(dir);
            if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("DCRecentsSetup error value = " + dir + " " + result.ToString());
            }

            result = DCRecentCallCreate(ref recentCall);
            if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("DCRecentCallCreate error " + result.ToString());
            }

            // Text fields go in as UTF-8 with an appended NUL; dateTime is passed through in
            // whatever format the caller supplies.
            result = DCRecentCallSetDateTime(recentCall, Encoding.UTF8.GetBytes(dateTime + "\0"));
            if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("DCRecentCallSetDateTime error value = " + dateTime + " " + result.ToString());
                DCRecentCallDelete(recentCall);
                DCRecentsClear();
                return;
            }

            result = DCRecentCallSetDir(recentCall, dir);
            if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("DCRecentCallSetDir error value = " + dir + " " + result.ToString());
                DCRecentCallDelete(recentCall);
                DCRecentsClear();
                return;
            }

            result = DCRecentCallSetType(recentCall, type);
            if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("DCRecentCallSetType error value = " + type + " " + result.ToString());
                DCRecentCallDelete(recentCall);
                DCRecentsClear();
                return;
            }

            result = DCRecentCallSetDuration(recentCall, duration);
            if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("DCRecentCallSetDuration error value = " + duration + " " + result.ToString());
                DCRecentCallDelete(recentCall);
                DCRecentsClear();
                return;
            }

            // Only received calls have their number rewritten. A "+81" prefix becomes "0", so
            // "+81312345678" is stored as "0312345678". Any other leading "+" becomes "010", so
            // "+4420..." is stored as "0104420...". The "+81" test comes first, so those numbers
            // never reach the "010" branch. Numbers without "+", and calls in other directions,
            // are stored unchanged.
            string Number = phoneNumber;
            if (dir == DC_RECENTS_DIR.DC_RECENTS_DIR_RECV)
            {
                if (phoneNumber.StartsWith("+81"))
                {
                    Number = "0" + phoneNumber.Substring(3);
                }
                else
                {
                    if (phoneNumber.StartsWith("+"))
                    {
                        if (phoneNumber.Length >= 1)
                            Number = "010" + phoneNumber.Substring(1);
                        else
                            Number = "010";
                    }
                }
            }

            result = DCRecentCallSetPhoneNumber(recentCall, Encoding.UTF8.GetBytes(Number + "\0"));
            if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("DCRecentCallSetPhoneNumber error = " + result.ToString());
                DCRecentCallDelete(recentCall);
                DCRecentsClear();
                return;
            }

            result = DCRecentCallSetCallbackFlag(recentCall, callback);
            if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("DCRecentCallSetCallbackFlag error value = " + callback + " " + result.ToString());
                DCRecentCallDelete(recentCall);
                DCRecentsClear();
                return;
            }

            // A non-negative id links the record to that contact through a temporary contact
            // handle, which is deleted straight after. A failed retrieve or link is only logged,
            // and the call is still added without a contact.
            if (id >= 0)
            {
                    System.IntPtr contact = IntPtr.Zero;
                    result = DCContactCreate(ref contact);
                    if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        Log.Error("ContactCreate error " + result.ToString());
                    }

                    result = DCContactBookRetrieveContact(id, contact);
                    if (result == DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        result = DCRecentCallSetContact(recentCall, contact);
                        if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
                        {
                            Log.Error("DCRecentCallSetContact error = " + result.ToString());
                        }
                    }
                    result = DCContactDelete(contact);
                    if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        Log.Error("ContactDelete error " + result.ToString());
                    }
            }

            // The record is added only after all fields are set and the link attempt is done; a
            // failed add takes the same delete-and-clear exit.
            result = DCRecentsAddCall(recentCall);
            if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("DCRecentsAddCall error " + result.ToString());
                DCRecentCallDelete(recentCall);
                DCRecentsClear();
                return;
            }

            int dataCount = DCRecentsGetCallCount();
            Log.Debug("DCRecentsGetCallCount = \"" + dataCount + "\"");

            // Trims the list back to RECENTS_MAX_COUNT by deleting index 50 repeatedly, since each
            // deletion shifts later entries down. With 53 records the loop runs for i = 50, 51 and
            // 52 and removes three entries, leaving 50. With 50 or fewer nothing is deleted. A
            // delete failure stops trimming and takes the cleanup exit.
            if (dataCount > RECENTS_MAX_COUNT)
            {
                for (int i = RECENTS_MAX_COUNT; i < dataCount; i++)
                {
                    result = DCRecentsDeleteCallByIndex(RECENTS_MAX_COUNT);
                    if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        Log.Error("DCRecentsDeleteCallByIndex error " + result.ToString());
                        DCRecentCallDelete(recentCall);
                        DCRecentsClear();
                        return;
                    }
                }
            }

            // Normal exit: the record handle and the list are released here, and failures are only
            // logged.
            result = DCRecentCallDelete(recentCall);
            if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("DCRecentCallDelete error " + result.ToString());
            }
            result = DCRecentsClear();
            if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("DCRecentsClear error " + result.ToString());
            }
        }


        /// <summary>
        /// Adds a one-touch entry for the phone at position phoneIndex of contact id. Nothing is
        /// added if the list already holds ONE_TOUCH_MAX_COUNT entries or an entry for the same
        /// contact and phone exists. The method returns the last native result: a duplicate gives
        /// DC_RESULT_INVALID_PARAM, and the full-list case returns the successful Setup result
        /// without adding anything.
        /// </summary>
        public DC_RESULT setOneTouch(int id, int phoneIndex)
        {
            DC_RESULT result;

            System.IntPtr contact = IntPtr.Zero;
            System.IntPtr phone = IntPtr.Zero;
            System.IntPtr compOneTouch = IntPtr.Zero;
            System.IntPtr compContact = IntPtr.Zero;
            System.IntPtr compPhone = IntPtr.Zero;
            System.IntPtr oneTouch = IntPtr.Zero;

            try
            {
                result = DCOneTouchSetup();
                if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("DCOneTouchSetup error " + result.ToString());
                    return result;
                }

                int dataCount = DCOneTouchGetEntryCount();
                Log.Debug("DCOneTouchGetEntryCount = \"" + dataCount + "\"");

                // At 30 or more entries nothing is added; the finally block still runs on this
                // path.
                if (dataCount >= ONE_TOUCH_MAX_COUNT)
                {
                    DCOneTouchClear(); // result not care.
                    return result;
                }

                // The contact and its chosen phone are loaded first, so their ids are known before
                // the existing entries are scanned.
                result = DCContactCreate(ref contact);
                if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("DCContactCreate error " + result.ToString());
                    return result;
                }

                result = DCContactBookRetrieveContact(id, contact);
                if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("DCContactBookRetrieveContact error value = " + id + " " + result.ToString());
                    return result;
                }

                result = DCContactPhoneCreate(ref phone);
                if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("DCContactAddressCreate error " + result.ToString());
                    return result;
                }

                // phoneIndex selects one of the contact's phones by position. That phone's id,
                // together with the contact id, is what the duplicate check compares.
                result = DCContactGetPhone(contact, phoneIndex, phone);
                if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("DCContactGetPhone error " + result.ToString());
                    return result;
                }

                int contactId, phoneId;
                contactId = DCContactGetId(contact);
                phoneId = DCContactPhoneGetId(phone);

                // Separate comparison handles let the loop read each existing entry without
                // overwriting the contact and phone being added.
                result = DCContactCreate(ref compContact);
                if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("DCContactCreate error " + result.ToString());
                    return result;
                }

                result = DCContactPhoneCreate(ref compPhone);
                if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("DCContactAddressCreate error " + result.ToString());
                    return result;
                }

                result = DCOneTouchEntryCreate(ref compOneTouch);
                if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("DCOneTouchEntryCreate error " + result.ToString());
                    return result;
                }

                // Checks every existing entry, using the count read before the checks. If an
                // entry's contact cannot be read, that entry is skipped rather than treated as an
                // error. If reading the entry itself fails, that code is returned. Both ids must
                // match to count as a duplicate, so the same contact with a different phone is
                // allowed.
                for (int i = 0; i < dataCount; i++)
                {
                    result = DCOneTouchGetEntry(i, compOneTouch);
                    if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        Log.Error("DCOneTouchGetEntry error " + result.ToString());
                        return result;
                    }

                    result = DCOneTouchEntryGetContact(compOneTouch, compContact, compPhone);
                    if (result == DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        int compContactId, compPhoneId;
                        compContactId = DCContactGetId(compContact);
                        compPhoneId = DCContactPhoneGetId(compPhone);

                        if ((contactId == compContactId) && (phoneId == compPhoneId))
                        {
                            result = DC_RESULT.DC_RESULT_INVALID_PARAM;
                            return result;
                        }
                    }
                }

                // A fresh entry handle gets the contact and phone and is added to the list; the
                // add result, success or not, is returned.
                result = DCOneTouchEntryCreate(ref oneTouch);
                if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("DCOneTouchEntryCreate error " + result.ToString());
                    return result;
                }

                result = DCOneTouchEntrySetContact(oneTouch, contact, phone);
                if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("DCOneTouchEntrySetContact error " + result.ToString());
                    return result;
                }

                result = DCOneTouchAddEntry(oneTouch);
                if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("DCOneTouchAddEntry error " + result.ToString());
                }

                return result;
            }
            finally
            {
                // Runs on every exit, including the early returns. Each of the six handles goes to
                // its Delete call whether or not it was created, comparison handles first and then
                // the entry, phone and contact. DCOneTouchClear closes the list opened by Setup.
                // Failures here are logged and do not change the returned result.
                if (DCOneTouchEntryDelete(compOneTouch) != DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("DCOneTouchEntryDelete error");
                }

                if (DCContactPhoneDelete(compPhone) != DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("DCContactPhoneDelete error");
                }

                if (DCContactDelete(compContact) != DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("DCContactDelete error");
                }

                if (DCOneTouchEntryDelete(oneTouch) != DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("DCOneTouchEntryDelete error");
                }

                if (DCContactPhoneDelete(phone) != DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("DCContactPhoneDelete error");
                }

                if (DCContactDelete(contact) != DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("DCContactDelete error");
                }

                if (DCOneTouchClear() != DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("DCOneTouchClear error");
                }
            }
        }

        /// <summary>
        /// Copies a native NUL-terminated string into a managed string. DCStringLen gives the byte
        /// count, that many bytes are copied out and decoded as UTF-8, so "é" stored as two bytes
        /// yields one character. A count of zero or less, or any exception during the copy, yields
        /// the empty string.
        /// </summary>
        private string getUnicode(IntPtr value)
        {
            try
            {
                int bufSize = DCStringLen(value);

                if (bufSize > 0)
                {
                    byte[] charBuff = new byte[bufSize];
                    Marshal.Copy(value, charBuff, 0, bufSize);
                    return Encoding.UTF8.GetString(charBuff);
                }
            }
            catch (Exception ex)
            {
                Log.AplExLog("getUnicode", ex);
            }
            return "";
        }

        /// <summary>
        /// Finds a contact for a number by trying several forms in turn, stopping at the first
        /// lookup that succeeds. It tries the hyphen-free normalized number, then its transformed
        /// form. Next it tries the number with "184" in front, then that text transformed, and then
        /// the same two steps with "186". On success the contact handle holds the match; otherwise
        /// the code from the last lookup tried is returned.
        /// </summary>
        private DC_RESULT findNumber(string number, System.IntPtr contact)
        {
            DC_RESULT result;

            StringBuilder Number = new StringBuilder(64);
            // Hyphens are removed before normalizing, so "03-1234-5678" enters as "0312345678".
            number = number.Replace("-", ""); // normalize に失敗してた対策

            // The builder holds 64 characters and is reused for every conversion below. If
            // normalization fails, the hyphen-free input is used as it is. All later forms are
            // built from this number, not from its transformed version.
            result = getInstance().PhoneNormalizeNumber(number, Number, Number.Capacity);
            if (result == DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                number = Number.ToString();
            }

            result = ContactBookFindContactByPhoneNumber(number, contact);

            if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                result = getInstance().PhoneTransformNumber(number, Number, Number.Capacity);
                if (result == DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    string ToNumber = Number.ToString();
                    result = ContactBookFindContactByPhoneNumber(ToNumber, contact);
                }
            }

            //184/186 検索

            if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                // The prefix is added to the normalized number. If the plain prefixed lookup
                // fails, the prefixed text is transformed and tried again. This block runs only
                // while no earlier form has matched.
                string ToNumber = "184" + number;
                result = ContactBookFindContactByPhoneNumber(ToNumber, contact);

                if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    result = getInstance().PhoneTransformNumber(ToNumber, Number, Number.Capacity);
                    if (result == DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        string transformedNumber = Number.ToString();
                        result = ContactBookFindContactByPhoneNumber(transformedNumber, contact);
                    }
                }
            }
            // The "186" attempts follow the same two steps and run only if every "184" attempt
            // failed.
            if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                string ToNumber = "186" + number;
                result = ContactBookFindContactByPhoneNumber(ToNumber, contact);

                if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    result = getInstance().PhoneTransformNumber(ToNumber, Number, Number.Capacity);
                    if (result == DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        string transformedNumber = Number.ToString();
                        result = ContactBookFindContactByPhoneNumber(transformedNumber, contact);
                    }
                }
			}

            return result;
        }

        /// <summary>
        /// Reports whether any form of number that findNumber tries matches a contact, using a
        /// temporary contact handle deleted before returning. A failed handle creation returns
        /// false without searching.
        /// </summary>
        public bool isAddedContacts(string number)
        {
            DC_RESULT result;

            System.IntPtr contact = IntPtr.Zero;
            bool Added = false;

            result = DCContactCreate(ref contact);

            if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("DCContactCreate error " + result.ToString());
                return Added;
            }

                result = findNumber(number, contact);

            if (result == DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Added = true;
            }
            result = DCContactDelete(contact);
            if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("DCContactDelete error " + result.ToString());
            }


            return Added;
        }

        /// <summary>
        /// Same search, but also writes the matched contact's id into contactId. When nothing
        /// matches, contactId keeps the value the caller passed in.
        /// </summary>
        public bool isAddedContacts(string number, ref int contactId)
        {
            DC_RESULT result;

            System.IntPtr contact = IntPtr.Zero;
            bool Added = false;

            result = DCContactCreate(ref contact);
            if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("DCContactCreate error " + result.ToString());
                return Added;
            }

            result = findNumber(number, contact);

            if (result == DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                contactId = DCContactGetId(contact);
                Added = true;
            }
            result = DCContactDelete(contact);
            if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("DCContactDelete error " + result.ToString());
            }


            return Added;
        }

        /// <summary>
        /// Builds "family given" from the contact with that id, using the shared instance's
        /// wrappers and a temporary handle. A failed retrieve, or a contact with both names empty,
        /// returns the empty string. With only one name present, the result still contains the
        /// separating space, before or after that name.
        /// </summary>
        public string getNameFromId(int id)
        {
            System.IntPtr contact1 = IntPtr.Zero;
            DataCommon dataCommon = getInstance();
            string name = "";
            DC_RESULT result;
            result = dataCommon.ContactCreate(ref contact1);
            if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactCreate error " + result.ToString());
            }
            result = dataCommon.ContactBookRetrieveContact(id, contact1);
            if (result == DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                string familyName;
                string givenName;
                    familyName = dataCommon.ContactGetFamilyName(contact1);
                    givenName = dataCommon.ContactGetGivenName(contact1);
                if ((familyName != "") || (givenName != ""))
                {
                    name = familyName + " " + givenName;
                }
            }
            result = dataCommon.ContactDelete(contact1);
            if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactDelete error " + result.ToString());
            }
            return name;
        }

        /// <summary>
        /// Number-based version of getNameFromId: findNumber picks the contact, the name is joined
        /// the same way, and any failure returns the empty string.
        /// </summary>
        public string getNameFromNumber(string number)
        {
            DC_RESULT result;

            System.IntPtr contact = IntPtr.Zero;
            System.IntPtr phone = IntPtr.Zero;

            string name = "";

            result = DCContactCreate(ref contact);
            if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("DCContactCreate error " + result.ToString());
                return name;
            }

                result = findNumber(number, contact);

            if (result == DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                getInstance().GetLang();

                string familyName;
                string givenName;
                    familyName = ContactGetFamilyName(contact);
                    givenName = ContactGetGivenName(contact);
                    if ((familyName != "") || (givenName != ""))
                    {
                        name = familyName + " " + givenName;
                    }
            }
            result = DCContactDelete(contact);
            if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("DCContactDelete error " + result.ToString());
            }

            return name;
        }

        /// <summary>
        /// Checks whether contact id has a phone whose CALL-form number matches number. A leading
        /// "184" or "186" is dropped from number first, so "1840312345678" is compared as
        /// "0312345678". Both sides then pass through MainForm.editCharacterByte before the string
        /// comparison. The loop stops at the first match, reusing one temporary contact and one
        /// phone handle that are deleted at the end.
        /// </summary>
        public bool findNumberFromContact(int id, string number)
        {
            bool result = false;
            System.IntPtr contact = IntPtr.Zero;
            System.IntPtr phone = IntPtr.Zero;

            DC_RESULT dcresult;

            dcresult = DCContactCreate(ref contact);
            if (dcresult != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("DCContactCreate error " + dcresult.ToString());
            }
            dcresult = DCContactPhoneCreate(ref phone);
            if (dcresult != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("DCContactPhoneCreate error " + dcresult.ToString());
            }

                dcresult = DCContactBookRetrieveContact(id, contact);

            if (dcresult != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("DCContactBookFindContact error " + dcresult.ToString());
            }

            int pcount = DCContactGetPhoneCount(contact);

            for (int i = 0; i < pcount; i++)
            {
                dcresult = DCContactGetPhone(contact, i, phone);
                if (dcresult != DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("ContactGetPhone error " + dcresult.ToString());
                }

                string callPhoneNumber = ContactPhoneGetNumber(phone, DC_CONTACT_PHONE_NUMBER_TYPE.DC_CONTACT_PHONE_NUMBER_TYPE_CALL);

                string Number = number;
                if ((Number.StartsWith("184")) || (Number.StartsWith("186")))
                {
                    Number = Number.Substring(3);
                }

                if (MainForm.editCharacterByte(Number) == MainForm.editCharacterByte(callPhoneNumber))
                {
                    result = true;
                    break;
                }
            }
            dcresult = DCContactPhoneDelete(phone);
            if (dcresult != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("DCContactPhoneDelete error " + dcresult.ToString());
            }
            dcresult = DCContactDelete(contact);
            if (dcresult != DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("DCContactDelete error " + dcresult.ToString());
            }
            return result;
        }

        /// <summary>
        /// From here the public methods are thin wrappers over the private imports and return the
        /// native result unchanged. String setters and lookups encode their text as UTF-8 with a
        /// trailing NUL, so a null argument becomes "\0", an empty native string. String getters go
        /// through getUnicode, so a failed or empty read returns the empty string instead of null.
        /// </summary>
        public DC_RESULT SetLang(DC_LANG lang)
        {
                return DCSetLang(lang);
        }

        public DC_LANG GetLang()
        {
                return DCGetLang();
        }

        /// <summary>
        /// value must be a builder with room for bufSize characters; getInitialized passes the
        /// builder's own Capacity.
        /// </summary>
        public DC_RESULT ConfigGetValue(string key,
            StringBuilder value, int bufSize)
        {
                return DCConfigGetValue(key, value, bufSize);
        }

        public DC_RESULT ConfigSetValue(string key,
            string value)
        {
                return DCConfigSetValue(key, value);
        }

        public int ContactBookGetGroupCount()
        {
                return DCContactBookGetGroupCount();
        }

        public DC_RESULT ContactBookInsertGroup(
            System.IntPtr group)
        {
                return DCContactBookInsertGroup(group);
        }

        public DC_RESULT ContactBookUpdateGroup(
            System.IntPtr group)
        {
                return DCContactBookUpdateGroup(group);
        }

        public DC_RESULT ContactBookDeleteGroupByIndex(int index)
        {
                return DCContactBookDeleteGroupByIndex(index);
        }

        public DC_RESULT ContactBookGetGroup(int index,
            System.IntPtr group)
        {
                return DCContactBookGetGroup(index, group);
        }

        public int ContactBookGetContactCountInGroup(System.IntPtr group)
        {
                return DCContactBookGetContactCountInGroup(group);
        }

        public DC_RESULT ContactBookRetrieveGroup(int id,
            System.IntPtr group)
        {
                return DCContactBookRetrieveGroup(id, group);
        }

        public DC_RESULT ContactBookSetupContact(System.IntPtr group)
        {
                return DCContactBookSetupContact(group);
        }

        public DC_RESULT ContactBookClearContact()
        {

                return DCContactBookClearContact();
        }

        public int ContactBookGetContactCount()
        {
                return DCContactBookGetContactCount();
        }

        public DC_RESULT ContactBookInsertContact(
            System.IntPtr contact)
        {
                return DCContactBookInsertContact(contact);
        }

        public DC_RESULT ContactBookDeleteContact(
            System.IntPtr contact)
        {
                return DCContactBookDeleteContact(contact);
        }

        public DC_RESULT ContactBookUpdateContact(
            System.IntPtr contact)
        {
                return DCContactBookUpdateContact(contact);
        }

        public DC_RESULT ContactBookGetContact(int index,
            System.IntPtr contact)
        {
                return DCContactBookGetContact(index, contact);
        }

        /// <summary>
        /// findNumber calls this for each candidate form. contact must be a handle made by
        /// ContactCreate; this call fills it when a contact matches.
        /// </summary>
        public DC_RESULT ContactBookFindContactByPhoneNumber(
            string phoneNumber, System.IntPtr contact)
        {
                return DCContactBookFindContactByPhoneNumber(Encoding.UTF8.GetBytes(phoneNumber + "\0"), contact);
        }

        public DC_RESULT ContactBookFindContactByEmailAddress(
            string emailAddress, System.IntPtr contact)
        {
                return DCContactBookFindContactByEmailAddress(Encoding.UTF8.GetBytes(emailAddress + "\0"), contact);
        }

        public DC_RESULT ContactBookFindContactByPhoneNumberAndName(
            string phoneNumber, string givenName, string familyName,
            System.IntPtr contact)
        {
                return DCContactBookFindContactByPhoneNumberAndName(
                    Encoding.UTF8.GetBytes(phoneNumber + "\0"),
                    Encoding.UTF8.GetBytes(givenName + "\0"),
                    Encoding.UTF8.GetBytes(familyName + "\0"), contact);
        }

        public int ContactBookFindIndex(
            DC_CONTACT_RANGE range)
        {
                return DCContactBookFindIndex(range);
        }

        public int ContactBookGetIndexHead(
            DC_CONTACT_RANGE range)
        {
                return DCContactBookGetIndexHead(range);
        }

        public DC_RESULT ContactBookRetrieveContact(int id,
            System.IntPtr contact)
        {
                return DCContactBookRetrieveContact(id, contact);
        }

        public DC_RESULT ContactGroupCreate(
            ref System.IntPtr group)
        {
                return DCContactGroupCreate(ref group);
        }

        public DC_RESULT ContactGroupDelete(
            System.IntPtr group)
        {
                return DCContactGroupDelete(group);
        }

        public int ContactGroupGetId(System.IntPtr group)
        {
                return DCContactGroupGetId(group);
        }

        public DC_CONTACT_GROUP_TYPE ContactGroupGetType(
            System.IntPtr group)
        {
                return DCContactGroupGetType(group);
        }

        public DC_RESULT ContactGroupSetLabel(
            System.IntPtr group, string label)
        {
                return DCContactGroupSetLabel(group, Encoding.UTF8.GetBytes(label + "\0"));
        }

        public string ContactGroupGetLabel(
            System.IntPtr group)
        {
                System.IntPtr value = DCContactGroupGetLabel(group);
                return getUnicode(value);
        }

        public DC_RESULT ContactGroupSetColor(
            System.IntPtr group, int color)
        {
                return DCContactGroupSetColor(group, color);
        }

        public int ContactGroupGetColor(System.IntPtr group)
        {
                return DCContactGroupGetColor(group);
        }

        public DC_RESULT ContactCreate(
            ref System.IntPtr contact)
        {
                return DCContactCreate(ref contact);
        }

        public DC_RESULT ContactDelete(System.IntPtr contact)
        {
                return DCContactDelete(contact);
        }

        public DC_RESULT ContactClear(System.IntPtr contact)
        {
                return DCContactClear(contact);
        }

        public int ContactGetId(System.IntPtr contact)
        {
                return DCContactGetId(contact);
        }

        public DC_RESULT ContactJoinGroup(
            System.IntPtr contact, System.IntPtr group)
        {
                return DCContactJoinGroup(contact, group);
        }

        public DC_RESULT ContactLeaveGroup(
            System.IntPtr contact, System.IntPtr group)
        {
                return DCContactLeaveGroup(contact, group);
        }

        public int ContactIsInGroup(
            System.IntPtr contact, System.IntPtr group)
        {
                return DCContactIsInGroup(contact, group);
        }

        public string ContactGetGivenName(
            System.IntPtr contact)
        {
                System.IntPtr value = DCContactGetGivenName(contact);
                return getUnicode(value);
        }

        public string ContactGetGivenNameKana(
            System.IntPtr contact)
        {
                System.IntPtr value = DCContactGetGivenNameKana(contact);
                return getUnicode(value);
        }

        public DC_RESULT ContactSetGivenName(
            System.IntPtr contact, string name)
        {
                return DCContactSetGivenName(contact, Encoding.UTF8.GetBytes(name + "\0"));
        }

        public DC_RESULT ContactSetGivenNameKana(
            System.IntPtr contact, string kana)
        {
                return DCContactSetGivenNameKana(contact, Encoding.UTF8.GetBytes(kana + "\0"));
        }

        public string ContactGetFamilyName(
            System.IntPtr contact)
        {
                System.IntPtr value = DCContactGetFamilyName(contact);
                return getUnicode(value);
        }

        public string ContactGetFamilyNameKana(
            System.IntPtr contact)
        {
                System.IntPtr value = DCContactGetFamilyNameKana(contact);
                return getUnicode(value);
        }

        public DC_RESULT ContactSetFamilyName(
            System.IntPtr contact, string name)
        {
                return DCContactSetFamilyName(contact, Encoding.UTF8.GetBytes(name + "\0"));
        }

        public DC_RESULT ContactSetFamilyNameKana(
            System.IntPtr contact, string kana)
        {
                return DCContactSetFamilyNameKana(contact, Encoding.UTF8.GetBytes(kana + "\0"));
        }

        public int ContactGetPhoneCount(
            System.IntPtr contact)
        {
                return DCContactGetPhoneCount(contact);
        }

        public DC_RESULT ContactAddPhone(
            System.IntPtr contact, System.IntPtr phone)
        {
                return DCContactAddPhone(contact, phone);
        }

        public DC_RESULT ContactGetPhone(
            System.IntPtr contact, int index, System.IntPtr phone)
        {
                return DCContactGetPhone(contact, index, phone);
        }

        public DC_RESULT ContactSetPhone(
            System.IntPtr contact, int index, System.IntPtr phone)
        {
                return DCContactSetPhone(contact, index, phone);
        }

        public DC_RESULT ContactRemovePhone(
            System.IntPtr contact, int index)
        {
                return DCContactRemovePhone(contact, index);
        }

        /// <summary>
        /// Converts the native int to bool by an exact test against 1, while PhoneIsApproved and
        /// PhoneIsFree treat any non-zero value as true. A native 2 therefore gives false here but
        /// true there.
        /// </summary>
        public bool ContactHasFreePhone(
            System.IntPtr contact)
        {
                return DCContactHasFreePhone(contact) == 1;
        }

        public int ContactGetEmailCount(
            System.IntPtr contact)
        {
                return DCContactGetEmailCount(contact);
        }

        public DC_RESULT ContactAddEmail(
            System.IntPtr contact, System.IntPtr email)
        {
                return DCContactAddEmail(contact, email);
        }

        public DC_RESULT ContactGetEmail(
            System.IntPtr contact, int index, System.IntPtr email)
        {
                return DCContactGetEmail(contact, index, email);
        }

        public DC_RESULT ContactSetEmail(
            System.IntPtr contact, int index, System.IntPtr email)
        {
                return DCContactSetEmail(contact, index, email);
        }

        public DC_RESULT ContactRemoveEmail(
            System.IntPtr contact, int index)
        {
                return DCContactRemoveEmail(contact, index);
        }

        public string ContactGetWebUrl(
            System.IntPtr contact)
        {
                System.IntPtr value = DCContactGetWebUrl(contact);
                return getUnicode(value);
        }

        public DC_RESULT ContactSetWebUrl(
            System.IntPtr contact, string webUrl)
        {
                 return  DCContactSetWebUrl(contact, Encoding.UTF8.GetBytes(webUrl + "\0"));
        }

        public string ContactGetOrganization(
            System.IntPtr contact)
        {
                System.IntPtr value = DCContactGetOrganization(contact);
                return getUnicode(value);
        }

        public DC_RESULT ContactSetOrganization(
            System.IntPtr contact, string organization)
        {
                return DCContactSetOrganization(contact, Encoding.UTF8.GetBytes(organization + "\0"));
        }

        public DC_RESULT ContactGetAddress(
            System.IntPtr contact, System.IntPtr address)
        {
                return DCContactGetAddress(contact, address);
        }

        public DC_RESULT ContactSetAddress(
            System.IntPtr contact, System.IntPtr address)
        {
                return DCContactSetAddress(contact, address);
        }

        public string ContactGetBirthDay(
            System.IntPtr contact)
        {
                System.IntPtr value = DCContactGetBirthDay(contact);
                return getUnicode(value);
        }

        public DC_RESULT ContactSetBirthDay(
            System.IntPtr contact, string birthDay)
        {
                return DCContactSetBirthDay(contact, Encoding.UTF8.GetBytes(birthDay + "\0"));
        }

        public string ContactGetMemo(
            System.IntPtr contact)
        {
                System.IntPtr value = DCContactGetMemo(contact);
                return getUnicode(value);
        }

        public DC_RESULT ContactSetMemo(
            System.IntPtr contact, string memo)
        {
                return DCContactSetMemo(contact, Encoding.UTF8.GetBytes(memo + "\0"));
        }

        public DC_CONTACT_RANGE ContactGetIndexRange(
            System.IntPtr contact)
        {
                return DCContactGetIndexRange(contact);
        }

        public int ContactBookGetContactCheck(int index)
        {
                return DCContactBookGetContactCheck(index);
        }

        public DC_RESULT ContactBookSetContactCheckByString(string filter)
        {
                return DCContactBookSetContactCheckByString(Encoding.UTF8.GetBytes(filter + "\0"));
        }

        /// <summary>
        /// Returns null when the contact has no picture pointer. Otherwise the byte count is read,
        /// the bytes are copied out, and ImageConverter decodes them into an image that is cast to
        /// Bitmap. A decode or cast failure is not caught here.
        /// </summary>
        public Bitmap ContactGetPicture(
            System.IntPtr contact)
        {
                System.IntPtr bytes = DCContactGetPicture(contact);
                Bitmap image = null;
                if (bytes != IntPtr.Zero)
                {
                    int length = DCContactGetPictureBytes(contact);
                    byte[] data = new byte[length];
                    Marshal.Copy(bytes, data, 0, length);
                    ImageConverter stream = new ImageConverter();
                    image = (System.Drawing.Bitmap)stream.ConvertFrom(data);
                }
                return image;
        }

        /// <summary>
        /// A null picture is sent as a zero-length array with length 0. Otherwise the bitmap is
        /// saved in BMP format to a memory stream, and the stream's buffer is passed with that
        /// array's length.
        /// </summary>
        public DC_RESULT ContactSetPicture(
            System.IntPtr contact, Bitmap picture)
        {
                byte[] data;
                if (picture == null) {
                    data = new byte[0];
                } else {
                    MemoryStream stream = new MemoryStream();
                    picture.Save(stream, ImageFormat.Bmp);
                    data = stream.GetBuffer();
                    stream.Close();
                }
                return DCContactSetPicture(contact, data, data.Length);
        }

        public DC_RESULT ContactPhoneCreate(
            ref System.IntPtr contactPhone)
        {
                return DCContactPhoneCreate(ref contactPhone);
        }

        public DC_RESULT ContactPhoneDelete(
            System.IntPtr contactPhone)
        {
                return DCContactPhoneDelete(contactPhone);
        }

        public string ContactPhoneGetLabel(
            System.IntPtr contactPhone)
        {
                System.IntPtr value = DCContactPhoneGetLabel(contactPhone);
                string label = getUnicode(value);
                return label;
        }

        public DC_RESULT ContactPhoneSetLabel(
            System.IntPtr contactPhone, string label)
        {
                return DCContactPhoneSetLabel(contactPhone, Encoding.UTF8.GetBytes(label + "\0"));
        }

        public string ContactPhoneGetNumber(
            System.IntPtr contactPhone, DC_CONTACT_PHONE_NUMBER_TYPE type)
        {
                System.IntPtr value = DCContactPhoneGetNumber(contactPhone, type);
                string number = getUnicode(value);
                return number;
        }

        public DC_RESULT ContactPhoneSetNumber(
            System.IntPtr contactPhone, string originalNumber)
        {
                return DCContactPhoneSetNumber(contactPhone, Encoding.UTF8.GetBytes(originalNumber + "\0"));
        }

        public DC_RESULT ContactEmailCreate(
            ref System.IntPtr contactEmail)
        {
                return DCContactEmailCreate(ref contactEmail);
        }

        public DC_RESULT ContactEmailDelete(
            System.IntPtr contactEmail)
        {
                return DCContactEmailDelete(contactEmail);
        }

        public string ContactEmailGetLabel(
            System.IntPtr contactEmail)
        {
                System.IntPtr value = DCContactEmailGetLabel(contactEmail);
                string label = getUnicode(value);
                return label;
        }

        public DC_RESULT ContactEmailSetLabel(
            System.IntPtr contactEmail, string label)
        {
                return DCContactEmailSetLabel(contactEmail, Encoding.UTF8.GetBytes(label + "\0"));
        }

        public string ContactEmailGetAddress(
            System.IntPtr contactEmail)
        {
                System.IntPtr value = DCContactEmailGetAddress(contactEmail);
                string address = getUnicode(value);
                return address;
        }

        public DC_RESULT ContactEmailSetAddress(
            System.IntPtr contactEmail, string address)
        {
                return DCContactEmailSetAddress(
                    contactEmail, Encoding.UTF8.GetBytes(address + "\0"));
        }

        public DC_RESULT ContactAddressCreate(
            ref System.IntPtr contactAddress)
        {
                return DCContactAddressCreate(ref contactAddress);
        }

        public DC_RESULT ContactAddressDelete(
            System.IntPtr contactAddress)
        {
                return DCContactAddressDelete(contactAddress);
        }

        public string ContactAddressGetLabel(
            System.IntPtr contactAddress)
        {
                System.IntPtr value = DCContactAddressGetLabel(contactAddress);
                string label = getUnicode(value);
                return label;
        }

        public DC_RESULT ContactAddressSetLabel(
            System.IntPtr contactAddress, string label)
        {
                return DCContactAddressSetLabel(contactAddress, Encoding.UTF8.GetBytes(label + "\0"));
        }

        public string ContactAddressGetStreet(
            System.IntPtr contactAddress)
        {
                System.IntPtr value = DCContactAddressGetStreet(contactAddress);
                string street = getUnicode(value);
                return street;
        }

        public DC_RESULT ContactAddressSetStreet(
            System.IntPtr contactAddress, string street)
        {
                return DCContactAddressSetStreet(contactAddress, Encoding.UTF8.GetBytes(street + "\0"));
        }

        public string ContactAddressGetCity(
            System.IntPtr contactAddress)
        {
                System.IntPtr value = DCContactAddressGetCity(contactAddress);
                string city = getUnicode(value);
                return city;
        }

        public DC_RESULT ContactAddressSetCity(
            System.IntPtr contactAddress, string city)
        {
                return DCContactAddressSetCity(contactAddress, Encoding.UTF8.GetBytes(city + "\0"));
        }

        public string ContactAddressGetRegion(
            System.IntPtr contactAddress)
        {
                System.IntPtr value = DCContactAddressGetRegion(contactAddress);
                string region = getUnicode(value);
                return region;
        }

        public DC_RESULT ContactAddressSetRegion(
            System.IntPtr contactAddress, string region)
        {
                return DCContactAddressSetRegion(contactAddress, Encoding.UTF8.GetBytes(region + "\0"));
        }

        public string ContactAddressGetPostalCode(
            System.IntPtr contactAddress)
        {
                System.IntPtr value = DCContactAddressGetPostalCode(contactAddress);
                string postalCode = getUnicode(value);
                return postalCode;
        }

        public DC_RESULT ContactAddressSetPostalCode(
            System.IntPtr contactAddress, string postalCode)
        {
                return DCContactAddressSetPostalCode(
                    contactAddress, Encoding.UTF8.GetBytes(postalCode + "\0"));
        }

        public string ContactAddressGetCountry(
            System.IntPtr contactAddress)
        {
                System.IntPtr value = DCContactAddressGetCountry(contactAddress);
                string country = getUnicode(value);
                return country;
        }

        public DC_RESULT ContactAddressSetCountry(
            System.IntPtr contactAddress, string country)
        {
                return DCContactAddressSetCountry(contactAddress, Encoding.UTF8.GetBytes(country + "\0"));
        }

        /// <summary>
        /// OneTouchSetup and OneTouchClear let other code bracket the list calls the same way
        /// setOneTouch does.
        /// </summary>
        public DC_RESULT OneTouchSetup()
        {
                return DCOneTouchSetup();
        }

        public DC_RESULT OneTouchClear()
        {
                return DCOneTouchClear();
        }

        public int OneTouchGetEntryCount()
        {
                return DCOneTouchGetEntryCount();
        }

        public DC_RESULT OneTouchGetEntry(int index,
            System.IntPtr oneTouchEntry)
        {
                return DCOneTouchGetEntry(index, oneTouchEntry);
        }

        public DC_RESULT OneTouchDeleteEntryByIndex(int index)
        {
                return DCOneTouchDeleteEntryByIndex(index);
        }

        public DC_RESULT OneTouchDeleteAllEntries()
        {
                return DCOneTouchDeleteAllEntries();
        }

        public DC_RESULT OneTouchMoveEntry(
            int fromIndex, int toIndex)
        {
                return DCOneTouchMoveEntry(fromIndex, toIndex);
        }

        public DC_RESULT OneTouchEntryCreate(
            ref System.IntPtr oneTouchEntry)
        {
                return DCOneTouchEntryCreate(ref oneTouchEntry);
        }

        public DC_RESULT OneTouchEntryDelete(
            System.IntPtr oneTouchEntry)
        {
                return DCOneTouchEntryDelete(oneTouchEntry);
        }

        public string OneTouchEntryGetPhoneNumber(
            System.IntPtr oneTouchEntry)
        {
                System.IntPtr value = DCOneTouchEntryGetPhoneNumber(oneTouchEntry);
                string phoneNumber = getUnicode(value);
                return phoneNumber;
        }

        public DC_RESULT OneTouchEntryGetContact(
            System.IntPtr oneTouchEntry, System.IntPtr contact
                , System.IntPtr phone)
        {
                return DCOneTouchEntryGetContact(oneTouchEntry, contact, phone);
        }

        /// <summary>
        /// Paths go as plain strings, so they are converted to the ANSI code page, unlike the UTF-8
        /// byte path used by initialize; the raw int result is returned.
        /// </summary>
        public int CsvExport(string filePath)
        {
                return DCCsvExport(filePath);
        }

        public int CsvImport(string filePath)
        {
                return DCCsvImport(filePath);
        }

        /// <summary>
        /// The number is sent as UTF-8 bytes. The result text is written into userPart up to
        /// bufLen, and isAnonymous is set through ref.
        /// </summary>
        public DC_RESULT PhoneMakeUserPart(string originalNumber,
            int beAnonymous, ref int isAnonymous, StringBuilder userPart, uint bufLen)
        {
                return DCPhoneMakeUserPart(
                    Encoding.UTF8.GetBytes(originalNumber + "\0"), beAnonymous,
                    ref isAnonymous, userPart, bufLen);
        }

        /// <summary>
        /// Any non-zero native answer counts as true, here and in PhoneIsFree.
        /// </summary>
        public bool PhoneIsApproved(string number)
        {
                return DCPhoneIsApproved(Encoding.UTF8.GetBytes(number + "\0")) != 0;
        }

        public bool PhoneIsFree(string number)
        {
                return DCPhoneIsFree(Encoding.UTF8.GetBytes(number + "\0")) != 0;
        }

        /// <summary>
        /// Writes the transformed form of originalNumber into transformedNumber. findNumber passes
        /// its builder and the builder's Capacity, 64.
        /// </summary>
        public DC_RESULT PhoneTransformNumber(
            string originalNumber, StringBuilder transformedNumber, int bufLen)
        {
                return DCPhoneTransformNumber(
                    Encoding.UTF8.GetBytes(originalNumber + "\0"), transformedNumber, bufLen);
        }

        public DC_RESULT PhoneNormalizeNumber(
            string originalNumber, StringBuilder normalizeNumber, int bufLen)
        {
                return DCPhoneNormalizeNumber(
                    Encoding.UTF8.GetBytes(originalNumber + "\0"), normalizeNumber, bufLen);
        }

        public DC_RESULT RecentsSetup(DC_RECENTS_DIR dir)
        {
                return DCRecentsSetup(dir);
        }

        public DC_RESULT RecentsClear()
        {
                return DCRecentsClear();
        }

        public int RecentsGetCallCount()
        {
                return DCRecentsGetCallCount();
        }

        public DC_RESULT RecentsGetCall(int index,
            System.IntPtr recentCall)
        {
                return DCRecentsGetCall(index, recentCall);
        }

        public DC_RESULT RecentsUpdateCall(
            System.IntPtr recentCall)
        {
                return DCRecentsUpdateCall(recentCall);
        }

        public DC_RESULT RecentsDeleteCallByIndex(int index)
        {
                return DCRecentsDeleteCallByIndex(index);
        }

        /// <summary>
        /// Deletes every group with a non-empty label, reading groups one index at a time into a
        /// single reusable handle; groups with an empty label are kept. The group count is re-read
        /// on each pass because deletions shrink the list. The handle is deleted at the end, and
        /// return codes are not checked anywhere in the method.
        /// </summary>
        public void ContactBookDeleteAllGroup()
        {
                DataCommon instance = DataCommon.getInstance();
                IntPtr group = IntPtr.Zero;

                instance.ContactGroupCreate(ref group);

                int i = 0;
                {
                    for (i = 0; i < instance.ContactBookGetGroupCount(); i++)
                    {
                        instance.ContactBookGetGroup(i, group);

                        if (!instance.ContactGroupGetLabel(group).Equals(""))
                        {
                            DCContactBookDeleteGroup(group);
                            i = 0;
                        }
                    }
                }
                instance.ContactGroupDelete(group);
        }

        public DC_RESULT RecentsDeleteAllCalls()
        {
                return DCRecentsDeleteAllCalls();
        }

        public DC_RESULT RecentCallCreate(
            ref System.IntPtr recentCall)
        {
                return DCRecentCallCreate(ref recentCall);
        }

        public DC_RESULT RecentCallDelete(
            System.IntPtr recentCall)
        {
                return DCRecentCallDelete(recentCall);
        }

        public int RecentCallGetId(System.IntPtr recentCall)
        {
                return DCRecentCallGetId(recentCall);
        }

        public string RecentCallGetDateTime(
            System.IntPtr recentCall)
        {
                System.IntPtr value = DCRecentCallGetDateTime(recentCall);
                string dateTime = getUnicode(value);
                return dateTime;
        }

        public DC_RECENTS_TYPE RecentCallGetType(
            System.IntPtr recentCall)
        {
                return DCRecentCallGetType(recentCall);
        }

        public int RecentCallGetDuration(System.IntPtr recentCall)
        {
                return DCRecentCallGetDuration(recentCall);
        }

        public string RecentCallGetPhoneNumber(
            System.IntPtr recentCall)
        {
                System.IntPtr phoneNumber = DCRecentCallGetPhoneNumber(recentCall);
                string number = getUnicode(phoneNumber);
                return number;
        }

        public int RecentCallGetCallbackFlag(
            System.IntPtr recentCall)
        {
                return DCRecentCallGetCallbackFlag(recentCall);
        }

        public DC_RESULT RecentCallSetCallbackFlag(
            System.IntPtr recentCall, int flag)
        {
                return DCRecentCallSetCallbackFlag(recentCall, flag);
        }

        public DC_RESULT RecentCallGetContact(
            System.IntPtr recentCall, System.IntPtr contact)
        {
                return DCRecentCallGetContact(recentCall, contact);
        }

        /// <summary>
        /// Static, so billing can be checked without the shared instance. The number is sent as
        /// UTF-8, and the charge comes back through amount.
        /// </summary>
        public static DC_RESULT BillCheck(ref uint amount, string normalizedNumber,
            DC_CARRIER_PLAN carrierPlan, uint durationInSec)
        {
                return DCBillCheck(ref amount,
                    Encoding.UTF8.GetBytes(normalizedNumber + "\0"),
                    carrierPlan, durationInSec);
        }

        /// <summary>
        /// tenTimeYen is passed as the native advantage argument.
        /// </summary>
        public static DC_RESULT BillAccumulateCheck(uint total, uint tenTimeYen,
            uint durationInSec)
        {
                return DCBillAccumulateCheck(total, tenTimeYen, durationInSec);
        }

        public DC_RESULT BillDeleteCumulativeCheck(uint monthAgo)
        {
                return DCBillDeleteCumulativeCheck(monthAgo);
        }

        /// <summary>
        /// Clamps monthAgo to DC_BILL_EXPIRATION before asking the native side. With the starting
        /// value 6, a request for 9 reads month 6, and 0 through 6 pass unchanged. The four totals
        /// come back through the ref arguments.
        /// </summary>
        public static DC_RESULT BillGetCumulativeChecks(uint monthAgo,
            ref uint numberOfCall, ref uint durationOfCall, ref uint advantage,
                ref uint total)
        {

            if (monthAgo > DC_BILL_EXPIRATION)
            {
                monthAgo = DC_BILL_EXPIRATION;
            }

                return DCBillGetCumulativeChecks(monthAgo,
                    ref numberOfCall, ref durationOfCall, ref advantage, ref total);
        }

        /// <summary>
        /// Sends the time string as UTF-8 with an appended NUL; its format is whatever the caller
        /// supplies.
        /// </summary>
        public DC_RESULT TimeInitialize(string accessDTime)
        {
                return DCTimeInitialize(Encoding.UTF8.GetBytes(accessDTime + "\0"));
        }

        /// <summary>
        /// Treats the native value as seconds after the Unix epoch and returns a DateTime with
        /// unspecified Kind; 90 gives the epoch plus 90 seconds.
        /// </summary>
        public static DateTime TimeGet()
        {
            long epochTime = DCTimeGet();
            return new DateTime(1970, 1, 1).AddSeconds(epochTime);
        }
    }

    /// <summary>
    /// Integer form of the success code, 0, for code that compares plain ints.
    /// </summary>
    public static class ErrorCode
    {
        public const int NO_ERROR = (int)DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL;
    }

    /// <summary>
    /// The success code under a shorter name; it equals DC_RESULT_SUCCESSFUL.
    /// </summary>
    public static class ResultCode
    {
        public const DataCommon.DC_RESULT SUCCESS = DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL;
    }

    /// <summary>
    /// Success result for the phone transform calls; it has the same 0 value as every other success
    /// alias.
    /// </summary>
    public static class E_PHONETRANSFORM_RESULT
    {
        public const DataCommon.DC_RESULT E_PHONETRANSFORM_SUCCESS = DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL;
    }
}
