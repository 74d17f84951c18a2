/*
 * Shows a borderless, always-on-top popup for an incoming call and reports the user's choice
 * through DialogResult: OK when accepted, Cancel when rejected. The constructor fills the caller
 * labels and picture from the contact store, or from a converted form of the number. If
 * MainForm.nL2aTimer is positive, the accept button stays disabled until a one-shot timer fires
 * OnTimerEvent on another thread, which hands the enable back to the UI thread. The mouse handlers
 * swap pressed and released images by button name and language, and Button_Paint draws image and
 * text itself. The title bar picture drags the window, and FormClosing stops the timer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using Ionic.Zip;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Threading;
using System.Timers;

namespace _050Plus {
  public partial class IncomingPopup : Form {
    /// <summary>
    /// Created only when a delay is configured; otherwise it stays null, which FormClosing checks.
    /// </summary>
    private System.Timers.Timer acceptDelayTimer;
    public String strTelNum = ""; // 電話番号
    private FileIO file = new FileIO();
    /// <summary>
    /// Cursor position inside the title bar recorded on mouse down, used as the reference for drag
    /// offsets.
    /// </summary>
    private Point mousePoint;

    // --------------------------------------------------------------------
    // コンストラクタ
    // --------------------------------------------------------------------
    public IncomingPopup(String i_strTelNum) {
      // Must run first, because every following line uses controls it creates.
      InitializeComponent();

      // 通話ボタン無効化
      btnAccept.Enabled = false;
      // 通話ボタンのイメージ設定
      if( MainForm.getLanguage() ) {
        // getLanguage returning true selects the _eng image set; the accept image here is the "on"
        // variant, shown while the button is still disabled.
        this.btnAccept.BackgroundImage = global::_050Plus.Properties.Resources.incoming_btn_accept_on_eng;
        this.btnReject.BackgroundImage = global::_050Plus.Properties.Resources.incoming_btn_reject_eng;
      } else {
        this.btnAccept.BackgroundImage = global::_050Plus.Properties.Resources.incoming_btn_accept_on;
        this.btnReject.BackgroundImage = global::_050Plus.Properties.Resources.incoming_btn_reject;
      }

      // 通話ダイアログ以下のウィンドウにフォーカス移動
      Program.GetMainForm().setFocus();

      TopMost = true;
      MaximizeBox = false;

      // 表示する名前
      string strDispName = i_strTelNum;

      // pContact starts at zero and is filled by ContactCreate only for ordinary numbers; the four
      // special caller strings below skip the contact store entirely.
      DataCommon _dc = DataCommon.getInstance();
      DataCommon.DC_RESULT ret;
      IntPtr pContact = IntPtr.Zero;

      // 着信番号が「Anonymous」の場合は「非通知」を表示する
      if( String.Compare(i_strTelNum, "Anonymous") == 0 ) {
        // The special strings are matched exactly and case-sensitively; they set only lblCallInfo
        // and keep the designer's default picture.
        lblCallInfo.Text = EJGetString.getString("STR_S1_14_4"); // "Private Number";
      } else if( String.Compare(i_strTelNum, "Coin line/payphone") == 0 ) {
        lblCallInfo.Text = EJGetString.getString("STR_S1_14_5"); // "Coin line/payphone";
      } else if( String.Compare(i_strTelNum, "Interaction with other service") == 0 ) {
        lblCallInfo.Text = EJGetString.getString("STR_S1_14_6"); // "Interaction with other service";
      } else if( String.Compare(i_strTelNum, "Unavailable") == 0 ) {
        lblCallInfo.Text = EJGetString.getString("STR_S1_14_7"); // "Unavailable";
      } else {
        // 登録名称を取得
        strDispName = _dc.getNameFromNumber(i_strTelNum);

        // 連絡先インスタンスを作成
        ret = _dc.ContactCreate(ref pContact);
        // Each contact call's failure is only logged; the sequence continues with the same
        // pContact either way.
        if( ret != DataCommon.DC_RESULT.CONTACTMANAGER_ERROR_NONE ) {
          Log.Error("ContactCreate error " + ret.ToString());
        }

        // 電話番号を指定し連絡先を検索
        ret = _dc.ContactBookFindContactByPhoneNumber(i_strTelNum, pContact);
        if( ret != DataCommon.DC_RESULT.CONTACTMANAGER_ERROR_NONE ) {
          Log.Error("ContactBookFindContactByPhoneNumber error " + ret.ToString());
        }

        // 指定した連絡先の画像を取得
        Bitmap pic = _dc.ContactGetPicture(pContact);
        // A null picture means no image was returned, so the stock user image is used instead.
        if( pic == null ) {
          pic = global::_050Plus.Properties.Resources.contacts_pb_user;
        }

        // PictureBoxのBackground - Imageにする
        this.pbPicture.BackgroundImage = pic;

        // 連絡先インスタンスを削除
        ret = _dc.ContactDelete(pContact);
        // Called unconditionally in this branch, so the contact instance is released whether or
        // not the lookup succeeded.
        if( ret != DataCommon.DC_RESULT.CONTACTMANAGER_ERROR_NONE ) {
          Log.Error("ContactDelete error " + ret.ToString());
        }

        // 登録名称を取得できた場合
        if( strDispName.Length > 0 ) {
          if( MainForm.getLanguage() ) {
            lblCallInfo.Text = EJGetString.getString("STR_S1_14_1");  // "from";
            lblCallInfo2.Text = strDispName;
          } else {
            lblCallInfo.Text = strDispName;
            lblCallInfo2.Text = EJGetString.getString("STR_S1_14_1");  // "from";
          }
        }
        // 取得できない場合
        else {
          // 着信番号変換
          String str = i_strTelNum;
          // Converts an international number to domestic dialing form: "+81312345678" becomes
          // "0312345678" and "+12025550100" becomes "0102025550100"; any number without a leading
          // "+" is passed on unchanged.
          if( i_strTelNum.StartsWith("+81") ) {
            str = "0" + i_strTelNum.Substring(3);
          } else if( i_strTelNum.StartsWith("+") ) {
            if( i_strTelNum.Length >= 1 ) {
              str = "010" + i_strTelNum.Substring(1);
            } else {
              str = "010";
            }
          }
          // PhoneTransformNumber writes into buffer up to its capacity of 64; on failure the
          // converted string str is shown as it is.
          StringBuilder buffer = new StringBuilder(64);
          String name;
          ret = DataCommon.getInstance().PhoneTransformNumber(str, buffer, buffer.Capacity);
          if( DataCommon.DC_RESULT.CONTACTMANAGER_ERROR_NONE == ret ) {
            name = buffer.ToString();
          } else {
            // 番号変換に失敗した場合
            Log.Error("setNumName():PhoneTransformNumber Error. ret = " + ret.ToString());
            name = str;
          }

          if( MainForm.getLanguage() ) {
            lblCallInfo.Text = EJGetString.getString("STR_S1_14_1"); // "from";
            lblCallInfo2.Text = name;
          } else {
            lblCallInfo.Text = name;
            lblCallInfo2.Text = EJGetString.getString("STR_S1_14_1"); // "from";
          }
        }
      }

      // 通話許可遅延時間が設定されている場合
      if( MainForm.nL2aTimer > 0 ) {
        // Timers.Timer.Interval is in milliseconds, so an nL2aTimer of 3000 keeps accept disabled
        // for three seconds before it is enabled and ringing starts; AutoReset false makes it fire
        // once.
        this.acceptDelayTimer = new System.Timers.Timer();
        this.acceptDelayTimer.Enabled = true;
        this.acceptDelayTimer.AutoReset = false;
        this.acceptDelayTimer.Interval = MainForm.nL2aTimer;
        this.acceptDelayTimer.Elapsed += new ElapsedEventHandler(OnTimerEvent);
        this.acceptDelayTimer.Start();
      }
      // 通話許可遅延時間が設定されてない場合
      else {
        // With no delay the button is enabled immediately and ringing starts here instead of in
        // OnTimerEvent, so only one of the two paths plays the sound.
        btnAccept.Enabled = true;
        if( MainForm.getLanguage() ) {
          this.btnAccept.BackgroundImage = global::_050Plus.Properties.Resources.incoming_btn_accept_eng;
        } else {
          this.btnAccept.BackgroundImage = global::_050Plus.Properties.Resources.incoming_btn_accept;
        }
        SoundPlayer.PlaySound(SoundPlayer.Sound.RINGING);
      }
    }

    // --------------------------------------------------------------------
    // メソッド名: OnTimerEvent
    // 機能概要: 指定した時間後に通話ボタンを有効に設定する
    // --------------------------------------------------------------------
    private void OnTimerEvent(object source, ElapsedEventArgs e) {
      // Elapsed runs on a thread-pool thread, so control changes go through BeginInvoke to the UI
      // thread; the sound call below runs directly on the timer thread without waiting for that
      // update.
      this.BeginInvoke(new MethodInvoker(() => {
        btnAccept.Enabled = true;
        if( MainForm.getLanguage() ) {
          this.btnAccept.BackgroundImage = global::_050Plus.Properties.Resources.incoming_btn_accept_eng;
        } else {
          this.btnAccept.BackgroundImage = global::_050Plus.Properties.Resources.incoming_btn_accept;
        }
      }));
      SoundPlayer.PlaySound(SoundPlayer.Sound.RINGING);
    }

    // --------------------------------------------------------------------
    // 拒否ボタンクリック時の処理
    // --------------------------------------------------------------------
    private void btnReject_Click(object sender, EventArgs e) {
      // The main form's incoming flag is cleared only on reject; accept leaves it unchanged.
      Program.GetMainForm().bIncomingFlag = false;
      // Setting DialogResult before Close lets the code that showed the popup read Cancel here, or
      // OK in the accept handler.
      DialogResult = DialogResult.Cancel;
      Close();
    }

    // --------------------------------------------------------------------
    // 着信ボタンクリック時の処理
    // --------------------------------------------------------------------
    private void btnAccept_Click(object sender, EventArgs e) {
      DialogResult = DialogResult.OK;
      Close();
    }

    // --------------------------------------------------------------------
    // ボタンのマウス押下時処理
    // --------------------------------------------------------------------
    private void OnButtonMouseDown(object sender, MouseEventArgs e) {

      // Only the left button shows the pressed image, while OnButtonMouseUp has no such check, so
      // releasing any mouse button restores the normal image.
      if( e.Button != MouseButtons.Left ) {
        return;
      }

      Button btn = (Button)sender;
      // Buttons are told apart by Name, so any button not named "btnAccept" gets the reject
      // images.
      if( btn.Name == "btnAccept" ) {
        if( MainForm.getLanguage() ) {
          btn.BackgroundImage = global::_050Plus.Properties.Resources.incoming_btn_accept_on_eng;
        } else {
          btn.BackgroundImage = global::_050Plus.Properties.Resources.incoming_btn_accept_on;
        }
      } else {
        if( MainForm.getLanguage() ) {
          btn.BackgroundImage = global::_050Plus.Properties.Resources.incoming_btn_reject_on_eng;
        } else {
          btn.BackgroundImage = global::_050Plus.Properties.Resources.incoming_btn_reject_on;
        }
      }
    }

    // --------------------------------------------------------------------
    // ボタンのマウス離上時処理
    // --------------------------------------------------------------------
    private void OnButtonMouseUp(object sender, MouseEventArgs e) {
      Button btn = (Button)sender;
      if( btn.Name == "btnAccept" ) {
        if( MainForm.getLanguage() ) {
          btn.BackgroundImage = global::_050Plus.Properties.Resources.incoming_btn_accept_eng;
        } else {
          btn.BackgroundImage = global::_050Plus.Properties.Resources.incoming_btn_accept;
        }
      } else {
        if( MainForm.getLanguage() ) {
          btn.BackgroundImage = global::_050Plus.Properties.Resources.incoming_btn_reject_eng;
        } else {
          btn.BackgroundImage = global::_050Plus.Properties.Resources.incoming_btn_reject;
        }
      }
    }

    // --------------------------------------------------------------------
    // ボタンのペイント時処理
    // --------------------------------------------------------------------
    private void Button_Paint(object sender, PaintEventArgs e) {
      Button btn = (Button)sender;

      // Draws the current BackgroundImage stretched over the client area, then centers the button
      // text over it in a fixed 14.5-pixel font using ForeColor.
      e.Graphics.DrawImage(btn.BackgroundImage, btn.ClientRectangle);

      StringFormat sf = new StringFormat();
      sf.Alignment = StringAlignment.Center;
      sf.LineAlignment = StringAlignment.Center;
      Brush brush = new SolidBrush(btn.ForeColor);
      Font font = new Font("MS UI Gothic", 14.5f, GraphicsUnit.Pixel);
      e.Graphics.DrawString(btn.Text, font, brush, btn.ClientRectangle, sf);
      brush.Dispose();
    }

    // --------------------------------------------------------------------
    // ウィンドウをマウスでドラッグする
    // --------------------------------------------------------------------
    private void OnTitleBarMouseDown(object sender, MouseEventArgs e) {
      // Stores the grab point in title-bar client coordinates.
      if( (e.Button & MouseButtons.Left) == MouseButtons.Left ) {
        //控えておく
        mousePoint = new Point(e.X, e.Y);
      }
    }

    private void OnTitleBarMouseMove(object sender, MouseEventArgs e) {
      if( (e.Button & MouseButtons.Left) == MouseButtons.Left ) {
        //移動距離を、元の位置に足して、新しい位置（クライアント座標）にする
        Left += e.X - mousePoint.X;
        Top += e.Y - mousePoint.Y;
      }
    }

    // --------------------------------------------------------------------
    // フォームの作成前に実行
    // --------------------------------------------------------------------
    protected override CreateParams CreateParams {
      get {
        CreateParams cp = base.CreateParams;
        // The extended style bit is added on every OS except when GetOS2Name reports "WindowsXP".
        if( "WindowsXP" != OSInformation.GetOS2Name() ) {
          // ウィンドウの２重描画を防ぐ
          cp.ExStyle |= 0x02000000;
        }
        return cp;
      }
    }
    private void IncomingPopup_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
      // The timer is null when no delay was configured; stopping it here keeps OnTimerEvent from
      // firing after the form closes.
      if( this.acceptDelayTimer != null ) {
        this.acceptDelayTimer.Stop();
        this.acceptDelayTimer.Dispose();
      }
    }
  }
}
