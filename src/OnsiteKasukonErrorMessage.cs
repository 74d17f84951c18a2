/*
 * Maps an error code plus an interface identifier to display text, and falls back to a general
 * message when nothing matches. The static constructor builds one array of rows once. Each row
 * holds a code, the identifier it applies to, and text fetched through EJGetString.getString.
 * Message scans that array in order: a row marked IFAll matches on its code alone, and any other
 * row also needs the caller's identifier to match. IsCommonOnsiteResponseCode checks a code
 * against its own hard-coded copy of the IFAll codes. After construction the array is only read,
 * so the two public methods share no state that changes.
 */
namespace _050Plus
{
	/// <summary>
	/// Every member is static, so an instance carries no data. The first call to either public
	/// method triggers the static constructor, which runs every getString lookup in the table
	/// before that method's body starts. IsCommonOnsiteResponseCode never reads the table, yet its
	/// first call pays that full cost too. Any change that makes the table lazy or splits it up
	/// must keep in mind that both methods rely on the constructor having finished.
	/// </summary>
	public class OnsiteKasukonErrorMessage
	{
		/// <summary>
		/// This is the only lookup table, assigned once in the static constructor and never
		/// replaced. Codes are not unique keys here: E2000, E1012, E1101 and others appear under
		/// many identifiers. A row is chosen by the pair of code and identifier, or by the code
		/// alone when the row is marked IFAll. Message returns the first row that qualifies, so the
		/// order of rows matters. If a pair were listed twice, only the earlier row could ever be
		/// returned.
		/// </summary>
		private static OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo[] onsiteKasukonErrorInfoTable;

		/// <summary>
		/// Holds one row of the table. As a private nested struct it can only be reached from
		/// inside this class. Its public fields can therefore not be read or changed by other code,
		/// and after the constructor assigns the array nothing in the class writes to the rows.
		/// </summary>
		private struct OnsiteKasukonErrorInfo
		{
			/// <summary>
			/// Message compares this with the caller's code using the string == operator, which is
			/// ordinal and case-sensitive. So "e0001" or "E0001 " with a trailing space does not
			/// match the "E0001" row. Most rows use E followed by four digits. The IF_HTTP rows are
			/// the exception: their codes carry a suffix, as in "E9824_IF_HTTP" and
			/// "ETIMING_A_IF_HTTP". A caller must pass those full strings, because "E9824" alone
			/// matches no row.
			/// </summary>
			public string strErrorCode;

			/// <summary>
			/// Holds either IFAll, meaning the row answers for any identifier the caller passes, or
			/// one specific identifier that must equal the caller's argument. Each row's resource
			/// key is built from its code, an underscore and this identifier's name. For example,
			/// E1012 with IF3_5 reads the key "E1012_IF3_5", and E1012 with
			/// IF3_25_Initialize_Finished reads "E1012_IF3_25_Initialize_Finished". IF_HTTP rows
			/// break this pattern: their code already ends in "_IF_HTTP" and is used as the key
			/// unchanged.
			/// </summary>
			public OnsiteKasukonMessageParser.OnsiteIFNumber IFNumber;

			/// <summary>
			/// This text comes from a single EJGetString.getString call made while the static
			/// constructor builds the table. When a row matches, Message hands this stored string
			/// back exactly as stored. It does not call getString again and does no formatting or
			/// substitution on the text.
			/// </summary>
			public string strErrorMessage;

			/// <summary>
			/// Assigns each field straight from its argument, with no checks on the values. Every
			/// call comes from the static constructor with literal codes and identifiers. Only the
			/// message argument comes from another call, namely whatever getString returned for
			/// that row's key.
			/// </summary>
			public OnsiteKasukonErrorInfo(string strErrorCode, OnsiteKasukonMessageParser.OnsiteIFNumber IFNumber, string strErrorMessage)
			{
				// No row is built with a null code, because every code passed here is a string
				// literal. As a result, a null code given to Message never equals any row and
				// always ends in the general fallback rather than an exception.
				this.strErrorCode = strErrorCode;
				this.IFNumber = IFNumber;
				// Whatever value the getString call produced is kept as it is. There is no check
				// for null or empty text, so such a value would only show up when Message returns
				// it to its caller.
				this.strErrorMessage = strErrorMessage;
			}
		}

		/// <summary>
		/// The runtime runs this at most once, before the first use of any static member of the
		/// class. If any one of the getString calls here throws, the runtime wraps the exception in
		/// a TypeInitializationException. Every later use of the class, including
		/// IsCommonOnsiteResponseCode, then fails the same way, so a single failing lookup disables
		/// both public methods for the rest of the run.
		/// </summary>
		static OnsiteKasukonErrorMessage()
		{
			// Rows are grouped by identifier, with the IFAll group first. An IFAll row matches as
			// soon as its code does. Placed before a row for a specific identifier with the same
			// code, it would therefore hide that row for every identifier. Today no IFAll code
			// appears anywhere else in the table. Adding a row means supplying both the row and a
			// resource under the key pattern described above. A new IFAll code also has to be
			// added to IsCommonOnsiteResponseCode, which does not read this array.
			OnsiteKasukonErrorMessage.onsiteKasukonErrorInfoTable = new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo[]
			{
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0001", OnsiteKasukonMessageParser.OnsiteIFNumber.IFAll, EJGetString.getString("E0001_IFAll")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0002", OnsiteKasukonMessageParser.OnsiteIFNumber.IFAll, EJGetString.getString("E0002_IFAll")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0003", OnsiteKasukonMessageParser.OnsiteIFNumber.IFAll, EJGetString.getString("E0003_IFAll")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0011", OnsiteKasukonMessageParser.OnsiteIFNumber.IFAll, EJGetString.getString("E0011_IFAll")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0012", OnsiteKasukonMessageParser.OnsiteIFNumber.IFAll, EJGetString.getString("E0012_IFAll")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0013", OnsiteKasukonMessageParser.OnsiteIFNumber.IFAll, EJGetString.getString("E0013_IFAll")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E9001", OnsiteKasukonMessageParser.OnsiteIFNumber.IFAll, EJGetString.getString("E9001_IFAll")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E9002", OnsiteKasukonMessageParser.OnsiteIFNumber.IFAll, EJGetString.getString("E9002_IFAll")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E9003", OnsiteKasukonMessageParser.OnsiteIFNumber.IFAll, EJGetString.getString("E9003_IFAll")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E9011", OnsiteKasukonMessageParser.OnsiteIFNumber.IFAll, EJGetString.getString("E9011_IFAll")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E9012", OnsiteKasukonMessageParser.OnsiteIFNumber.IFAll, EJGetString.getString("E9012_IFAll")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E9013", OnsiteKasukonMessageParser.OnsiteIFNumber.IFAll, EJGetString.getString("E9013_IFAll")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E9021", OnsiteKasukonMessageParser.OnsiteIFNumber.IFAll, EJGetString.getString("E9021_IFAll")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E9022", OnsiteKasukonMessageParser.OnsiteIFNumber.IFAll, EJGetString.getString("E9022_IFAll")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E9023", OnsiteKasukonMessageParser.OnsiteIFNumber.IFAll, EJGetString.getString("E9023_IFAll")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E9031", OnsiteKasukonMessageParser.OnsiteIFNumber.IFAll, EJGetString.getString("E9031_IFAll")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E9032", OnsiteKasukonMessageParser.OnsiteIFNumber.IFAll, EJGetString.getString("E9032_IFAll")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E9033", OnsiteKasukonMessageParser.OnsiteIFNumber.IFAll, EJGetString.getString("E9033_IFAll")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E9999", OnsiteKasukonMessageParser.OnsiteIFNumber.IFAll, EJGetString.getString("E9999_IFAll")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1012", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_1, EJGetString.getString("E1012_IF3_1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1013", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_1, EJGetString.getString("E1013_IF3_1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1021", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_1, EJGetString.getString("E1021_IF3_1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1022", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_1, EJGetString.getString("E1022_IF3_1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1023", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_1, EJGetString.getString("E1023_IF3_1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1031", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_1, EJGetString.getString("E1031_IF3_1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1032", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_1, EJGetString.getString("E1032_IF3_1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1033", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_1, EJGetString.getString("E1033_IF3_1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1034", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_1, EJGetString.getString("E1034_IF3_1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1035", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_1, EJGetString.getString("E1035_IF3_1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1101", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_1, EJGetString.getString("E1101_IF3_1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E2000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_1, EJGetString.getString("E2000_IF3_1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E2001", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_1, EJGetString.getString("E2001_IF3_1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E2000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF1_9, EJGetString.getString("E2000_IF1_9")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0271", OnsiteKasukonMessageParser.OnsiteIFNumber.IF1_9, EJGetString.getString("E0271_IF1_9")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0272", OnsiteKasukonMessageParser.OnsiteIFNumber.IF1_9, EJGetString.getString("E0272_IF1_9")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0273", OnsiteKasukonMessageParser.OnsiteIFNumber.IF1_9, EJGetString.getString("E0273_IF1_9")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0421", OnsiteKasukonMessageParser.OnsiteIFNumber.IF1_9, EJGetString.getString("E0421_IF1_9")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0422", OnsiteKasukonMessageParser.OnsiteIFNumber.IF1_9, EJGetString.getString("E0422_IF1_9")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0423", OnsiteKasukonMessageParser.OnsiteIFNumber.IF1_9, EJGetString.getString("E0423_IF1_9")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0902", OnsiteKasukonMessageParser.OnsiteIFNumber.IF1_9, EJGetString.getString("E0902_IF1_9")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0905", OnsiteKasukonMessageParser.OnsiteIFNumber.IF1_9, EJGetString.getString("E0905_IF1_9")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1012", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_23, EJGetString.getString("E1012_IF3_23")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1013", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_23, EJGetString.getString("E1013_IF3_23")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1021", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_23, EJGetString.getString("E1021_IF3_23")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1022", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_23, EJGetString.getString("E1022_IF3_23")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1023", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_23, EJGetString.getString("E1023_IF3_23")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1031", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_23, EJGetString.getString("E1031_IF3_23")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1032", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_23, EJGetString.getString("E1032_IF3_23")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1033", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_23, EJGetString.getString("E1033_IF3_23")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1101", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_23, EJGetString.getString("E1101_IF3_23")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E2000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_23, EJGetString.getString("E2000_IF3_23")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1012", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_3, EJGetString.getString("E1012_IF3_3")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1013", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_3, EJGetString.getString("E1013_IF3_3")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1021", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_3, EJGetString.getString("E1021_IF3_3")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1022", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_3, EJGetString.getString("E1022_IF3_3")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1023", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_3, EJGetString.getString("E1023_IF3_3")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1031", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_3, EJGetString.getString("E1031_IF3_3")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1032", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_3, EJGetString.getString("E1032_IF3_3")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1033", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_3, EJGetString.getString("E1033_IF3_3")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1101", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_3, EJGetString.getString("E1101_IF3_3")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1102", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_3, EJGetString.getString("E1102_IF3_3")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E2000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_3, EJGetString.getString("E2000_IF3_3")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E2001", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_3, EJGetString.getString("E2001_IF3_3")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0291", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_3, EJGetString.getString("E0291_IF3_3")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0292", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_3, EJGetString.getString("E0292_IF3_3")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E5000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_3, EJGetString.getString("E5000_IF3_3")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1012", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_25_Initialize_Finished, EJGetString.getString("E1012_IF3_25_Initialize_Finished")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1013", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_25_Initialize_Finished, EJGetString.getString("E1013_IF3_25_Initialize_Finished")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1021", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_25_Initialize_Finished, EJGetString.getString("E1021_IF3_25_Initialize_Finished")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1022", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_25_Initialize_Finished, EJGetString.getString("E1022_IF3_25_Initialize_Finished")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1023", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_25_Initialize_Finished, EJGetString.getString("E1023_IF3_25_Initialize_Finished")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1031", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_25_Initialize_Finished, EJGetString.getString("E1031_IF3_25_Initialize_Finished")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1032", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_25_Initialize_Finished, EJGetString.getString("E1032_IF3_25_Initialize_Finished")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1033", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_25_Initialize_Finished, EJGetString.getString("E1033_IF3_25_Initialize_Finished")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1101", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_25_Initialize_Finished, EJGetString.getString("E1101_IF3_25_Initialize_Finished")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E2000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_25_Initialize_Finished, EJGetString.getString("E2000_IF3_25_Initialize_Finished")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E2000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_28, EJGetString.getString("E2000_IF3_28")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0501", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_28, EJGetString.getString("E0501_IF3_28")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0502", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_28, EJGetString.getString("E0502_IF3_28")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0503", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_28, EJGetString.getString("E0503_IF3_28")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0511", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_28, EJGetString.getString("E0511_IF3_28")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0512", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_28, EJGetString.getString("E0512_IF3_28")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0513", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_28, EJGetString.getString("E0513_IF3_28")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0514", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_28, EJGetString.getString("E0514_IF3_28")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0515", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_28, EJGetString.getString("E0515_IF3_28")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0516", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_28, EJGetString.getString("E0516_IF3_28")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E4000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_28, EJGetString.getString("E4000_IF3_28")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E2000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_21, EJGetString.getString("E2000_IF3_21")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0351", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_21, EJGetString.getString("E0351_IF3_21")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0352", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_21, EJGetString.getString("E0352_IF3_21")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0353", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_21, EJGetString.getString("E0353_IF3_21")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0361", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_21, EJGetString.getString("E0361_IF3_21")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0362", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_21, EJGetString.getString("E0362_IF3_21")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0363", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_21, EJGetString.getString("E0363_IF3_21")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0371", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_21, EJGetString.getString("E0371_IF3_21")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0372", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_21, EJGetString.getString("E0372_IF3_21")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0373", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_21, EJGetString.getString("E0373_IF3_21")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0381", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_21, EJGetString.getString("E0381_IF3_21")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0382", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_21, EJGetString.getString("E0382_IF3_21")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0383", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_21, EJGetString.getString("E0383_IF3_21")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0391", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_21, EJGetString.getString("E0391_IF3_21")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0392", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_21, EJGetString.getString("E0392_IF3_21")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0393", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_21, EJGetString.getString("E0393_IF3_21")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0401", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_21, EJGetString.getString("E0401_IF3_21")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0402", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_21, EJGetString.getString("E0402_IF3_21")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0901", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_21, EJGetString.getString("E0901_IF3_21")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E4000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_21, EJGetString.getString("E4000_IF3_21")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E5000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_21, EJGetString.getString("E5000_IF3_21")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E6000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_21, EJGetString.getString("E6000_IF3_21")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1012", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_7_Initialize, EJGetString.getString("E1012_IF3_7_Initialize")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1013", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_7_Initialize, EJGetString.getString("E1013_IF3_7_Initialize")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1021", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_7_Initialize, EJGetString.getString("E1021_IF3_7_Initialize")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1022", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_7_Initialize, EJGetString.getString("E1022_IF3_7_Initialize")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1023", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_7_Initialize, EJGetString.getString("E1023_IF3_7_Initialize")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1101", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_7_Initialize, EJGetString.getString("E1101_IF3_7_Initialize")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1102", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_7_Initialize, EJGetString.getString("E1102_IF3_7_Initialize")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E2000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_7_Initialize, EJGetString.getString("E2000_IF3_7_Initialize")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E2001", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_7_Initialize, EJGetString.getString("E2001_IF3_7_Initialize")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0171", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_7_Initialize, EJGetString.getString("E0171_IF3_7_Initialize")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0172", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_7_Initialize, EJGetString.getString("E0172_IF3_7_Initialize")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0173", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_7_Initialize, EJGetString.getString("E0173_IF3_7_Initialize")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0175", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_7_Initialize, EJGetString.getString("E0175_IF3_7_Initialize")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1012", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_7_PW1, EJGetString.getString("E1012_IF3_7_PW1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1013", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_7_PW1, EJGetString.getString("E1013_IF3_7_PW1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1021", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_7_PW1, EJGetString.getString("E1021_IF3_7_PW1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1022", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_7_PW1, EJGetString.getString("E1022_IF3_7_PW1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1023", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_7_PW1, EJGetString.getString("E1023_IF3_7_PW1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1101", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_7_PW1, EJGetString.getString("E1101_IF3_7_PW1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1102", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_7_PW1, EJGetString.getString("E1102_IF3_7_PW1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E2000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_7_PW1, EJGetString.getString("E2000_IF3_7_PW1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E2001", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_7_PW1, EJGetString.getString("E2001_IF3_7_PW1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0171", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_7_PW1, EJGetString.getString("E0171_IF3_7_PW1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0172", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_7_PW1, EJGetString.getString("E0172_IF3_7_PW1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0173", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_7_PW1, EJGetString.getString("E0173_IF3_7_PW1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0175", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_7_PW1, EJGetString.getString("E0175_IF3_7_PW1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1012", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_5, EJGetString.getString("E1012_IF3_5")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1013", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_5, EJGetString.getString("E1013_IF3_5")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1021", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_5, EJGetString.getString("E1021_IF3_5")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1022", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_5, EJGetString.getString("E1022_IF3_5")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1023", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_5, EJGetString.getString("E1023_IF3_5")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1031", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_5, EJGetString.getString("E1031_IF3_5")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1032", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_5, EJGetString.getString("E1032_IF3_5")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1033", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_5, EJGetString.getString("E1033_IF3_5")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1101", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_5, EJGetString.getString("E1101_IF3_5")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1102", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_5, EJGetString.getString("E1102_IF3_5")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E2000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_5, EJGetString.getString("E2000_IF3_5")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0281", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_5, EJGetString.getString("E0281_IF3_5")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0282", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_5, EJGetString.getString("E0282_IF3_5")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0283", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_5, EJGetString.getString("E0283_IF3_5")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0284", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_5, EJGetString.getString("E0284_IF3_5")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0285", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_5, EJGetString.getString("E0285_IF3_5")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0286", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_5, EJGetString.getString("E0286_IF3_5")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1012", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_9_PW3, EJGetString.getString("E1012_IF3_9_PW3")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1013", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_9_PW3, EJGetString.getString("E1013_IF3_9_PW3")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1021", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_9_PW3, EJGetString.getString("E1021_IF3_9_PW3")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1022", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_9_PW3, EJGetString.getString("E1022_IF3_9_PW3")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1023", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_9_PW3, EJGetString.getString("E1023_IF3_9_PW3")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1031", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_9_PW3, EJGetString.getString("E1031_IF3_9_PW3")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1032", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_9_PW3, EJGetString.getString("E1032_IF3_9_PW3")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1033", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_9_PW3, EJGetString.getString("E1033_IF3_9_PW3")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1101", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_9_PW3, EJGetString.getString("E1101_IF3_9_PW3")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1102", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_9_PW3, EJGetString.getString("E1102_IF3_9_PW3")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E2000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_9_PW3, EJGetString.getString("E2000_IF3_9_PW3")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E2001", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_9_PW3, EJGetString.getString("E2001_IF3_9_PW3")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0041", OnsiteKasukonMessageParser.OnsiteIFNumber.IF1_5, EJGetString.getString("E0041_IF1_5")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0042", OnsiteKasukonMessageParser.OnsiteIFNumber.IF1_5, EJGetString.getString("E0042_IF1_5")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0043", OnsiteKasukonMessageParser.OnsiteIFNumber.IF1_5, EJGetString.getString("E0043_IF1_5")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0044", OnsiteKasukonMessageParser.OnsiteIFNumber.IF1_5, EJGetString.getString("E0044_IF1_5")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E4000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF1_5, EJGetString.getString("E4000_IF1_5")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E2000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_11, EJGetString.getString("E2000_IF3_11")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0041", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_11, EJGetString.getString("E0041_IF3_11")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0042", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_11, EJGetString.getString("E0042_IF3_11")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0043", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_11, EJGetString.getString("E0043_IF3_11")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0045", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_11, EJGetString.getString("E0045_IF3_11")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0121", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_11, EJGetString.getString("E0121_IF3_11")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0122", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_11, EJGetString.getString("E0122_IF3_11")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0123", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_11, EJGetString.getString("E0123_IF3_11")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0124", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_11, EJGetString.getString("E0124_IF3_11")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0131", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_11, EJGetString.getString("E0131_IF3_11")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0132", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_11, EJGetString.getString("E0132_IF3_11")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0134", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_11, EJGetString.getString("E0134_IF3_11")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0141", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_11, EJGetString.getString("E0141_IF3_11")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0142", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_11, EJGetString.getString("E0142_IF3_11")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0151", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_11, EJGetString.getString("E0151_IF3_11")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0152", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_11, EJGetString.getString("E0152_IF3_11")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0161", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_11, EJGetString.getString("E0161_IF3_11")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0162", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_11, EJGetString.getString("E0162_IF3_11")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0163", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_11, EJGetString.getString("E0163_IF3_11")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0164", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_11, EJGetString.getString("E0164_IF3_11")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0171", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_11, EJGetString.getString("E0171_IF3_11")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0172", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_11, EJGetString.getString("E0172_IF3_11")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0173", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_11, EJGetString.getString("E0173_IF3_11")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0175", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_11, EJGetString.getString("E0175_IF3_11")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0191", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_11, EJGetString.getString("E0191_IF3_11")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0192", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_11, EJGetString.getString("E0192_IF3_11")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E4000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_11, EJGetString.getString("E4000_IF3_11")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E5000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_11, EJGetString.getString("E5000_IF3_11")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E6000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_11, EJGetString.getString("E6000_IF3_11")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1012", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_9_PW1, EJGetString.getString("E1012_IF3_9_PW1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1013", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_9_PW1, EJGetString.getString("E1013_IF3_9_PW1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1021", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_9_PW1, EJGetString.getString("E1021_IF3_9_PW1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1022", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_9_PW1, EJGetString.getString("E1022_IF3_9_PW1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1023", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_9_PW1, EJGetString.getString("E1023_IF3_9_PW1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1031", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_9_PW1, EJGetString.getString("E1031_IF3_9_PW1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1032", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_9_PW1, EJGetString.getString("E1032_IF3_9_PW1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1033", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_9_PW1, EJGetString.getString("E1033_IF3_9_PW1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1101", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_9_PW1, EJGetString.getString("E1101_IF3_9_PW1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1102", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_9_PW1, EJGetString.getString("E1102_IF3_9_PW1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E2000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_9_PW1, EJGetString.getString("E2000_IF3_9_PW1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E2001", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_9_PW1, EJGetString.getString("E2001_IF3_9_PW1")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E2000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_13, EJGetString.getString("E2000_IF3_13")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0311", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_13, EJGetString.getString("E0311_IF3_13")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0312", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_13, EJGetString.getString("E0312_IF3_13")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0313", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_13, EJGetString.getString("E0313_IF3_13")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0314", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_13, EJGetString.getString("E0314_IF3_13")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0321", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_13, EJGetString.getString("E0321_IF3_13")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0322", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_13, EJGetString.getString("E0322_IF3_13")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0323", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_13, EJGetString.getString("E0323_IF3_13")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0324", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_13, EJGetString.getString("E0324_IF3_13")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0325", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_13, EJGetString.getString("E0325_IF3_13")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0326", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_13, EJGetString.getString("E0326_IF3_13")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E4000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_13, EJGetString.getString("E4000_IF3_13")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E5000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_13, EJGetString.getString("E5000_IF3_13")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E6000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_13, EJGetString.getString("E6000_IF3_13")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0321", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ForcePasswordChange, EJGetString.getString("E0321_IF_ForcePasswordChange")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0322", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ForcePasswordChange, EJGetString.getString("E0322_IF_ForcePasswordChange")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0323", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ForcePasswordChange, EJGetString.getString("E0323_IF_ForcePasswordChange")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0324", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ForcePasswordChange, EJGetString.getString("E0324_IF_ForcePasswordChange")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0325", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ForcePasswordChange, EJGetString.getString("E0325_IF_ForcePasswordChange")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0326", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ForcePasswordChange, EJGetString.getString("E0326_IF_ForcePasswordChange")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0908", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ForcePasswordChange, EJGetString.getString("E0908_IF_ForcePasswordChange")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1012", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ForcePasswordChange, EJGetString.getString("E1012_IF_ForcePasswordChange")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1013", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ForcePasswordChange, EJGetString.getString("E1013_IF_ForcePasswordChange")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1021", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ForcePasswordChange, EJGetString.getString("E1021_IF_ForcePasswordChange")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1022", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ForcePasswordChange, EJGetString.getString("E1022_IF_ForcePasswordChange")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1023", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ForcePasswordChange, EJGetString.getString("E1023_IF_ForcePasswordChange")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1031", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ForcePasswordChange, EJGetString.getString("E1031_IF_ForcePasswordChange")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1032", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ForcePasswordChange, EJGetString.getString("E1032_IF_ForcePasswordChange")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1033", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ForcePasswordChange, EJGetString.getString("E1033_IF_ForcePasswordChange")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1101", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ForcePasswordChange, EJGetString.getString("E1101_IF_ForcePasswordChange")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1102", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ForcePasswordChange, EJGetString.getString("E1102_IF_ForcePasswordChange")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E2000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ForcePasswordChange, EJGetString.getString("E2000_IF_ForcePasswordChange")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E2001", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ForcePasswordChange, EJGetString.getString("E2001_IF_ForcePasswordChange")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E2000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_19, EJGetString.getString("E2000_IF3_19")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0211", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_19, EJGetString.getString("E0211_IF3_19")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0212", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_19, EJGetString.getString("E0212_IF3_19")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0213", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_19, EJGetString.getString("E0213_IF3_19")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0221", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_19, EJGetString.getString("E0221_IF3_19")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0222", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_19, EJGetString.getString("E0222_IF3_19")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0223", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_19, EJGetString.getString("E0223_IF3_19")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0231", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_19, EJGetString.getString("E0231_IF3_19")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0232", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_19, EJGetString.getString("E0232_IF3_19")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0233", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_19, EJGetString.getString("E0233_IF3_19")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0234", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_19, EJGetString.getString("E0234_IF3_19")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0341", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_19, EJGetString.getString("E0341_IF3_19")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0342", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_19, EJGetString.getString("E0342_IF3_19")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0343", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_19, EJGetString.getString("E0343_IF3_19")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0344", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_19, EJGetString.getString("E0344_IF3_19")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0901", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_19, EJGetString.getString("E0901_IF3_19")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E4000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_19, EJGetString.getString("E4000_IF3_19")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E5000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_19, EJGetString.getString("E5000_IF3_19")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E6000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_19, EJGetString.getString("E6000_IF3_19")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1012", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_25_Application_Started, EJGetString.getString("E1012_IF3_25_Application_Started")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1013", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_25_Application_Started, EJGetString.getString("E1013_IF3_25_Application_Started")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1021", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_25_Application_Started, EJGetString.getString("E1021_IF3_25_Application_Started")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1022", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_25_Application_Started, EJGetString.getString("E1022_IF3_25_Application_Started")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1023", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_25_Application_Started, EJGetString.getString("E1023_IF3_25_Application_Started")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1031", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_25_Application_Started, EJGetString.getString("E1031_IF3_25_Application_Started")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1032", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_25_Application_Started, EJGetString.getString("E1032_IF3_25_Application_Started")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1033", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_25_Application_Started, EJGetString.getString("E1033_IF3_25_Application_Started")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1101", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_25_Application_Started, EJGetString.getString("E1101_IF3_25_Application_Started")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E2000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF3_25_Application_Started, EJGetString.getString("E2000_IF3_25_Application_Started")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0271", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ElemAuth, EJGetString.getString("E0271_IF_ElemAuth")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0272", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ElemAuth, EJGetString.getString("E0272_IF_ElemAuth")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0273", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ElemAuth, EJGetString.getString("E0273_IF_ElemAuth")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0907", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ElemAuth, EJGetString.getString("E0907_IF_ElemAuth")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E0909", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ElemAuth, EJGetString.getString("E0909_IF_ElemAuth")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1012", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ElemAuth, EJGetString.getString("E1012_IF_ElemAuth")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1013", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ElemAuth, EJGetString.getString("E1013_IF_ElemAuth")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1021", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ElemAuth, EJGetString.getString("E1021_IF_ElemAuth")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1022", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ElemAuth, EJGetString.getString("E1022_IF_ElemAuth")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1023", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ElemAuth, EJGetString.getString("E1023_IF_ElemAuth")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1031", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ElemAuth, EJGetString.getString("E1031_IF_ElemAuth")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1032", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ElemAuth, EJGetString.getString("E1032_IF_ElemAuth")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1033", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ElemAuth, EJGetString.getString("E1033_IF_ElemAuth")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1034", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ElemAuth, EJGetString.getString("E1034_IF_ElemAuth")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1035", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ElemAuth, EJGetString.getString("E1035_IF_ElemAuth")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E1101", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ElemAuth, EJGetString.getString("E1101_IF_ElemAuth")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E2000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ElemAuth, EJGetString.getString("E2000_IF_ElemAuth")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E2010", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ElemAuth, EJGetString.getString("E2010_IF_ElemAuth")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E4000", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_ElemAuth, EJGetString.getString("E4000_IF_ElemAuth")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E9824_IF_HTTP", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_HTTP, EJGetString.getString("E9824_IF_HTTP")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E9710_IF_HTTP", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_HTTP, EJGetString.getString("E9710_IF_HTTP")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E9841_IF_HTTP", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_HTTP, EJGetString.getString("E9841_IF_HTTP")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E9811_IF_HTTP", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_HTTP, EJGetString.getString("E9811_IF_HTTP")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E9851_IF_HTTP", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_HTTP, EJGetString.getString("E9851_IF_HTTP")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E9855_IF_HTTP", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_HTTP, EJGetString.getString("E9855_IF_HTTP")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E9850_IF_HTTP", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_HTTP, EJGetString.getString("E9850_IF_HTTP")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E9815_IF_HTTP", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_HTTP, EJGetString.getString("E9815_IF_HTTP")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E9809_IF_HTTP", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_HTTP, EJGetString.getString("E9809_IF_HTTP")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E9814_IF_HTTP", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_HTTP, EJGetString.getString("E9814_IF_HTTP")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E9813_IF_HTTP", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_HTTP, EJGetString.getString("E9813_IF_HTTP")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E9816_IF_HTTP", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_HTTP, EJGetString.getString("E9816_IF_HTTP")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E9810_IF_HTTP", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_HTTP, EJGetString.getString("E9810_IF_HTTP")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("E9800_IF_HTTP", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_HTTP, EJGetString.getString("E9800_IF_HTTP")),
				new OnsiteKasukonErrorMessage.OnsiteKasukonErrorInfo("ETIMING_A_IF_HTTP", OnsiteKasukonMessageParser.OnsiteIFNumber.IF_HTTP, EJGetString.getString("ETIMING_A_IF_HTTP"))
			};
		}

		/// <summary>
		/// Returns the text for a code as reported under a given identifier. It scans rows in order
		/// and skips those whose code differs. A row with the same code wins at once if it is
		/// IFAll, or if its identifier equals IFNumber; otherwise the scan moves on. If no row
		/// wins, it returns the E9999_IFAll text. Passing IFAll as the argument resolves only codes
		/// whose rows are themselves IFAll. Identifier-specific rows never equal IFAll, so "E2000"
		/// with IFAll falls back.
		/// </summary>
		public static string Message(string strErrorCode, OnsiteKasukonMessageParser.OnsiteIFNumber IFNumber)
		{
			// Each path assigns this just before returning, so the method has three exits: an
			// IFAll hit, a hit on the exact identifier, and the fallback.
			string result;
			// This is a plain linear scan with no index or dictionary. A hit costs as many
			// comparisons as there are rows before it, and a miss compares the code against every
			// row before reaching the fallback. The table is never resized or reassigned after the
			// constructor, so reading its Length on each pass always sees the same bound.
			for (int i = 0; i < OnsiteKasukonErrorMessage.onsiteKasukonErrorInfoTable.Length; i++)
			{
				// Rows whose code differs are skipped before their identifier is looked at. A null
				// strErrorCode is compared without throwing, but it equals no row, because every
				// row's code is a literal. A null code therefore walks the whole table and reaches
				// the fallback.
				if (strErrorCode == OnsiteKasukonErrorMessage.onsiteKasukonErrorInfoTable[i].strErrorCode)
				{
					// This test comes before the identifier comparison, so an IFAll row answers
					// for whatever identifier the caller passed. For example, Message("E9001",
					// IF3_13) stops at the E9001 row, sees IFAll, and returns the text stored for
					// "E9001_IFAll" without checking IF3_13 at all.
					if (OnsiteKasukonErrorMessage.onsiteKasukonErrorInfoTable[i].IFNumber == OnsiteKasukonMessageParser.OnsiteIFNumber.IFAll)
					{
						// This is the shared text for a common code. Because the return happens
						// here, no later row with the same code is ever examined.
						result = OnsiteKasukonErrorMessage.onsiteKasukonErrorInfoTable[i].strErrorMessage;
						return result;
					}
					// A row with the right code but another identifier is not an answer: the loop
					// continues to later rows with the same code. Example: Message("E2000",
					// IF3_28) passes the E2000 rows for IF3_1, IF1_9, IF3_23, IF3_3 and
					// IF3_25_Initialize_Finished, since each identifier differs. It then stops at
					// the E2000 row for IF3_28 and returns the text stored for "E2000_IF3_28".
					if (IFNumber == OnsiteKasukonErrorMessage.onsiteKasukonErrorInfoTable[i].IFNumber)
					{
						// The first row whose code and identifier both match supplies the text.
						// Its key was built as code plus identifier name, so the text is specific
						// to this pair rather than to the code alone.
						result = OnsiteKasukonErrorMessage.onsiteKasukonErrorInfoTable[i].strErrorMessage;
						return result;
					}
				}
			}
			// Reached when no row qualifies. That covers an unknown code, a null code, or a known
			// code that has no row under the given identifier. For example, E0501 exists only for
			// IF3_28, so Message("E0501", IF3_21) ends here. So does Message("E1034", IF3_23),
			// because E1034 is listed only for IF3_1 and IF_ElemAuth. Unlike table hits, this text
			// is fetched from getString on every miss instead of being read from the stored E9999
			// row. A caller cannot tell this fallback from a real E9999 hit by the returned
			// string.
			result = EJGetString.getString("E9999_IFAll");
			// The same general text is returned for every kind of miss, so callers that need to
			// know whether a code was recognised cannot learn it from this method.
			return result;
		}

		/// <summary>
		/// Reports whether a code is one of those that the table marks IFAll, which Message
		/// resolves to the same text for any identifier. It does not consult the table. It tests a
		/// literal list of the same codes: E0001 to E0003, E0011 to E0013, the twelve E90xx codes
		/// and E9999. A new common code has to be added both here and as an IFAll table row, or the
		/// two will disagree.
		/// </summary>
		public static bool IsCommonOnsiteResponseCode(string strErrorResponseCode)
		{
			// Set on both branches of the single test below, so the method ends through one
			// return.
			bool result;
			// The chain of != tests is true only when the code differs from every listed code, and
			// that gives false. One equal code breaks the chain and gives true. Comparisons are
			// ordinal and case-sensitive, and a null argument differs from every literal, so null
			// returns false. Example: "E9012" fails the eleventh test, so the result is true.
			// "E1012" passes all nineteen and returns false, because in the table it exists only
			// under specific identifiers.
			if (strErrorResponseCode != "E0001" && strErrorResponseCode != "E0002" && strErrorResponseCode != "E0003" && strErrorResponseCode != "E0011" && strErrorResponseCode != "E0012" && strErrorResponseCode != "E0013" && strErrorResponseCode != "E9001" && strErrorResponseCode != "E9002" && strErrorResponseCode != "E9003" && strErrorResponseCode != "E9011" && strErrorResponseCode != "E9012" && strErrorResponseCode != "E9013" && strErrorResponseCode != "E9021" && strErrorResponseCode != "E9022" && strErrorResponseCode != "E9023" && strErrorResponseCode != "E9031" && strErrorResponseCode != "E9032" && strErrorResponseCode != "E9033" && strErrorResponseCode != "E9999")
			{
				// A false result means the code is not one of the shared codes. Its text in
				// Message then depends on the identifier passed, and it may fall back to the
				// E9999_IFAll text when that identifier has no row for it.
				result = false;
			}
			else
			{
				// A true result means Message returns the same stored text for this code under any
				// identifier, because its table row is marked IFAll.
				result = true;
			}
			// The result only reflects the literal list above, so it stays correct only while that
			// list matches the IFAll rows built in the static constructor.
			return result;
		}
	}
}
