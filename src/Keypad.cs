/*
 * Builds the dial pad: a number box on a panel, twelve keys laid out from KEYS in a 3x4 grid, and
 * call and delete buttons below them. Clicked keys and typed keys both feed the number box, and
 * each accepted digit, * or # plays a synthesized DTMF tone while MainForm.bKeypadDtmf is set.
 * Every change of the number clears the contact link, enables the call button only for a non-empty
 * number, and swaps the panel background according to DataCommon's PhoneIsFree check. Placing a
 * call, by button or by Enter, hands the text and contactId to MainForm.OutgoingCall.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using _050Plus.Properties;

namespace _050Plus
{
    /// <summary>
    /// Dial-pad tab: the number being entered, the 0-9 * # keys, delete and call, and the
    /// registration label that MainForm sets from any thread.
    /// </summary>
    public class Keypad : UserControl
    {
        // The keys, also of the call window's DTMF pad.
        internal const string KEYS = "123456789*0#";
        // DTMF row and column frequencies [Hz] of the keys above, for the key tone.
        private static readonly int[] ROW_HZ = { 697, 770, 852, 941 };
        /// <summary>
        /// Both arrays are indexed by key position i in KEYS: row i / 3 and column i % 3. For
        /// example '5' at i = 4 uses 770 Hz and 1336 Hz, and '#' at i = 11 uses 941 Hz and 1477 Hz.
        /// </summary>
        private static readonly int[] COL_HZ = { 1209, 1336, 1477 };

        /// <summary>
        /// Contact of the number put here by setTelNumber(id, number); -1 once the number is typed.
        /// </summary>
        private int contactId = -1;

        private Label lblRegister;
        private Panel pnlNumber;
        private TextBox tbNumber;
        private Button btnCall;
        private Button btnDelete;

        public Keypad()
        {
            InitializeComponent();
            // Until MainForm.bInitialized is set, the label starts in the grey state 2.
            if (MainForm.bInitialized)
            {
                setLabelText(EJGetString.getString("STR_S1_1_3"), 0);
            }
            else
            {
                setLabelText(EJGetString.getString("STR_S1_12_1"), 2);
            }
        }

        public void setTelNumber(string number)
        {
            tbNumber.Text = number;
            setFocus();
        }

        public void setTelNumber(int contactId, string number)
        {
            // The text is assigned before contactId because setting it fires OnNumberChanged,
            // which resets contactId to -1. In the opposite order the id would be wiped at once.
            tbNumber.Text = number;
            this.contactId = contactId;
            setFocus();
        }

        /// <summary>
        /// state: 0 unregistered or error, 1 registered, 2 not contracted. Callable from any thread.
        /// </summary>
        public void setLabelText(string text, int state)
        {
            if (InvokeRequired)
            {
                // BeginInvoke posts the same call to the UI thread and returns without waiting, so
                // a caller on another thread is never blocked.
                BeginInvoke(new MethodInvoker(delegate { setLabelText(text, state); }));
                return;
            }
            lblRegister.Text = text;
            // State 1 gives lime green and 2 gives grey; any other value, 0 included, gives
            // orange-red.
            lblRegister.ForeColor = state == 1 ? Color.LimeGreen : (state == 2 ? Color.Gray : Color.OrangeRed);
        }

        public void setFocus()
        {
            tbNumber.Focus();
            // Moves the caret past the last character so that further typing appends.
            tbNumber.SelectionStart = tbNumber.Text.Length;
        }

        /// <summary>
        /// Plays 100 ms of the key's DTMF tone when the keypad tone is on.
        /// </summary>
        private void playTone(char key)
        {
            int i = KEYS.IndexOf(key);
            if (!MainForm.bKeypadDtmf || i < 0)
            {
                return;
            }
            // 800 samples at the 8000 Hz rate written below give the 100 ms tone.
            const int n = 800;
            MemoryStream ms = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(ms);
            // This writes a 44-byte RIFF/WAVE header for 16-bit mono PCM. The RIFF size is the 36
            // header bytes that follow it plus n * 2 data bytes. The fmt chunk holds format 1
            // (PCM), 1 channel, 8000 samples/s, 16000 bytes/s, 2-byte blocks and 16 bits per
            // sample.
            writer.Write(Encoding.ASCII.GetBytes("RIFF"));
            writer.Write(36 + n * 2);
            writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            writer.Write(16);
            writer.Write((short)1);
            writer.Write((short)1);
            writer.Write(8000);
            writer.Write(16000);
            writer.Write((short)2);
            writer.Write((short)16);
            writer.Write(Encoding.ASCII.GetBytes("data"));
            writer.Write(n * 2);
            for (int t = 0; t < n; t++)
            {
                // Each sine is scaled by 8000, so their sum peaks at ±16000, which stays inside
                // the short range.
                writer.Write((short)(8000 * (Math.Sin(2 * Math.PI * ROW_HZ[i / 3] * t / 8000) + Math.Sin(2 * Math.PI * COL_HZ[i % 3] * t / 8000))));
            }
            // Rewinds the stream so SoundPlayer reads the WAV from its first byte.
            ms.Position = 0;
            try
            {
                new System.Media.SoundPlayer(ms).Play();
            }
            catch (Exception e)
            {
                // A playback failure is only logged, and the key press still goes through.
                Log.AplExLog("Keypad playTone", e);
            }
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // contactId still belongs to a contact only if the text is unchanged since
            // setTelNumber(id, number).
            if (btn == btnCall)
            {
                ((MainForm)FindForm()).OutgoingCall(tbNumber.Text, contactId);
                return;
            }
            if (btn == btnDelete)
            {
                // Drops the last character; an empty number is left as it is.
                if (tbNumber.Text.Length > 0) tbNumber.Text = tbNumber.Text.Substring(0, tbNumber.Text.Length - 1);
            }
            else
            {
                // Any other button is a digit key, and its one-character Text serves both as the
                // tone key and as the appended text.
                playTone(btn.Text[0]);
                tbNumber.AppendText(btn.Text);
            }
            // Returns focus to the box after every click except call, with the caret at the end.
            setFocus();
        }

        private void OnNumberKeyPress(object sender, KeyPressEventArgs e)
        {
            // Typed keys: digits, * # + and editing keys; Enter places the call.
            if (e.KeyChar == '\r')
            {
                // Handled keeps the Enter character out of the text box.
                e.Handled = true;
                ((MainForm)FindForm()).OutgoingCall(tbNumber.Text, contactId);
            }
            else if (!char.IsControl(e.KeyChar))
            {
                // A printable character outside KEYS and '+' is swallowed, while control keys such
                // as Backspace pass through. '+' is kept but plays no tone, because playTone does
                // not find it in KEYS.
                e.Handled = (KEYS + "+").IndexOf(e.KeyChar) < 0;
                if (!e.Handled) playTone(e.KeyChar);
            }
        }

        private void OnNumberChanged(object sender, EventArgs e)
        {
            // A changed number is no longer the contact's or the redialled recents entry's.
            contactId = -1;
            // The as cast yields null when the control is not on a MainForm, and the callback flag
            // clearing is then skipped.
            MainForm formMain = FindForm() as MainForm;
            if (formMain != null) formMain.callbackFlagClear();
            // Its EnabledChanged handler swaps the call button's image to match.
            btnCall.Enabled = tbNumber.Text.Length > 0;
            pnlNumber.BackgroundImage = DataCommon.getInstance().PhoneIsFree(MainForm.editCharacterByte(tbNumber.Text)) ? Resources.keypad_pb_background_free : Resources.keypad_pb_background;
        }

        private static Image image(string name)
        {
            return (Image)Resources.ResourceManager.GetObject(name);
        }

        private void OnButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            Button btn = (Button)sender;
            // The pressed image is the resource named after the button plus "_on", for example
            // keypad_btn_number5_on.
            btn.BackgroundImage = image(btn.Name + "_on");
        }

        private void OnButtonMouseUp(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // Restores the plain image, or the "_disabled" one for a disabled button. It also runs
            // from btnCall's EnabledChanged.
            btn.BackgroundImage = image(btn.Name + (btn.Enabled ? "" : "_disabled"));
        }

        private void Button_Paint(object sender, PaintEventArgs e)
        {
            paintButton((Button)sender, e.Graphics, 24f);
        }

        /// <summary>
        /// Draws a key of this pad or of the call window: its image, and its text centred at size px.
        /// </summary>
        internal static void paintButton(Button btn, Graphics g, float size)
        {
            // Stretches the image over the whole client area, then draws the text centred on top
            // in the button's ForeColor.
            g.DrawImage(btn.BackgroundImage, btn.ClientRectangle);
            StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Center;
            drawFormat.LineAlignment = StringAlignment.Center;
            Brush drawBrush = new SolidBrush(btn.ForeColor);
            Font btnFont = new Font("MS UI Gothic", size, GraphicsUnit.Pixel);
            g.DrawString(btn.Text, btnFont, drawBrush, btn.ClientRectangle, drawFormat);
            drawBrush.Dispose();
        }

        /// <summary>
        /// The image name part of key i of KEYS: number0-number9, asterisk, sharp.
        /// </summary>
        internal static string keyName(int i)
        {
            // For example, i = 9 gives asterisk, i = 11 gives sharp, and i = 0 gives number1.
            return KEYS[i] == '*' ? "asterisk" : (KEYS[i] == '#' ? "sharp" : "number" + KEYS[i]);
        }

        /// <summary>
        /// The key's image resource carries the same name as the button, so the "_on" and
        /// "_disabled" lookups can be built from btn.Name.
        /// </summary>
        private Button addButton(string name, string text, int x, int y)
        {
            Button btn = new Button();
            btn.Name = name;
            btn.Text = text;
            btn.BackgroundImage = image(name);
            btn.Location = new Point(x, y);
            btn.Size = new Size(106, 70);
            btn.FlatStyle = FlatStyle.Flat;
            btn.FlatAppearance.BorderSize = 0;
            btn.ForeColor = Color.White;
            btn.TabStop = false;
            btn.Click += new EventHandler(OnButtonClick);
            btn.Paint += new PaintEventHandler(Button_Paint);
            btn.MouseDown += new MouseEventHandler(OnButtonMouseDown);
            btn.MouseUp += new MouseEventHandler(OnButtonMouseUp);
            Controls.Add(btn);
            return btn;
        }

        /// <summary>
        /// Key i goes at x = 1 + (i % 3) * 106 and y = 96 + (i / 3) * 72. For example, '0' (i = 10)
        /// lands at (107, 312) and '#' at (213, 312), so call and delete at y = 384 sit under those
        /// two keys. Call starts disabled, with its disabled image.
        /// </summary>
        private void InitializeComponent()
        {
            lblRegister = new Label();
            pnlNumber = new Panel();
            tbNumber = new TextBox();
            SuspendLayout();
            lblRegister.Location = new Point(0, 0);
            lblRegister.Size = new Size(320, 26);
            lblRegister.TextAlign = ContentAlignment.MiddleCenter;
            lblRegister.Font = new Font("MS UI Gothic", 13.5f, GraphicsUnit.Pixel);
            lblRegister.BackColor = Color.Transparent;
            lblRegister.Name = "lblRegister";
            pnlNumber.BackgroundImage = Resources.keypad_pb_background;
            pnlNumber.BackgroundImageLayout = ImageLayout.Stretch;
            pnlNumber.BackColor = Color.Black;
            pnlNumber.Location = new Point(0, 26);
            pnlNumber.Size = new Size(320, 64);
            pnlNumber.Name = "pnlNumber";
            pnlNumber.Controls.Add(tbNumber);
            tbNumber.BorderStyle = BorderStyle.None;
            tbNumber.BackColor = Color.Black;
            tbNumber.ForeColor = Color.White;
            tbNumber.Font = new Font("MS UI Gothic", 28f, GraphicsUnit.Pixel);
            tbNumber.TextAlign = HorizontalAlignment.Center;
            tbNumber.Location = new Point(10, 14);
            tbNumber.Size = new Size(300, 36);
            tbNumber.Name = "tbNumber";
            tbNumber.KeyPress += new KeyPressEventHandler(OnNumberKeyPress);
            tbNumber.TextChanged += new EventHandler(OnNumberChanged);
            for (int i = 0; i < KEYS.Length; i++)
            {
                addButton("keypad_btn_" + keyName(i), KEYS.Substring(i, 1), 1 + i % 3 * 106, 96 + i / 3 * 72);
            }
            btnCall = addButton("keypad_btn_outgoing", "\u2706", 107, 384);
            btnCall.Enabled = false;
            btnCall.BackgroundImage = Resources.keypad_btn_outgoing_disabled;
            btnCall.EnabledChanged += new EventHandler(OnButtonMouseUp);
            btnDelete = addButton("keypad_btn_delete", "\u232B", 213, 384);
            BackColor = Color.Transparent;
            Controls.Add(lblRegister);
            Controls.Add(pnlNumber);
            Name = "Keypad";
            Size = new Size(320, 490);
            ResumeLayout(false);
        }
    }
}
