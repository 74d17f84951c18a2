/*
 * Reads and writes the phone application's per-user settings as values under one current-user
 * registry key, with a setter and getter for each setting. Setters validate or skip bad input and
 * then write a DWORD or a string. Getters read with a default and, when the cast of the stored
 * value throws, rewrite a default and return it. setDefaultParam writes defaults for most settings
 * and sets the initialized flag last. Some setters also update SoundPlayer's static state, and the
 * startup setting also maintains a Run entry; separate helpers scan installed programs and parse
 * the default mail command.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace _050Plus
{
	/// <summary>
	/// Every member is static, so callers use the class directly and no instance state is shared.
	/// </summary>
	public class SettingsRegistry
	{
		/// <summary>
		/// Saved sub-page (SubPage) values that MainForm acts on at start.
		/// </summary>
		public enum subSetting
		{
			m_ContractFin = 3,
			m_CancellationConfirm = 4,
			m_Cancellationcom = 5,
		}

		private static SettingsRegistry instance = new SettingsRegistry();

		/// <summary>
		/// The static Registry.GetValue/SetValue calls need the hive name inside the path, while
		/// getRegString opens the relative SHORT_KEY_NAME under Registry.CurrentUser; both strings
		/// must name the same key.
		/// </summary>
		private static readonly string KEY_NAME = "HKEY_CURRENT_USER\\Software\\050plus\\settings";
		private static readonly string SHORT_KEY_NAME = "Software\\050plus\\settings";

		// パラメータ（レジストリエントリ）

		//  1.初期化済みフラグ
		private static readonly string APP_INITIALIZED = "AppInitialized";
		//  2.着信音
		private static readonly string APP_RINGTONE = "RingTone";
		//  3.発信着信者番号
		private static readonly string APP_CALLER_ID = "CallerId";
		//  4.ダイヤルトーンの有無
		private static readonly string APP_KEYPAD_DTMF = "KeypadDtmf";
		//  5.着信音
		private static readonly string APP_RING_FILE = "RingFile";
		//  6.保留音
		private static readonly string APP_HOLD_FILE = "HoldFile";
		//  7.出力音量
		private static readonly string APP_OUT_VOLUME = "OutVolume";
		//  8.出力サウンドデバイス
		private static readonly string APP_OUT_DEVICE = "OutDevice";
		//  9.入力音量(マイク)
		private static readonly string APP_IN_VOLUME = "InVolume";
		// 10.入力サウンドデバイス(マイク)
		private static readonly string APP_IN_DEVICE = "InDevice";
		// 11.残金額
		private static readonly string APP_AMOUNT = "Amount";
		// 12.スタートアップ
		private static readonly string APP_STARTUP = "Startup";
		// 13.プラン
		private static readonly string APP_PLAN = "Plan";
		// 14.インストールパス
		private static readonly string APP_INSTPATH = "InstallPath";
		// 15.起動時に送信するログの設定
		private static readonly string APP_SEND_LOG = "SendLog";
		// 16.起動時に送信する時刻
		private static readonly string APP_SEND_LOG_TIME = "SendLogTime";
		// 17.TAB
		private static readonly string APP_TABPAGE = "TabIndex";
		// 18.SUB
		private static readonly string APP_SUBPAGE = "SubPage";		

		// 旧バージョンアプリチェック
		private static readonly string OLDAPL_KEY_NAME = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";
        /// <summary>
        /// Returns true as soon as any machine-wide uninstall entry has a DisplayName of exactly
        /// "050 plus", and false after scanning all of them.
        /// </summary>
        public static bool getOldverApplication()
        {
			RegistryKey hUninstall = Registry.LocalMachine.OpenSubKey(OLDAPL_KEY_NAME);
			string[] name = hUninstall.GetSubKeyNames();
			hUninstall.Close();

			foreach (string each in name) {
				// A subkey that cannot be opened yields null, and the resulting
				// NullReferenceException is swallowed so the scan moves on to the next entry.
				try {
					string keyName = OLDAPL_KEY_NAME + each;
					RegistryKey hEntry = Registry.LocalMachine.OpenSubKey(keyName);
					hEntry.GetSubKeyNames();
					string appName = (string)hEntry.GetValue("DisplayName");
					hEntry.Close();

					if (appName != null && appName == "050 plus") {
						return true;
					}
				}
				catch (NullReferenceException){}
			}
			return false;
		}

		// 初期化済みフラグ
		public static void setInitialized(bool value)
		{
			// レジストリの更新
			int iVal = 0;
			if (value) iVal = 1;
			// Booleans are stored as DWORD 1 or 0; the getters treat any nonzero value as true.
			Registry.SetValue(KEY_NAME, APP_INITIALIZED, iVal, RegistryValueKind.DWord);
		}
		// 初期化済みフラグ取得
		public static bool getInitialized()
		{
			// レジストリの参照
			int iVal = 0;
			// GetValue returns null when the settings key does not exist yet, so a first run
			// reports false; a non-integer value makes the cast throw and also reads as false.
			if (Registry.GetValue(KEY_NAME, APP_INITIALIZED, 0) != null)
			{
				try {
					iVal = (int)Registry.GetValue(KEY_NAME, APP_INITIALIZED, 0);
				} catch {}
			}
			return iVal != 0;
		}
		// 着信音ファイルの設定
		public static void setFileRinging(string filepath)
		{
			// An empty path is ignored and changes neither the registry nor SoundPlayer; a null
			// path throws on Length.
			if (filepath.Length == 0)
				return;

			// レジストリの更新
			Registry.SetValue(KEY_NAME, APP_RING_FILE, filepath, RegistryValueKind.String);
			// Keeps SoundPlayer's current ring file equal to the saved one, which getFileRinging
			// then uses as its fallback.
			SoundPlayer.ringing_waveFile = filepath;
		}
		// 着信音ファイルの取得
		public static string getFileRinging()
		{
			// A missing value returns SoundPlayer's current file; a missing key makes GetValue
			// return null, which the string cast passes through instead of throwing.
			try
			{
				// レジストリの参照
				return (string)Registry.GetValue(KEY_NAME, APP_RING_FILE,SoundPlayer.ringing_waveFile);
			}
			catch
			{
				// レジストリの更新(不当な値が設定されていた場合)
				setFileRinging(SoundPlayer.ringing_waveFile);
				return SoundPlayer.ringing_waveFile;
			}
		}
		// 保留音ファイルの設定
		public static void setFileHold(int idx)
		{
			// Out-of-range indexes are clamped rather than rejected: 5 or -1 becomes 0, which is
			// both stored and handed to SoundPlayer.SetHoldFile.
			int index = idx;

			// 不当な値の場合
			if (index < 0
			|| index > 2)
			{
				index = 0;
			}
			// Failures from the registry write or from SoundPlayer are swallowed, so callers get
			// no signal.
			try
			{
				// レジストリの更新
				Registry.SetValue(KEY_NAME, APP_HOLD_FILE, index,
									RegistryValueKind.DWord);
				SoundPlayer.SetHoldFile(index);
			}
			catch {}
		}
		// 保留音ファイルの取得
		public static int getFileHold()
		{
			try
			{
				// レジストリの参照
				return (int)Registry.GetValue(KEY_NAME,
								APP_HOLD_FILE, SoundPlayer.hold_waveIndex);
			}
			catch
			{
				// レジストリの更新(不当な値が設定されていた場合)
				setFileHold(SoundPlayer.hold_waveIndex);
				return SoundPlayer.hold_waveIndex;
			}
		}
		// 出力音量の設定
		public static bool setVolumeRing(int value)
		{
			// 不当な値の場合
			if (value < 0 || value > 100)
			{
				// Values outside 0 to 100 are rejected with false and nothing is written, e.g. 150
				// leaves the stored volume unchanged.
				return false;
			}

			// レジストリの更新
			Registry.SetValue(KEY_NAME, APP_OUT_VOLUME, value, RegistryValueKind.DWord);

			return true;
		}
		// 出力音量の取得
		public static int getVolumeRing()
		{
			// A missing value reads as 100, and a value that is not a DWORD is overwritten with
			// 100.
			try
			{
				// レジストリの参照
				return (int)Registry.GetValue(KEY_NAME, APP_OUT_VOLUME, 100);
			}
			catch
			{
				// レジストリの更新(不当な値が設定されていた場合)
				setVolumeRing(100);
				return 100;
			}
		}
		// 入力音量(マイク)の設定
		public static bool setVolumeMic(int value)
		{
			// 不当な値の場合
			if (value < 0 || value > 100)
			{
				return false;
			}

			// レジストリの更新
			Registry.SetValue(KEY_NAME, APP_IN_VOLUME, value, RegistryValueKind.DWord);

			return true;
		}
		// 入力音量(マイク)の取得
		public static int getVolumeMic()
		{
			// Same fallback as the output volume: 100 for a missing or unreadable value.
			try
			{
				// レジストリの参照
				return (int)Registry.GetValue(KEY_NAME, APP_IN_VOLUME, 100);
			}
			catch
			{
				// レジストリの更新(不当な値が設定されていた場合)
				setVolumeMic(100);
				return 100;
			}
		}
		// 発信着信者番号の設定
		public static void setCallerId(bool value)
		{
			// レジストリの更新
			int iVal = 0;
			if (value) iVal = 1;
			Registry.SetValue(KEY_NAME, APP_CALLER_ID, iVal, RegistryValueKind.DWord);
		}
		// 発信着信者番号の取得
		public static bool getCallerId()
		{
			try
			{
				// レジストリの参照
				return (int)Registry.GetValue(KEY_NAME, APP_CALLER_ID, 0) == 0 ? false : true;
			}
			catch
			{
				// レジストリの更新(不当な値が設定されていた場合)
				setCallerId(true);
				return true;
			}
		}
		// ダイヤルトーンの有無の設定
		public static void setKeypadDtmf(bool value)
		{
			// レジストリの更新
			int iVal = 0;
			if (value) iVal = 1;
			Registry.SetValue(KEY_NAME, APP_KEYPAD_DTMF, iVal, RegistryValueKind.DWord);
		}
		// ダイヤルトーンの有無の取得
		public static bool getKeypadDtmf()
		{
			try
			{
				// レジストリの参照
				return (int)Registry.GetValue(KEY_NAME, APP_KEYPAD_DTMF, 1) == 0 ? false : true;
			}
			catch
			{
				// レジストリの更新(不当な値が設定されていた場合)
				setKeypadDtmf(true);
				return true;
			}
		}
		// 残金額の設定
		public static void setAmount(bool value)
		{
			// レジストリの更新
			int iVal = 0;
			if (value) iVal = 1;
			Registry.SetValue(KEY_NAME, APP_AMOUNT, iVal, RegistryValueKind.DWord);
		}
		// 残金額の取得
		static public bool getAmount()
		{
			try
			{
				// レジストリの参照
				return (int)Registry.GetValue(KEY_NAME, APP_AMOUNT, 1) == 0 ? false : true;
			}
			catch
			{
				// レジストリの更新(不当な値が設定されていた場合)
				setAmount(true);
				return true;
			}
		}
		// 起動時に送信するログの設定
		public static void setSendLog(bool value)
		{
			// レジストリの更新
			int iVal = 0;
			if (value) iVal = 1;
			Registry.SetValue(KEY_NAME, APP_SEND_LOG, iVal, RegistryValueKind.DWord);
		}
		// 起動時に送信するログの取得
		public static bool getSendLog()
		{
			try
			{
				// レジストリの参照
				return (int)Registry.GetValue(KEY_NAME, APP_SEND_LOG, 0)==0?false:true;
			}
			catch
			{
				// レジストリの更新(不当な値が設定されていた場合)
				setSendLog(false);
				return false;
			}
		}
		// 起動時に送信する時刻の設定
		public static void setSendLogTime(string time)
		{
			// An empty time string is ignored; a null one throws on Length.
			if (time.Length == 0)
				return;

			// レジストリの更新
			Registry.SetValue(KEY_NAME, APP_SEND_LOG_TIME,time, RegistryValueKind.String);
		}
		// 起動時に送信する時刻の取得
		public static string getSendLogTime()
		{
			// new DateTime() is DateTime.MinValue, and its ToString text follows the current
			// culture, so the stored default differs between user locales.
			DateTime defaultDate = new DateTime();
			try
			{
				// レジストリの参照
				return (string)Registry.GetValue(KEY_NAME, APP_SEND_LOG_TIME,defaultDate.ToString());
			}
			catch
			{
				// レジストリの更新(不当な値が設定されていた場合)
				setSendLogTime(defaultDate.ToString());
				return defaultDate.ToString();
			}
		}
		// インストールパス
		public static string getInstallPath()
		{
			string sPath;

			// レジストリの参照
			try
			{
				// When the settings key is missing, GetValue returns null, which is not equal to
				// "" and is returned as null.
				sPath = (string)Registry.GetValue(KEY_NAME, APP_INSTPATH, "");
			}
			catch
			{
				sPath = "";
			}

			// 新規の場合には、起動ファイル名を格納
			if (sPath == "")
			{
				// The path is wrapped in quotes so it can be used directly as a Run-key command
				// even when it contains spaces.
				sPath = "\"" + Application.ExecutablePath + "\"";
				// Replace is case-sensitive and applies anywhere in the string, e.g.
				// C:\APP\050PLUS.EXE becomes "C:\APP\050PLUS.exe" with quotes.
				sPath = sPath.Replace(".EXE", ".exe");
				Registry.SetValue(KEY_NAME, APP_INSTPATH, sPath, RegistryValueKind.String);
			}

			return sPath;
		}
		// スタートアップアプリケーションの起動/停止
		public static int setStartupApl(bool value)
		{
			// -1 is returned only when no install path is available; otherwise the Run entry is
			// added or removed and 0 is returned.
			int retNum = -1;
			string path = getInstallPath();
			if (path.Length == 0)
			{
				return retNum;
			}

			// レジストリの参照
			RegistryKey hRun = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);

			// スタートアップアプリケーションの更新
			if (value)
			{
				// The Run value "050plusWin" holds the quoted executable path, so the application
				// starts at user logon.
				hRun.SetValue("050plusWin", path);
			}
			else
			{
				try
				{
					if (hRun.GetValue("050plusWin") != null)
					{
						// Passing false lets DeleteValue skip a missing value without throwing.
						hRun.DeleteValue("050plusWin", false);
					}
				}
				catch { }
			}
			hRun.Close();

			return 0;
		}
		// スタートアップ起動
		public static int setStartup(bool value)
		{
			// スタートアップアプリケーションの起動/停止
			if (setStartupApl(value) == -1)
			{
				return -1;
			}

			// レジストリの更新
			int iVal = 0;
			if (value) iVal = 1;
			Registry.SetValue(KEY_NAME, APP_STARTUP, iVal, RegistryValueKind.DWord);

			return 0;
		}
		// スタートアップ起動
		public static bool getStartup()
		{
			// An unreadable value goes through setStartup(true), which also writes the Run entry,
			// not only the flag.
			try
			{
				// レジストリの参照
				return (int)Registry.GetValue(KEY_NAME, APP_STARTUP, 1)==0?false:true;
			}
			catch
			{
				// レジストリの更新(不当な値が設定されていた場合)
				setStartup(true);
				return true;
			}
		}
		// 着信音再生
		public static void setRingtone(bool value)
		{
			// レジストリの更新
			int iVal = 0;
			if (value) iVal = 1;
			Registry.SetValue(KEY_NAME, APP_RINGTONE, iVal, RegistryValueKind.DWord);
		}
		// 着信音再生
		public static bool getRingtone()
		{
			try
			{
				// レジストリの参照
				return (int)Registry.GetValue(KEY_NAME, APP_RINGTONE, 1)==0?false:true;
			}
			catch
			{
				// レジストリの更新(不当な値が設定されていた場合)
				setRingtone(true);
				return true;
			}
		}
		// プラン
		public static void setMobilePlan(int value)
		{
			try
			{
				// レジストリの更新
				Registry.SetValue(KEY_NAME, APP_PLAN, value, RegistryValueKind.DWord);
			}
			catch (Exception e)
			{
				Console.WriteLine("setMobilePlan: " + e.Message);
			}
		}
		// プラン
		public static int getMobilePlan()
		{
			try
			{
				// レジストリの参照
				return (int)Registry.GetValue(KEY_NAME, APP_PLAN, DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_DOCOMO_XI);
			}
			catch (Exception e)
			{
				Console.WriteLine("getMobilePlan: " + e.Message);

				// レジストリの更新(不当な値が設定されていた場合)
				int value = (int)DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_DOCOMO_XI;
				setMobilePlan(value);
				return value;
			}
		}
		// 出力サウンドデバイス
		public static void setOutDevice(string OutDevice)
		{
			if (OutDevice.Length == 0)
				return;

			// レジストリの更新
			Registry.SetValue(KEY_NAME, APP_OUT_DEVICE, OutDevice, RegistryValueKind.String);
		}
		// 出力サウンドデバイス
		public static string getOutDevice()
		{
			// An empty result, from a missing key, is replaced by "DefaultDevice" and written back
			// so later reads find it.
			string sOutDevice = getRegString(APP_OUT_DEVICE);
			if (sOutDevice.Length == 0)
			{
				sOutDevice = "DefaultDevice";
				setOutDevice(sOutDevice);
			}

			return sOutDevice;
		}
		// 入力サウンドデバイス(マイク)
		public static void setInDevice(string InDevice)
		{
			if (InDevice.Length == 0)
				return;

			// レジストリの更新
			Registry.SetValue(KEY_NAME, APP_IN_DEVICE, InDevice, RegistryValueKind.String);
		}
		// 入力サウンドデバイス(マイク)
		public static string getInDevice()
		{
			string sInDevice = getRegString(APP_IN_DEVICE);
			if (sInDevice.Length == 0)
			{
				sInDevice = "DefaultDevice";
				setInDevice(sInDevice);
			}

			return sInDevice;
		}
		// タブインデックスの設定
		public static bool setTabIndex(int index)
		{
			// 不当な値の場合
			if (index < 0 || index >= 5)
			{
				return false;
			}

			// レジストリの更新
			Registry.SetValue(KEY_NAME, APP_TABPAGE, index, RegistryValueKind.DWord);

			return true;
		}
		// タブインデックスの取得
		public static int getTabIndex()
		{
			try
			{
				// レジストリの参照
				return (int)Registry.GetValue(KEY_NAME, APP_TABPAGE, 4);
			}
			catch
			{
				// レジストリの更新(不当な値が設定されていた場合)
				setTabIndex(4);
				return 4;
			}
		}
		// サブインデックスの設定
		public static bool setSubIndex(int index)
		{
			// 不当な値の場合
			if (index < 0 || index >= 6)
			{
				return false;
			}

			// レジストリの更新
			Registry.SetValue(KEY_NAME, APP_SUBPAGE, index, RegistryValueKind.DWord);

			return true;
		}
		// サブインデックスの取得
		public static int getSubIndex()
		{
			try
			{
				// レジストリの参照
				return (int)Registry.GetValue(KEY_NAME, APP_SUBPAGE, 0);
			}
			catch
			{
				// レジストリの更新(不当な値が設定されていた場合)
				setSubIndex(0);
				return 0;
			}
		}
		/// <summary>
		/// Extracts the executable from the mailto open command: a quoted command yields the text
		/// between the first two quotes, otherwise the text before the first space, and a missing
		/// key or empty command yields "".
		/// </summary>
		public static string GetDefaultMailerPath()
		{
			string path = "";
			RegistryKey mailer = Registry.ClassesRoot.OpenSubKey(@"mailto\shell\open\command");
			if (mailer != null)
			{
				string strCommand = (string)mailer.GetValue(string.Empty);
				if (strCommand == null)
				{
					return path;
				}
				else
				{
					strCommand = strCommand.Trim();
					if (strCommand.Length == 0)
					{
						return path;
					}
				}

				if (strCommand[0] == '\"') {
					// Example: "\"C:\Mail\m.exe\" /m %1" gives C:\Mail\m.exe; an opening quote
					// without a closing one leaves the result empty.
					int closeQuote = strCommand.IndexOf( '\"', 1 );
					if (closeQuote != -1) {
						path = strCommand.Substring(1, closeQuote-1);
					}
				} else {
					int spaceIndex = strCommand.IndexOf(' ');
					if (spaceIndex != -1)
					{
						path = strCommand.Substring(0, spaceIndex);
					}
					else
					{
						// A command with no spaces is taken whole as the path.
						path = strCommand;
					}
				}
			}
			return path;
		}
		/// <summary>
		/// Writes defaults in sequence and sets the initialized flag last, so getInitialized stays
		/// false if an earlier step throws; KeypadDtmf and SendLog are not written and keep their
		/// getter defaults.
		/// </summary>
		public static void setDefaultParam()
		{
			setRingtone(true);
			setCallerId(false);
			setAmount(true);
			// setStartup(true) also stores the install path and creates the Run entry as a side
			// effect.
			setStartup(true);
			setMobilePlan((int)DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_DOCOMO_XI);
			SettingsRegistry.setRingtone(true);
			setVolumeRing(100);
			setVolumeMic(100);
			setInDevice("DefaultDevice");
			setOutDevice("DefaultDevice");
			setFileHold(0);
			// If SoundPlayer's ring file is empty, setFileRinging writes nothing.
			setFileRinging(SoundPlayer.ringing_waveFile);
			setTabIndex(4);
			setSubIndex(0);

			DateTime defaultDate = new DateTime();
			setSendLogTime(defaultDate.ToString());

			setInitialized(true);
		}

		// レジストリ文字列(パス名)取得
		private static string getRegString(string Key)
		{
			// Returns the value converted with ToString, e.g. DWORD 5 gives "5"; a missing key
			// makes hKey null, so the error is logged and "" is returned.
			try
			{
				// HKEY_CURRENT_USER\Software\050plus\settings
				// パス名の引渡し
				RegistryKey hKey = Registry.CurrentUser.OpenSubKey(SHORT_KEY_NAME);
				// When the key exists but the value does not, the default 2 is returned, so
				// callers receive "2" rather than "".
				object val = hKey.GetValue(Key,2);
				hKey.Close();

				System.Type type = val.GetType();
				return val.ToString();
			}
			catch (NullReferenceException )
			{
				Log.Error("レジストリ［" + KEY_NAME + "］の［" + Key + "］がありません！");
				return "";
			}
		}
	}

	/// <summary>
	/// Sub-page of the phone-number authentication step of the initial setup.
	/// </summary>
	public enum SubIndexType
	{
		/// <summary>
		/// Its value 1 lies inside the 0 to 5 range that setSubIndex accepts.
		/// </summary>
		SETTING_SUBINDEX_134CALL = 1,
	}

	/// <summary>
	/// Setup progress kept in the config key ONSITE_STATE.
	/// </summary>
	public enum OnsiteState
	{
		STATE_LOGIN_STEP3 = 3,
		STATE_COMPLETE = 4,
	}
}
