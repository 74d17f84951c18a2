// Replacement of the account server ("onsite") and the status server ("kasukon") that
// OnsiteKasukonController posts to, and of the update file that MainForm fetches.
// Run: mono AccountServer.exe <port>  (http://127.0.0.1:<port>/, seeded from data.xml beside it;
// changes are kept in memory for the run; SMS codes and mailed passwords go to standard output).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Text.RegularExpressions;
using System.Xml;

class AccountServer
{
    const string OTHER = "/sFMCWeb/other/";
    static XmlDocument data = new XmlDocument();
    static Dictionary<string, Session> sessions = new Dictionary<string, Session>();
    static Random rnd = new Random();
    static string resCd;

    class Session { public XmlElement acc; public bool verified; }

    class Refused : Exception
    {
        public string res, err;
        public Refused(string res, string err) { this.res = res; this.err = err; }
    }

    static void Main(string[] args)
    {
        data.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml"));
        XmlElement defaults = (XmlElement)data.SelectSingleNode("/data/defaults");
        foreach (XmlElement a in Accounts())
        {
            foreach (XmlAttribute d in defaults.Attributes)
            {
                if (!a.HasAttribute(d.Name)) a.SetAttribute(d.Name, d.Value);
            }
            a.SetAttribute("rDistingId", NewId(15));
        }
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
        listener.Start();
        Console.WriteLine("Account server on http://127.0.0.1:" + args[0] + "/");
        while (true)
        {
            HttpListenerContext c = listener.GetContext();
            // Each request on its own thread, so a client that stops sending holds up no other;
            // the accounts are changed one request at a time.
            new Thread(() =>
            {
                try
                {
                    string body = new StreamReader(c.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    lock (data) Handle(c, body);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    c.Response.StatusCode = 500;
                }
                c.Response.Close();
            }) { IsBackground = true }.Start();
        }
    }

    static void Handle(HttpListenerContext c, string body)
    {
        string path = c.Request.Url.AbsolutePath;
        Dictionary<string, string> f = new Dictionary<string, string>();
        foreach (string kv in body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
        {
            int i = kv.IndexOf('=');
            f[i < 0 ? kv : kv.Substring(0, i)] = i < 0 ? "" : Uri.UnescapeDataString(kv.Substring(i + 1));
        }
        Cookie cookie = c.Request.Cookies["SID"];
        Session s = null;
        if (cookie != null) sessions.TryGetValue(cookie.Value, out s);

        string type = "text/xml", reply;
        if (path == "/upload/content/WinApp/050plus/050plus_update.xml")
        {
            reply = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><info050plus>" + data.SelectSingleNode("/data/update").OuterXml + "</info050plus>";
        }
        else if (path == "/sp/fm/interface/outside/login")
        {
            type = "text/html";
            reply = Kasukon(Get(f, "uniqueID"), Get(f, "ReqScreenID"));
        }
        else
        {
            try
            {
                resCd = "N0000";
                reply = Onsite(path, f, s, c.Response);
                if (reply == null)
                {
                    c.Response.StatusCode = 404;
                    return;
                }
                reply = Reply(resCd, null, reply);
            }
            catch (Refused r)
            {
                reply = Reply(r.res, r.err, "");
            }
        }
        byte[] bytes = Encoding.UTF8.GetBytes(reply);
        c.Response.ContentType = type + "; charset=UTF-8";
        c.Response.ContentLength64 = bytes.Length;
        c.Response.OutputStream.Write(bytes, 0, bytes.Length);
    }

    /// Answers one account-server request with the elements after resultInfo, or null for an unknown path.
    static string Onsite(string path, Dictionary<string, string> f, Session s, HttpListenerResponse resp)
    {
        XmlElement a;
        string no = Get(f, "no050");
        switch (path)
        {
            case OTHER + "DispInitSetBegin.aspx":
                a = Check(f, "pw050", "E1022", "E1034");
                int state = Int(a, "userAppState");
                if (a.GetAttribute("terminal") == "ng") resCd = "W0000";
                return "<resultEarlyStNotice>" + A(a, "userAppState") + E("rNo050", no) + A(a, "rDistingId") + "</resultEarlyStNotice>"
                    + (state == 0 || state == 2 ? ElemAuth(a) : "");
            case OTHER + "InitSet.aspx":
                a = Check(f, "pw050", "E2001", "E2001");
                if (Get(f, "earlyStFlg") == "") Fail("E1033");
                if (a.GetAttribute("passState") != "1" || Int(a, "userAppState") != 1) Fail("E2000");
                return "<resultEarlySt>" + A(a, "sipID", "sipPwd") + Gateway(a) + "<ticketInfo>" + A(a, "ticketEx") + "</ticketInfo>"
                    + A(a, "frdCd", "chargPlan") + E("rNo050", no) + A(a, "rDistingId") + "</resultEarlySt>";
            case OTHER + "RgtHonPwd.aspx":
                a = Check(f, "tmpPw050", "E1031", "E1032");
                if (a.GetAttribute("passState") != "3") Fail("E2000");
                NewPassword(a, Get(f, "realPw050"), "E3008", 280);
                return "<distingInfo>" + E("rNo050", no) + A(a, "rDistingId") + "</distingInfo>";
            case OTHER + "KrPwdHkko.aspx":
                a = Account(no);
                string mail = Get(f, "mailAd");
                if (a == null) Fail("E2001");
                if (mail == "") Fail("E3019", "E0171");
                if (!Regex.IsMatch(mail, "^[0-9A-Za-z.!#$%&'*+/=?^_`{|}~-]+@[0-9A-Za-z.-]+$")) Fail("E3019", "E0172");
                if (mail.Length > 80) Fail("E3019", "E0173");
                if (a.GetAttribute("mailAd") == "") Fail("E1021");
                if (a.GetAttribute("mailAd") != mail) Fail("E1023");
                if (Int(a, "mailsSent") >= 3) Fail("E1022");
                a.SetAttribute("mailsSent", (Int(a, "mailsSent") + 1).ToString());
                string tmp = NewId(8);
                a.SetAttribute("pw050", tmp);
                a.SetAttribute("passState", "3");
                a.SetAttribute("userAppState", (2 | Int(a, "userAppState") & 1).ToString());
                Console.WriteLine("Mail to " + mail + ": temporary password of " + no + " is " + tmp);
                return "";
            case OTHER + "ForcePwdChange.aspx":
                a = Check(f, "oPw050", "E2001", "E2001");
                if (a.GetAttribute("passState") != "2") Fail("E2000");
                NewPassword(a, Get(f, "nPw050"), "E3024", 320);
                return "";
            case OTHER + "StartKnrMnu.aspx":
                a = Check(f, "pw050", "E2001", "E2001");
                string passState = a.GetAttribute("passState"), sid = NewId(32);
                sessions[sid] = new Session { acc = a, verified = passState != "1" || a.GetAttribute("numElemAuthState") != "1" };
                resp.Headers.Add("Set-Cookie", "SID=" + sid + "; Path=/");
                string login = passState == "1" ? UserInfo(a) + E("passState", passState) + ElemAuth(a) : E("passState", passState);
                a.SetAttribute("lastLoginDate", DateTime.Now.ToString("s"));
                return login;
            case OTHER + "SearchAddr.aspx":
                LoggedIn(s);
                string post = Get(f, "postNm");
                CheckPostNm(post, "E3003");
                List<XmlElement> ads = Addresses(post);
                if (ads.Count == 0) Fail("E3003", "E0044");
                return "<resultAdInfo>" + E("adCnt", ads.Count.ToString()) + string.Concat(ads.Select(x => "<adInfo>" + A(x, "adCd", "address") + "</adInfo>")) + "</resultAdInfo>";
            case OTHER + "UpdateUsrInf.aspx":
                a = LoggedIn(s);
                if (no != a.GetAttribute("no050")) Fail("E3010", "E0191");
                CheckPostNm(Get(f, "postNm"), "E3010");
                if (!Addresses(Get(f, "postNm")).Any(x => x.GetAttribute("adCd") == Get(f, "adCd"))) Fail("E3010", "E0045");
                if (Get(f, "address") == "") Fail("E3010", "E0124");
                if (Get(f, "banchi").Length > 50) Fail("E3010", "E0142");
                if (Get(f, "apaNm").Length > 50) Fail("E3010", "E0152");
                string contact = Get(f, "contactNm");
                if (contact == "") Fail("E3010", "E0161");
                if (!Regex.IsMatch(contact, "^[0-9]+$")) Fail("E3010", "E0162");
                if (contact.Length != 10 && contact.Length != 11) Fail("E3010", "E0163");
                if (Get(f, "mailAd") == "") Fail("E3010", "E0171");
                if (!Regex.IsMatch(Get(f, "mailAd"), "^[^@]+@[^@]+$")) Fail("E3010", "E0172");
                if (Get(f, "mailAd").Length > 80) Fail("E3010", "E0173");
                // A new contact number turns 2-step verification off.
                if (contact != a.GetAttribute("contactNm")) a.SetAttribute("numElemAuthState", "0");
                foreach (string k in new[] { "postNm", "adCd", "address", "banchi", "contactNm", "mailAd", "reqNoticeMail" }) a.SetAttribute(k, Get(f, k));
                a.SetAttribute("tatenm", Get(f, "apaNm"));
                return ElemAuth(a);
            case OTHER + "UpdateAuthInf.aspx":
                a = LoggedIn(s);
                if (Get(f, "oPw050") == "") Fail("E3011", "E0311");
                if (Get(f, "oPw050") != a.GetAttribute("pw050")) Fail("E3011", "E0314");
                NewPassword(a, Get(f, "nPw050"), "E3011", 320);
                return "";
            case OTHER + "UpdateUsrCardInf.aspx":
                a = LoggedIn(s);
                string card = Get(f, "creditNm"), code = Get(f, "secuCd"), ex = Get(f, "creditEx");
                if (card == "") Fail("E3014", "E0211");
                if (!Regex.IsMatch(card, "^[0-9]+$")) Fail("E3014", "E0212");
                if (card.Length < 14 || card.Length > 16) Fail("E3014", "E0213");
                if (code == "") Fail("E3014", "E0221");
                if (!Regex.IsMatch(code, "^[0-9]+$")) Fail("E3014", "E0222");
                if (code.Length < 3 || code.Length > 4) Fail("E3014", "E0223");
                if (ex == "") Fail("E3014", "E0231");
                if (!Regex.IsMatch(ex, "^[0-9]{4}(0[1-9]|1[0-2])$")) Fail("E3014", "E0232");
                if (string.CompareOrdinal(ex, DateTime.Now.ToString("yyyyMM")) < 0) Fail("E3014", "E0234");
                a.SetAttribute("payMeans", "03");
                return "";
            case OTHER + "SykiSkyInf.aspx":
                a = LoggedIn(s);
                string month = Get(f, "inDemdYM");
                if (Get(f, "bundleID") == "") Fail("E3018", "E0501");
                if (Get(f, "bundleID") != a.GetAttribute("chargReferID")) Fail("E3018", "E0503");
                if (month == "") Fail("E3018", "E0511");
                if (!Regex.IsMatch(month, "^[0-9]{4}(0[1-9]|1[0-2])$")) Fail("E3018", "E0512");
                XmlElement bill = a.SelectNodes("bill").Cast<XmlElement>().FirstOrDefault(x => x.GetAttribute("demdYM") == month);
                if (bill == null) Fail("E3018", "E0516");
                List<XmlElement> items = bill.SelectNodes("demditmInfo").Cast<XmlElement>().ToList();
                return "<demdInfo>" + A(bill, "demdYM", "demdNo") + A(a, "chargReferID") + A(bill, "demdTotal") + E("demdCnt", items.Count.ToString())
                    + string.Concat(items.Select(Elements)) + "</demdInfo>";
            case OTHER + "DeleteKyk.aspx":
                a = LoggedIn(s);
                for (int i = 1; i <= 5; i++)
                {
                    if (!Regex.IsMatch(Get(f, "canResAns" + i), "^[0-9$]*$")) Fail("E3015", "E0" + (342 + 10 * i));
                }
                if (Get(f, "canResAns6").Length > 200) Fail("E3015", "E0402");
                a.SetAttribute("cancelUm", "3");
                foreach (string k in sessions.Where(x => x.Value.acc == a).Select(x => x.Key).ToList()) sessions.Remove(k);
                return "";
            case "/sFMCWeb/twa/AuthStateChk.aspx":
                a = Check(f, "pw050", "E1031", "E1032", true);
                int wait = Int(a, "wait");
                a.SetAttribute("wait", (wait - 1).ToString());
                // Approval counts as an applied sign-up.
                if (wait <= 0) a.SetAttribute("userAppState", (Int(a, "userAppState") | 1).ToString());
                return "<userInfo>" + E("status", a.GetAttribute("cancelUm") == "3" ? "04" : wait > 0 ? "02" : "10") + "</userInfo>";
            case "/sFMCWeb/twa/UsrStateChk.aspx":
                a = Check(f, "pw050", "E1031", "E1032", true);
                return "<userInfo>" + A(a, "frdCdMailInFlg") + Gateway(a) + "</userInfo>" + A(a, "cancelUm") + E("accessDTime", DateTime.Now.ToString("yyyyMMddHHmmss"));
            case OTHER + "IpDnwBngAuth.aspx":
                a = Accounts().FirstOrDefault(x => x.GetAttribute("rDistingId") == Get(f, "distingId") && x.GetAttribute("cancelUm") != "3");
                if (a == null) Fail("E2000");
                if (Get(f, "passCd") == "") Fail("E2000", "E0271");
                if (!Regex.IsMatch(Get(f, "passCd"), "^[0-9]{4}$")) Fail("E2000", "E0272");
                a.SetAttribute("userAppState", (Int(a, "userAppState") | 1).ToString());
                return "";
            case OTHER + "ReleaseNumElemAuth.aspx":
                LoggedIn(s).SetAttribute("numElemAuthState", "0");
                return "";
        }
        Match m = Regex.Match(path, "^" + OTHER + "(Set|InitSet|KnrMnu)NumElem(SMSAuthBegin|SMSAuth|DnwBngAuthBegin|DnwBngAuthStateChk)\\.aspx$");
        return m.Success ? TwoStep(m.Groups[1].Value, m.Groups[2].Value, f, s) : null;
    }

    /// 2-step verification for the trigger Set (turn it on), InitSet (initial setup) or KnrMnu (login).
    static string TwoStep(string trigger, string step, Dictionary<string, string> f, Session s)
    {
        XmlElement a = trigger == "InitSet" ? Check(f, "pw050", "E1031", "E1032") : LoggedIn(s, true);
        string state;
        switch (step)
        {
            case "SMSAuthBegin":
                if (!Regex.IsMatch(a.GetAttribute("contactNm"), "^0[789]0[0-9]{8}$")) Fail("E2010");
                string code = rnd.Next(1000000).ToString("D6");
                a.SetAttribute("smsCd", code);
                a.SetAttribute("smsTime", DateTime.Now.ToString("o"));
                a.SetAttribute("smsMiss", "0");
                Console.WriteLine("SMS to " + a.GetAttribute("contactNm") + " for " + a.GetAttribute("no050") + ": " + code);
                return "";
            case "SMSAuth":
                string sent = a.GetAttribute("smsCd");
                if (sent == "" || DateTime.Now - DateTime.Parse(a.GetAttribute("smsTime")) > TimeSpan.FromMinutes(5)) state = "03";
                else if (Get(f, "sixnumCd") == sent) state = "01";
                else if (Int(a, "smsMiss") < 2) state = "02";
                else state = "04";
                a.SetAttribute("smsMiss", (Int(a, "smsMiss") + 1).ToString());
                if (state != "02") a.SetAttribute("smsCd", "");
                return Verified(a, trigger, s, state) + "<smsAuthInfo>" + E("smsAuthState", state) + "</smsAuthInfo>";
            case "DnwBngAuthBegin":
                if (Get(f, "passCd") == "") Fail("E2000", "E0271");
                if (!Regex.IsMatch(Get(f, "passCd"), "^[0-9]{4}$")) Fail("E2000", "E0272");
                a.SetAttribute("passCd", Get(f, "passCd"));
                a.SetAttribute("vpPolls", "0");
                Console.WriteLine("Voice call from " + a.GetAttribute("contactNm") + " for " + a.GetAttribute("no050") + " with pass code " + Get(f, "passCd"));
                return "";
            default:
                // The call is taken as made with the right pass code after the first status query.
                state = a.GetAttribute("passCd") == "" ? "04" : Int(a, "vpPolls") == 0 ? "02" : "01";
                a.SetAttribute("vpPolls", (Int(a, "vpPolls") + 1).ToString());
                if (state == "01") a.SetAttribute("passCd", "");
                return Verified(a, trigger, s, state) + "<vpAuthInfo>" + E("vpAuthState", state) + "</vpAuthInfo>";
        }
    }

    static string Verified(XmlElement a, string trigger, Session s, string state)
    {
        if (state != "01") return "";
        if (trigger == "Set") a.SetAttribute("numElemAuthState", "1");
        if (trigger == "KnrMnu") s.verified = true;
        return UserInfo(a);
    }

    static string Kasukon(string uniqueID, string screen)
    {
        Session s;
        string html;
        if (!sessions.TryGetValue(uniqueID, out s) || !s.verified) html = "<p>Session expired. Please log in again.</p>";
        else if (screen == "001") html = "<h1>Options</h1><table><tr><th>optServCd</th><th>contractUm</th></tr>"
            + string.Concat(s.acc.SelectNodes("optServInfo").Cast<XmlElement>().Select(o => Row(o, "optServCd", "contractUm"))) + "</table>";
        else if (screen == "002") html = "<h1>Call records</h1><table><tr><th>date</th><th>to</th><th>seconds</th><th>yen</th></tr>"
            + string.Concat(s.acc.SelectNodes("call").Cast<XmlElement>().Select(o => Row(o, "date", "to", "sec", "yen"))) + "</table>";
        else html = "<p>Unknown screen.</p>";
        return "<!DOCTYPE html><html><head><meta charset=\"UTF-8\"></head><body>" + html + "</body></html>";
    }

    static string Row(XmlElement x, params string[] names)
    {
        return "<tr>" + string.Concat(names.Select(n => "<td>" + SecurityElement.Escape(x.GetAttribute(n)) + "</td>")) + "</tr>";
    }

    static string UserInfo(XmlElement a)
    {
        List<XmlElement> opts = a.SelectNodes("optServInfo").Cast<XmlElement>().ToList();
        List<XmlElement> camps = a.SelectNodes("campCdInfo").Cast<XmlElement>().ToList();
        string last = a.SelectNodes("bill/@demdYM").Cast<XmlAttribute>().Select(x => x.Value).DefaultIfEmpty("000000").Max();
        return "<userInfo>" + A(a, "userDv", "chargPlan") + E("optServNm", opts.Count.ToString()) + string.Concat(opts.Select(Elements))
            + E("campCdNm", camps.Count.ToString()) + string.Concat(camps.Select(Elements))
            + A(a, "no050", "kanjSei", "kanjMei", "kanaSei", "kanaMei", "postNm") + "<adInfo>" + A(a, "adCd", "address", "banchi", "tatenm") + "</adInfo>"
            + A(a, "contactNm", "mailAd", "reqNoticeMail", "payMeans", "agentCd", "rDistingId", "chargReferID") + E("demdBaseYM", last)
            + (a.GetAttribute("payMeans") == "02" ? A(a, "skyNNo") : "") + (a.HasAttribute("lastLoginDate") ? A(a, "lastLoginDate") : "") + "</userInfo>";
    }

    static string ElemAuth(XmlElement a)
    {
        return "<numElemAuthInfo>" + A(a, "numElemAuthState", "contactNm") + "</numElemAuthInfo>";
    }

    static string Gateway(XmlElement a)
    {
        return "<tranGwInfo>" + A(a, "tranGwAd", "payTranGwPNm", "freeTranGwPNm", "nicNm", "pingTm", "pongTm") + "</tranGwInfo>";
    }

    /// The account of no050 whose password is in field pwKey, else the request's codes for an unknown number and a wrong password.
    static XmlElement Check(Dictionary<string, string> f, string pwKey, string unknown, string wrong, bool evenCancelled = false)
    {
        if (Get(f, "no050") == "") Fail("E1031");
        if (Get(f, pwKey) == "") Fail("E1032");
        XmlElement a = Account(Get(f, "no050"));
        if (a == null || (!evenCancelled && a.GetAttribute("cancelUm") == "3")) Fail(unknown);
        if (a.GetAttribute("pw050") != Get(f, pwKey)) Fail(wrong);
        return a;
    }

    /// The account of the session cookie; a 2-step login not yet verified counts only for the 2-step requests.
    static XmlElement LoggedIn(Session s, bool twoStep = false)
    {
        if (s == null || !(s.verified || twoStep)) Fail("E4000");
        return s.acc;
    }

    /// Checks and sets a new password; errCd is "E0" + (errBase + 1..5): none, characters, length, same as before, too weak.
    static void NewPassword(XmlElement a, string pw, string res, int errBase)
    {
        int e = pw == "" ? 1 : !Regex.IsMatch(pw, "^[0-9A-Za-z]+$") ? 2 : pw.Length < 8 || pw.Length > 16 ? 3
            : pw == a.GetAttribute("pw050") ? 4 : !Regex.IsMatch(pw, "[0-9]") || !Regex.IsMatch(pw, "[A-Za-z]") ? 5 : 0;
        if (e > 0) Fail(res, "E0" + (errBase + e));
        a.SetAttribute("pw050", pw);
        a.SetAttribute("passState", "1");
        a.SetAttribute("userAppState", (Int(a, "userAppState") & 1).ToString());
    }

    static void CheckPostNm(string post, string res)
    {
        if (post == "") Fail(res, "E0041");
        if (!Regex.IsMatch(post, "^[0-9]+$")) Fail(res, "E0042");
        if (post.Length != 7) Fail(res, "E0043");
    }

    static List<XmlElement> Addresses(string post)
    {
        return data.SelectNodes("/data/ad").Cast<XmlElement>().Where(x => x.GetAttribute("postNm") == post).ToList();
    }

    static IEnumerable<XmlElement> Accounts()
    {
        return data.SelectNodes("/data/account").Cast<XmlElement>();
    }

    static XmlElement Account(string no)
    {
        return Accounts().FirstOrDefault(x => x.GetAttribute("no050") == no);
    }

    static void Fail(string res, string err = null)
    {
        throw new Refused(res, err);
    }

    static string Reply(string res, string err, string body)
    {
        return "<?xml version=\"1.0\" encoding=\"UTF-8\"?><replyInfo><resultInfo>" + E("resCd", res) + E("resMsg", res[0] == 'E' ? "NG" : "OK")
            + (err == null ? "" : E("errCd", err)) + "</resultInfo>" + body + "</replyInfo>";
    }

    /// The attributes of a data element as reply elements of the same names.
    static string Elements(XmlElement x)
    {
        return "<" + x.Name + ">" + string.Concat(x.Attributes.Cast<XmlAttribute>().Select(t => E(t.Name, t.Value))) + "</" + x.Name + ">";
    }

    static string A(XmlElement x, params string[] names)
    {
        return string.Concat(names.Select(n => E(n, x.GetAttribute(n))));
    }

    static string E(string name, string value)
    {
        return "<" + name + ">" + SecurityElement.Escape(value) + "</" + name + ">";
    }

    static string Get(Dictionary<string, string> f, string key)
    {
        string v;
        return f.TryGetValue(key, out v) ? v : "";
    }

    static int Int(XmlElement a, string name)
    {
        int n;
        int.TryParse(a.GetAttribute(name), out n);
        return n;
    }

    static string NewId(int length)
    {
        const string chars = "abcdefghjkmnpqrstuvwxyz23456789";
        return new string(Enumerable.Range(0, length).Select(i => chars[rnd.Next(chars.Length)]).ToArray());
    }
}
