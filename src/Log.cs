/*
 * Writes application log lines to any combination of a per-session text file, the console and an
 * in-memory buffer, chosen by three static flags. Level-filtered entry points (Error, Warning,
 * Debug, Trace) add a tag, AplLog adds the "APL  " prefix and a time stamp, and WriteLog sends the
 * line to each enabled output. When the memory buffer passes MAXLOGLEN characters, or when
 * putLogFile or ForceOutputMemory is called, it is written to a Temp*.txt file that ZipWrapper
 * compresses with a password derived from today's date. Old zips are pruned toward MAXFILECOUNT.
 * Callers set the output flags before LogOpen, because LogOpen names the log file only when file
 * output is already on.
 */
using System;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Management;

namespace _050Plus {
    public static class Log {
        //まずはトレース作る 27/8/1
        private static readonly string LogZipPasswordPrefix = "LOG_ZIP_PASSWORD_PREFIX";
        /// <summary>
        /// Backing field for logLevel. It starts at all, so every level passes the filters until
        /// setLogLevel or the property changes it.
        /// </summary>
        private static Log.LogLevel defaultLevel = Log.LogLevel.all;    // DefaultLevelで使うデフォルト
        public static Log.LogLevel logLevel {
            get {
                return defaultLevel;
            }
            set {
                defaultLevel = value;
            }
        }

        /// <summary>
        /// Only turns the memory buffer on or off. Text already in LogMemory stays there until it
        /// is flushed or deleteLog clears it.
        /// </summary>
        public static void setSendLog(bool flg) {   // メモリへの出力を可能にするflg
            bMemoryOutput = flg;
        }

        public static void setLogLevel(int level) {
            // The int is cast without a range check, so it maps by position onto LogLevel (0 =
            // none … 5 = all).
            defaultLevel = (Log.LogLevel)level;
        }
        public static void setLogOutput(int output) {
            // Only 0 to 3 are recognised. Any other value leaves both flags as they were.
            if (output == 3) {  //両出力
                bOutputConsole = true;
                bOutputFile = true;
            }
            else if (output == 2) { //ファイル
                bOutputConsole = false;
                bOutputFile = true;
            }
            else if (output == 1) { //コンソール
                bOutputConsole = true;
                bOutputFile = false;
            }
            else if (output == 0) { //なし
                bOutputConsole = false;
                bOutputFile = false;
            }
        }
        public static string logFile = "";                               // 出力するログファイル（デバッグ用）
        public static string logFolder = "";                             // 出力するログファイルのフォルダ
        public static StreamWriter sw = null;                            // ログのストリーム
        public static string LogMemory = "";                             // ログをメモリに保存する
        /// <summary>
        /// Counted in characters of LogMemory, not bytes. WriteLog checks it only after appending,
        /// so one flushed chunk can be longer by up to one message.
        /// </summary>
        private const           int    MAXLOGLEN  = 1024000;             // ログ最大文字数。これを超えたら圧縮する（臨時。外出になるため）
        private const           int    MAXFILECOUNT = 10;                // ログ個数。これを超えたら古いのから消す
        public static bool bOutputConsole = false;                       // 基本利用しない
        public static bool bOutputFile = false;
        public static bool bMemoryOutput = false; 

        // 以下はテキストログ

        /// <summary>
        /// ログオープン
        /// </summary>
        public static void LogOpen() {
            //AppDataフォルダにLogフォルダを作成。(隠しフォルダのため非表示部分落とす。)
            logFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\050Plus\Log";
            // CreateDirectory does nothing if the folder already exists. It runs before the
            // bOutputFile check, so the folder and ZipWrapper's copy of its path are set up even
            // when file output is off.
            Directory.CreateDirectory(logFolder);
            ZipWrapper.setLogFolder(logFolder);     // zipWrapperにログフォルダよこす
            if (!bOutputFile) {   // ファイル出力しない場合は何もしない
                return;
            }
            // ファイル名決める。
            DateTime time = DateTime.Now;
            // The name has one-second resolution. Two LogOpen calls in the same second share a
            // file, and WriteLog appends to it.
            logFile = logFolder + @"\Log" + time.ToString("yyyyMMddHHmmss") + ".txt";
            int fileCount = GetFolderFileCount(logFolder);
            // Removes exactly the surplus. For example, 13 zips with a limit of 10 gives delcount
            // = 3, and each pass deletes whichever zip is oldest at that moment. A missing folder
            // returns -1 and skips the block.
            if (MAXFILECOUNT < fileCount) {        // MAXFILECOUNTを超えた分だけLogのzipファイルを削除する（古い順）
                int delcount = fileCount - MAXFILECOUNT;    //消す数
                for (int i = 0; i < delcount; i++) {
                    string oldFile = GetMostOldFile(logFolder, "*.zip");
                    // GetMostOldFile returns "" when nothing qualifies, so the length check avoids
                    // calling File.Delete on an empty path.
                    if (oldFile.Length != 0) {
                        File.Delete(oldFile);    //古いファイルの削除
                    }
                }
            }
        }

        /// <summary>
        /// ログクローズ
        /// </summary>
        public static void LogClose() {
            // ログのストリームをクローズする
            if (sw != null) {
                // Only needed when sw was left open. The write paths in this class close each
                // writer right after use, so this usually closes an already-closed stream.
                sw.Close();
            }
        }

        // メモリのログを書き出し、zipする。
        public static void putLogFile() {
            // Does the same flush as the overflow branch in WriteLog, but on demand, and does
            // nothing when memory output is off.
            if (bMemoryOutput) {
                DateTime time = DateTime.Now;
                string tempLogFileName = logFolder + @"\Temp" + time.ToString("yyyyMMddHHmmss") + ".txt";
                sw = new StreamWriter(tempLogFileName, true, Encoding.GetEncoding("Shift-JIS"));

                // ログファイルを書き込む
                if (sw != null) {
                    sw.WriteLine(LogMemory);
                    sw.Close();
                }
                // The buffer is cleared even if zipping fails below, so the Temp text file is then
                // the only copy of that content.
                LogMemory = ""; // メモリのクリープ
                //パスワードを入力(年月日)
                // YYMMDD

                //圧縮ファイルの設定
                string pw = getLogZipPassword();

                int ret = ZipWrapper.CreateZipFile(tempLogFileName, pw);
                if (ret != 0) {
                    // Error goes back through WriteLog, so in memory mode this message starts the
                    // newly emptied buffer.
                    Error("WriteLog:CreateZipFile Error" + ret.ToString());
                }
                //10個を超えたg場合は古いログを削除 /21/8/9
                int fileCount = GetFolderFileCount(logFolder);
                // Deletes at most one zip per flush, unlike LogOpen's loop. One flush adds one
                // zip, so this is enough to keep the count at the limit.
                if (MAXFILECOUNT < fileCount) {
                    string oldFile = GetMostOldFile(logFolder, "*.zip");
                    if (oldFile.Length != 0) {
                        File.Delete(oldFile);    //古いファイルの削除
                    }
                }
            }
        }

        /// <summary>
        /// ログを書く
        /// </summary>
        /// <param name="msg">ログメッセージ</param>
        public static void WriteLog(string msg) {
            try
            {
                if (bOutputFile) {
                    // The file is opened in append mode and closed for every message, so no handle
                    // is held between calls. The cost is one open and close per line.
                    sw = new StreamWriter(logFile, true, Encoding.GetEncoding("Shift-JIS"));

                    // ログファイルを書き込む
                    if (sw != null) {
                        sw.WriteLine(msg);
                        sw.Close();
                    }
                }
                if (bOutputConsole) {
		    // Console output is independent of the other two flags. A message can go to all three
		    // outputs.
		    System.Console.WriteLine(msg);
                }
                if (bMemoryOutput) {
                    // Messages are joined with nothing between them. The "\n" that AplLog adds is
                    // the only separator.
                    LogMemory += msg;
                    // Appending a 100-character message to a buffer of 1,023,950 characters gives
                    // 1,024,050, which is more than 1,024,000, so the whole buffer is flushed at
                    // once.
                    if (LogMemory.Length > MAXLOGLEN) {
                        // MAXLOGLENを過ぎたらテキストファイル書き込んでzipにまとめて、ZipfileはMAXFILECOUNTだけ残し、残りを削除する。
                        DateTime time = DateTime.Now;
                        string tempLogFileName = logFolder + @"\Temp" + time.ToString("yyyyMMddHHmmss") + ".txt";
                        sw = new StreamWriter(tempLogFileName, true, Encoding.GetEncoding("Shift-JIS"));

                        // ログファイルを書き込む
                        if (sw != null) {
                            sw.WriteLine(LogMemory);
                            sw.Close();
                        }
                        LogMemory = ""; // メモリのクリープ
                        //パスワードを入力(年月日)
                        // YYMMDD

                        //圧縮ファイルの設定
                        string pw = getLogZipPassword();

                        int ret = ZipWrapper.CreateZipFile(tempLogFileName, pw);
                        if (ret != 0) {
                            Error("WriteLog:CreateZipFile Error" + ret.ToString());
                        }
                        //10個を超えたg場合は古いログを削除 /21/8/9
                        int fileCount = GetFolderFileCount(logFolder);
                        if (MAXFILECOUNT < fileCount) {
                            string oldFile = GetMostOldFile(logFolder, "*.zip");
                            if (oldFile.Length != 0) {
                                File.Delete(oldFile);    //古いファイルの削除
                            }
                        }
                    }
                }
            }
            catch (Exception e){
                // Any I/O or zip failure is swallowed here. If memory output is on, the message is
                // lost when the exception comes before the append.
                System.Console.Write(e.Message);
            }
        }

        //指定したフォルダから最も古いファイルを取得する。path=対象フォルダパス,Extension=検索パターン
        public static string GetMostOldFile(string path, string Extension) {
            // Starting from the current time means a file only counts if it was created earlier
            // than now. With no match, the method returns "".
            DateTime oldestDate = DateTime.Now;
            string oldestFile = "";

            try {
                if (!Directory.Exists(path)) {//指定したディレクトリが存在しない
                    return oldestFile;
                }
                foreach (string file in Directory.GetFiles(path, Extension)) {
                    // Uses creation time, not last write time, so files that were copied or
                    // restored sort by when they arrived.
                    DateTime fileDate = File.GetCreationTime(file);

                    if (fileDate < oldestDate) { //より古ければ代入
                        oldestDate = fileDate;
                        oldestFile = file;
                    }
                }

            } catch (Exception e) {
                Console.WriteLine("The process failed: {0}", e.ToString());
            }
            return oldestFile;
        }

        public static string getLogZipPassword() {
            DateTime time = DateTime.Now;
            // The password changes at local midnight. Code reading the zips has to use the date
            // the zip was made, not the day it is opened.
            return LogZipPasswordPrefix + time.ToString("yyMMdd");
        }

        //ログ送信用
        public static uint getLogSendPassword() {
            DateTime d = DateTime.Now;

            // "yy" is the two-digit year (0 to 99) and "MM" the month (1 to 12), parsed back to
            // ints.
            int yy = int.Parse(d.ToString("yy"));
            int mm = int.Parse(d.ToString("MM"));
            // 3·7·11·13 is 3003. The largest product, (99·12+12)·3003·12 = 43,243,200, fits in an
            // int, and the modulo keeps the result between 0 and 9999. The value changes once a
            // month.
            uint kk = (uint)(((yy * 12 + mm) * 3 * 7 * 11 * 13 * mm) % 10000);
            return kk;
        }

        /// <summary>
        /// ログをZIPに圧縮してパスを返す
        /// </summary>
        /// <returns></returns>
        public static string CreateLogZipFile() {
            return ZipWrapper.CreateZipPackage();
        }
        /// <summary>
        /// zipフォルダを取得
        /// </summary>
        /// <returns></returns>
        public static string getZipPath() {
            return ZipWrapper.getZipPath();
        }
        /// <summary>
        /// zipファイルとtempログを削除
        /// </summary>
        public static void deleteLog() {
            string zipPath = getZipPath();
            if (zipPath.Length !=0) {
                // A path that no longer exists is skipped without error. Unlike deleteTempLog, a
                // failing File.Delete here is not caught and reaches the caller.
                if (Directory.Exists(zipPath)) {
                    String[] files = Directory.GetFiles(zipPath, "*.zip");
                    foreach (String file in files) {
                        File.Delete(file);
                    }
                }
            }
            // Runs after the zip deletion, and still runs when getZipPath returned "".
            deleteTempLog();
        }

        /// <summary>
        /// tempログを削除
        /// </summary>
        private static void deleteTempLog() {
            try {
                if (Directory.Exists(logFolder)) {
                    // Takes every file in the log folder, not just Temp*.txt, so session Log*.txt
                    // files and any zips stored there are deleted too.
                    String[] files = Directory.GetFiles(logFolder);
                    foreach (String file in files) {
                        File.Delete(file);
                    }
                }
            } catch(Exception e) {
                Console.WriteLine("The process failed: {0}", e.ToString());
            }
            // Also drops unflushed memory logs, so nothing deleted can come back with the next
            // flush.
            LogMemory = "";
        }

        /// <summary>
        /// メモリのログを書き出してzipにする
        /// </summary>
        public static void ForceOutputMemory() {//Logの外出
            DateTime time = DateTime.Now;
            string tempLogFileName = logFolder + @"\Temp" + time.ToString("yyyyMMddHHmmss") + ".txt";
            // This local sw hides the static field, so LogClose never sees this writer. It is
            // closed here instead.
            StreamWriter sw = new StreamWriter(tempLogFileName, true, Encoding.GetEncoding("Shift-JIS"));

            // ログファイルを書き込む
            if (sw != null) {
                sw.WriteLine(LogMemory);
                sw.Close();
            }
            LogMemory = ""; // メモリのクリープ
                            //パスワードを入力(年月日)
                            // YYMMDD

            //圧縮ファイルの設定
            string pw = getLogZipPassword();

            // Unlike putLogFile, this does no pruning by MAXFILECOUNT and does not check
            // bMemoryOutput, so it writes a Temp file even when the buffer is empty.
            int ret = ZipWrapper.CreateZipFile(tempLogFileName, pw);
            if (ret != 0) {
                Error("ForceOutputMemory:CreateZipFile Error" + ret.ToString());
            }
        }

        /// <summary>
        /// 表層のアプリケーションロジックログ処理
        /// </summary>
        /// <param name="msg"></param>
        private static void AplLog(string msg) {
            DateTime time = DateTime.Now;
            // DateTime.NowのToStringにはフォーマット指定子をつけら得る。
            string str = "APL  " + time.ToString("HH:mm:ss ") + msg + "\n";
            WriteLog(str);
        }

        private static void AplLog(string format, Object args) {
            DateTime time = DateTime.Now;
            // DateTime.NowのToStringにはフォーマット指定子をつけることができる。
            format = format + args.ToString();
            string str = "APL  " + time.ToString("HH:mm:ss ") + format + "\n";
            WriteLog(str);
        }
        private static void AplLog(string format, params object[] args) {
            DateTime time = DateTime.Now;
            
            // Example: "id={0} name={1}" with args (5, "abc") becomes "id=5 name=abc". A null args
            // array throws at Length.
            for (int i = 0; i < args.Length; i++) {
                // Only the {n} markers that match an argument are replaced; format items such as
                // {0:X} and stray braces stay as written. A null argument is written as an empty string.
                format = format.Replace("{" + i.ToString() + "}", Convert.ToString(args[i]));
            }

            string str = "APL  " + time.ToString("HH:mm:ss ")  + format + "\n";
            WriteLog(str);
        }
        public static void AplExLog(string msg, Exception ex) {
            DateTime time = DateTime.Now;
            string str = "APL  " + time.ToString("HH:mm:ss ") + "[ART]" + msg + "\n";
            if(ex != null) {
                // ToString includes the exception type, message and stack trace. This entry
                // ignores logLevel and has no level tag, only "[ART]".
                str += "\n" + ex.ToString();
            }
            WriteLog(str);
        }

        /// <summary>
        /// エラーレベルのログ
        /// </summary>
        /// <param name="format"></param>
        /// <param name="args"></param>
        public static void Error(string format, params object[] args) {
            // The filters rely on enum order. Because trace comes before debug, a level of debug
            // lets Trace messages through, but a level of trace drops Debug messages.
            if (logLevel >= Log.LogLevel.error) {
                // args passes as the object array, so this binds to the params overload of AplLog,
                // which does the {n} substitution.
                AplLog("[ERR] " + format, args);
            }
        }
        /// <summary>
        /// warningレベルのログ
        /// </summary>
        /// <param name="format"></param>
        /// <param name="args"></param>
        public static void Warning(string format, params object[] args) {
            if (logLevel >= Log.LogLevel.warning) {
                AplLog("[WRN] " + format, args);
            }
        }
        /// <summary>
        /// デバッグレベルのログ
        /// </summary>
        /// <param name="format"></param>
        /// <param name="args"></param>
        public static void Debug(string format, params object[] args) {
            if (logLevel >= Log.LogLevel.debug) {
                AplLog("[DBG] " + format, args);
            }
        }
        /// <summary>
        /// traceレベルのログ
        /// </summary>
        /// <param name="format"></param>
        /// <param name="args"></param>
        public static void Trace(string format, params object[] args) {
            if (logLevel >= Log.LogLevel.trace) {
                AplLog("[TRC] " + format, args);
            }
        }
        /// <summary>
        /// エラーレベルのログ
        /// </summary>
        /// <param name="arg"></param>
        public static void Error(object arg) {
            if (logLevel >= Log.LogLevel.error) {
                // Concatenation turns a null arg into an empty string, so "[ERR] " is still
                // logged.
                AplLog("[ERR] " + arg);
            }
        }
        /// <summary>
        /// warningレベルのログ
        /// </summary>
        /// <param name="arg"></param>
        public static void Warning(object arg) {
            if (logLevel >= Log.LogLevel.warning) {
                AplLog("[WRN] " + arg);
            }
        }
        /// <summary>
        /// デバッグレベルのログ
        /// </summary>
        /// <param name="arg"></param>
        public static void Debug(object arg) {
            if (logLevel >= Log.LogLevel.debug) {
                AplLog("[DBG] " + arg);
            }
        }
        /// <summary>
        /// traceレベルのログ
        /// </summary>
        /// <param name="arg"></param>
        public static void Trace(object arg) {
            if (logLevel >= Log.LogLevel.trace) {
                AplLog("[TRC] " + arg);
            }
        }
        /// <summary>
        /// エラーレベルのログ
        /// </summary>
        /// <param name="arg"></param>
        public static void Error(string arg) {
            if (logLevel >= Log.LogLevel.error) {
                AplLog("[ERR] " + arg);
            }
        }
        /// <summary>
        /// warningレベルのログ
        /// </summary>
        /// <param name="arg"></param>
        public static void Warning(string arg) {
            if (logLevel >= Log.LogLevel.warning) {
                AplLog("[WRN] " + arg);
            }
        }
        /// <summary>
        /// デバッグレベルのログ
        /// </summary>
        /// <param name="arg"></param>
        public static void Debug(string arg) {
            if (logLevel >= Log.LogLevel.debug) {
                AplLog("[DBG] " + arg);
            }
        }
        /// <summary>
        /// traceレベルのログ
        /// </summary>
        /// <param name="arg"></param>
        public static void Trace(string arg) {
            if (logLevel >= Log.LogLevel.trace) {
                AplLog("[TRC] " + arg);
            }
        }
        /// <summary>
        /// ログレベル
        /// </summary>
        public enum LogLevel {
            /// <summary>
            /// Order matters. The level methods compare with &gt;=, so each member enables itself
            /// and every member above it in this list except none.
            /// </summary>
            none,
            error,
            warning,
            trace,
            debug,
            all
        }

        /// <summary>
        /// 指定したフォルダのzipファイル数を取得する。
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static int GetFolderFileCount(string path) {
            int nCount = 0;
            try {
                if (!Directory.Exists(path)) {//指定したディレクトリが存在しない
                    // Returns -1 for a missing folder. Callers compare MAXFILECOUNT < count, so -1
                    // never causes a deletion.
                    return -1;
                }
                // Only *.zip files are counted. Temp*.txt and Log*.txt files in the same folder do
                // not count toward MAXFILECOUNT.
                foreach (string file in Directory.GetFiles(path, "*.zip")) {
                    nCount++;
                }
            } catch (Exception e) {
                Console.WriteLine("The process failed: {0}", e.ToString());
            }
            return nCount;
        }

        /// <summary>
        /// 指定したフォルダのファイル数を取得する。
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static int GetFolderFileCountForTempLogFiles(string path) {
            int nCount = 0;
            try {
                if (!Directory.Exists(path)) {//指定したディレクトリが存在しない
                    return -1;
                }
                // Unlike GetFolderFileCount, this counts every file with no pattern: text logs,
                // temp files and zips alike.
                foreach (string file in Directory.GetFiles(path)) {
                    nCount++;
                }
            } catch (Exception e) {
                Console.WriteLine("The process failed: {0}", e.ToString());
            }
            return nCount;
        }
    }


}
