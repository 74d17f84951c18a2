/*
 * Loads, shows and saves the sound settings: whether the ringtone is on, the ringing file, the
 * hold tone, the input and output devices, and the microphone and speaker volumes. Stored values
 * come from SettingsRegistry and the device list comes from CallControl. setDeviceVolume pushes
 * both into the controls and into CallControl, and it runs once in the constructor and again each
 * time panel1's visibility changes. Most edits are written back at once by their event handlers,
 * and btnSettings saves everything again before leaving. Wherever a device name is passed on, the
 * localized default label from STR_S6_10_11 is swapped for "DefaultDevice" before it reaches
 * CallControl.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

namespace _050Plus
{
    using System.Diagnostics;


    public partial class SettingsSound : UserControl
    {
        [StructLayout(LayoutKind.Sequential, Pack = 2, CharSet = CharSet.Auto)]
        struct WaveCaps
        {
            public short wMid;
            public short wPid;
            public uint vDriverVersion;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szPname;
            public int dwFormats;
            public short wChannels;
            public short wReserved1;
            public int dwSupport;
        }

        public SettingsSound()
        {
            // The controls must exist before anything below reads or fills them.
            this.InitializeComponent();

            SettingsRegistry.getRingtone();
            toggleRingtone.Changed += new ToggleSwitch.ChangeEventHandler(OnCheckedRingChanged);

            // MainForm.bRingtone is shared static state that the ringtone toggle handler also
            // rewrites.
            MainForm.bRingtone = SettingsRegistry.getRingtone();
            toggleRingtone.initialize("", "", MainForm.bRingtone);

            tb_RingingFile.Text = SettingsRegistry.getFileRinging();

            // The stored hold setting is an index into these three items in this order, so
            // reordering them changes what a saved index means.
            cbHoldTone.Items.Add(EJGetString.getString("STR_S6_10_15"));
            cbHoldTone.Items.Add(EJGetString.getString("STR_S6_10_14"));
            cbHoldTone.Items.Add(EJGetString.getString("STR_S6_10_13"));
            // This assignment fires cb_HoldTone_SelectedIndexChanged, which was wired in
            // InitializeComponent, so the same index is written straight back to the registry.
            cbHoldTone.SelectedIndex = SettingsRegistry.getFileHold();
            cbHoldTone.DropDownStyle = ComboBoxStyle.DropDownList;

            // This runs before the ValueChanged handlers are attached, so setting the slider
            // values here does not make the handlers call SetVolume and save again during
            // construction.
            this.setDeviceVolume();

            trackBar_Spk.ValueChanged += new EventHandler(trackBar_Spk_ValueChanged);
            trackBar_Mic.ValueChanged += new EventHandler(trackBar_Mic_ValueChanged);
        }

        /// <summary>
        /// Meant to be called after the control is placed in its host. Only under a parent named
        /// "CallForm" does it hide the play, stop, file-select and toggle controls and lock the
        /// hold and ringing fields. Device and volume controls stay usable, and the header button
        /// is relabelled.
        /// </summary>
        public void setControl()
        {
            if (this.Parent != null && this.Parent.Name == "CallForm")
            {
                toggleRingtone.Visible = false;
                btnHoldPlay.Visible = false;
                btnHoldStop.Visible = false;
                btnRingingFileSelect.Visible = false;
                btnRingingPlay.Visible = false;
                btnRingingStop.Visible = false;
                cbHoldTone.Enabled = false;
                tb_RingingFile.Enabled = false;
                btnSettings.Text = EJGetString.getString("STR_S11_2_5");// 呼制御
            }
        }

        private void OnTbMicMoved(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Hand;
            base.OnMouseMove(e);
        }

        private void OnTbSpkMoved(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Hand;
            base.OnMouseMove(e);
        }

        // スライダー操作 ///////////////////////////
        private void trackBar_Spk_ValueChanged(object sender, EventArgs e)
        {
            // スピーカーボリュームテスト
            int val = trackBar_Spk.Value;
            // The device is read from the registry, not from cb_OutDevice, so this follows the
            // last saved output device.
            string strDevice = SettingsRegistry.getOutDevice();
            if (strDevice == EJGetString.getString("STR_S6_10_11"))
            {
                strDevice = "DefaultDevice";  // Default
            }
            // The return code is only logged; a failure still updates the label and the stored
            // volume.
            int ret = CallControl.GetInstance().SetVolume(CallControl.CC_DEVTYPE_SPEAKER, strDevice, val);

            Log.Trace("SetVolume(SPK) ret = " + ret.ToString() + " / val = " + val.ToString() + " / DeviceName = " + strDevice);
            this.lbSpk.Text = val.ToString();

            // The speaker volume is stored through setVolumeRing, and setDeviceVolume reads it
            // back with getVolumeRing to place the slider.
            SettingsRegistry.setVolumeRing(val);
        }

        private void trackBar_Mic_ValueChanged(object sender, EventArgs e)
        {
            // マイクボリューム調整 /////
            
            int val = trackBar_Mic.Value;
            // As with the speaker, the microphone volume is applied to the saved input device
            // name, mapped to "DefaultDevice" when it is the localized default label.
            string strDevice = SettingsRegistry.getInDevice();
            if (strDevice == EJGetString.getString("STR_S6_10_11"))
            {
                strDevice = "DefaultDevice";  // Default
            }

            int ret = CallControl.GetInstance().SetVolume(CallControl.CC_DEVTYPE_MIC, strDevice, val);

            Log.Trace("SetVolume(MIC) ret = " + ret.ToString() + "/ val = " + val.ToString() + " / DeviceName = " + strDevice);
            this.lbMic.Text = val.ToString();

            SettingsRegistry.setVolumeMic(val);
        }

        /// <summary>
        /// The toggle's own state is ignored. The stored flag is read and its negation is saved, so
        /// each Changed event must stand for exactly one flip to keep the registry and the switch
        /// in step.
        /// </summary>
        private void OnCheckedRingChanged(object sender, EventArgs e)
        {
            MainForm.bRingtone = SettingsRegistry.getRingtone();	// 着信音有効/無効

            // 着信音有効/無効の設定保存 /////
            MainForm.bRingtone = !MainForm.bRingtone;
            SettingsRegistry.setRingtone(MainForm.bRingtone);
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            // Only btnSettings is wired to this handler, and any other sender does nothing.
            if ((sender as Button).Name == "btnSettings")
            {
                // ファイル名の確定保存 /////
                SettingsRegistry.setFileRinging(this.tb_RingingFile.Text);
               // The ringing file is saved here because typing in tb_RingingFile does not save it
               // by itself; the other values are saved again even though their handlers already
               // stored them.
               SettingsRegistry.setFileHold(this.cbHoldTone.SelectedIndex);

                // ボリューム設定確定保存 /////
                SettingsRegistry.setVolumeMic(this.trackBar_Mic.Value);
                SettingsRegistry.setVolumeRing(this.trackBar_Spk.Value);

                // Device names are stored as shown in the combo, so the default entry is saved as
                // its localized label. The readers map that label back to "DefaultDevice".
                if (cb_InDevice.SelectedItem != null)
                {
                    SettingsRegistry.setInDevice(cb_InDevice.SelectedItem.ToString());
                }
                if (cb_OutDevice.SelectedItem != null)
                {
                    SettingsRegistry.setOutDevice(cb_OutDevice.SelectedItem.ToString());
                }

                // Parent must not be null here. Any parent not named "CallForm" must be a Settings
                // instance, or the cast below throws.
                if (this.Parent.Name == "CallForm")
                {
                    this.Hide();
                }
                else
                {
                    Settings f = (Settings)this.Parent;
                    f.showSettings();
                }
            }
        }

        /// <summary>
        /// Only a left press swaps in the pressed image. Play and stop buttons get their own "_on"
        /// images, and every other button, including btnSettings and btnRingingFileSelect, gets the
        /// common header one.
        /// </summary>
        private void OnButtonMouseDown(object sender, MouseEventArgs e)
        {
            Button btn = (sender as Button);
            if (e.Button != MouseButtons.Left)
                return;

            String name = btn.Name;
            switch (name)
            {
                case "btnRingingPlay":
                case "btnHoldPlay":
                    btn.BackgroundImage = Properties.Resources.settings_btn_play_on;
                    break;

                case "btnRingingStop":
                case "btnHoldStop":
                    btn.BackgroundImage = Properties.Resources.settings_btn_stop_on;
                    break;
                default:
                    btn.BackgroundImage = Properties.Resources.header_btn_common_on;
                    break;
            }
        }

        /// <summary>
        /// Restores the normal image on any mouse button. That matches the press handler, because a
        /// non-left press never changed the image.
        /// </summary>
        private void OnButtonMouseUp(object sender, MouseEventArgs e)
        {
            Button btn = (sender as Button);

            String name = btn.Name;
            switch (name)
            {
                case "btnRingingPlay":
                case "btnHoldPlay":
                    btn.BackgroundImage = Properties.Resources.settings_btn_play;
                    break;

                case "btnRingingStop":
                case "btnHoldStop":
                    btn.BackgroundImage = Properties.Resources.settings_btn_stop;
                    break;
                default:
                    btn.BackgroundImage = Properties.Resources.header_btn_common;
                    break;
            }
        }

        /// <summary>
        /// Draws the button in full: the current background image is stretched to the client area
        /// and the text is centred over it in a fixed 14.5-pixel font, so pressed-image swaps show
        /// up on the next repaint.
        /// </summary>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            Button btn = (sender as Button);
            e.Graphics.DrawImage(btn.BackgroundImage, btn.ClientRectangle);

            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;           // 中央に α
            strFormat.LineAlignment = StringAlignment.Center;       // 中央に β
            Brush brush = new SolidBrush(btn.ForeColor);
            Font font = new Font("MS UI Gothic", 14.5f, GraphicsUnit.Pixel);
            e.Graphics.DrawString(btn.Text, font, brush, btn.ClientRectangle, strFormat);
            brush.Dispose();
        }

 

        /// <summary>
        /// fileSelect returns an empty string on cancel or a non-.wav pick; in that case the text
        /// box and the registry are left unchanged.
        /// </summary>
        private void btnRingingFileSelect_Click(object sender, EventArgs e)
        {
            String file;
            file = fileSelect();
            if (file.Length != 0)
            {
                this.tb_RingingFile.Text = file;
                SettingsRegistry.setFileRinging(this.tb_RingingFile.Text);
            }
        }

        /// <summary>
        /// Persists the hold-tone index on every change, including changes made by code in the
        /// constructor and in setDeviceVolume.
        /// </summary>
        private void cb_HoldTone_SelectedIndexChanged(object sender, EventArgs e)
        {
            SettingsRegistry.setFileHold(cbHoldTone.SelectedIndex);
        }

        /// <summary>
        /// Plays whatever path is in the text box, even typed text that has not been saved. A
        /// return of -2 or -3 shows an error dialog, and any other code is silently accepted.
        /// </summary>
        private void btnRingingPlay_Click(object sender, EventArgs e)
        {
            int ret = SoundPlayer.SamplePlay(this.tb_RingingFile.Text, false);
            if (ret == -2)
            {
                MainForm.ErrorDialog(EJGetString.getString("E_SND_NOTFOUND"), 0);
            }
            else if (ret == -3)
            {
                MainForm.ErrorDialog(EJGetString.getString("E_SND_BADFORMAT"), 0);
            }
            
        }

        private void btnHoldPlay_Click(object sender, EventArgs e)
        {
            // The hold tone to play comes from SoundPlayer.GetHoldFile, not from cbHoldTone
            // directly.
            int ret = SoundPlayer.SamplePlay( SoundPlayer.GetHoldFile(), false);
            if (ret == -2)
            {
                MainForm.ErrorDialog(EJGetString.getString("E_SND_NOTFOUND"), 0);
            }
            else if (ret == -3)
            {
                MainForm.ErrorDialog(EJGetString.getString("E_SND_BADFORMAT"), 0);
            }
           
        }

        /// <summary>
        /// Also fires when setDeviceVolume selects an item in code, so refreshing the list can
        /// re-apply the output device.
        /// </summary>
        private void cb_OutDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_OutDevice.SelectedItem != null)
            {
                MainForm f = Program.GetMainForm();
                // While the main form is missing or bIncoming is set, the device is neither
                // switched nor saved.
                if ((f == null) || (f.bIncoming))
                {
                    Log.Trace("SettingSound : Not set output device in incomming state\n");
                    return;
                }
                string strOutName = cb_OutDevice.SelectedItem.ToString();
                if (strOutName == EJGetString.getString("STR_S6_10_11"))
                {
                    strOutName = "DefaultDevice";  // Default
                }
                // The device is switched first. Only on a zero return is the name saved and the
                // current slider value applied to the new device, so a failed switch leaves the
                // registry as it was.
                int ret = CallControl.GetInstance().SetPropertyString((int)CC_PROP.SOUNDDEVICE_OUT, strOutName);

                if (ret != 0)
                {
                    Log.Error("SettingSound : CCSetPropertyString(CCPROP_SOUNDDEVICE_OUT) failed with error " + ret.ToString() +"Name:" + strOutName);
                }
                else
                {
                    Log.Trace("SettingSound : (CCPROP_SOUNDDEVICE_OUT) success: " + strOutName + "\n");

                    SettingsRegistry.setOutDevice(strOutName);

                    int val = trackBar_Spk.Value;
                    ret = CallControl.GetInstance().SetVolume(CallControl.CC_DEVTYPE_SPEAKER, strOutName, val);

                    Log.Trace("SetVolume(SPK) ret = " + ret.ToString() + "/ val = " + val.ToString() + " / DeviceName = " + strOutName);
                }
            }
            else
            {
                Log.Error("SettingSound : cb_OutDevice.SelectedItem is null\n");
            }


        }

        /// <summary>
        /// Mirrors the output handler for the microphone: skipped while incoming, switched through
        /// CC_PROP.SOUNDDEVICE_IN, and saved and re-volumed only on success.
        /// </summary>
        private void cb_InDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_InDevice.SelectedItem != null)
            {
                MainForm f = Program.GetMainForm();
                if ((f == null) || (f.bIncoming))
                {
                    Log.Trace("SettingSound : Not set input device in incomming state\n");
                    return;
                }

                String strInName = cb_InDevice.SelectedItem.ToString();
                if (strInName == EJGetString.getString("STR_S6_10_11"))
                {
                    strInName = "DefaultDevice";  // Default
                }

                int ret = CallControl.GetInstance().SetPropertyString((int)CC_PROP.SOUNDDEVICE_IN, strInName);

                if (ret != 0)
                {
                    Log.Error("SettingSound : (CCPROP_SOUNDDEVICE_IN) failed with error " + ret.ToString() + "\n");
                }
                else
                {
                    Log.Trace("SettingSound : (CCPROP_SOUNDDEVICE_IN) success: " + strInName + "\n");
                    SettingsRegistry.setInDevice(strInName);

                    int val = trackBar_Mic.Value;
                    ret = CallControl.GetInstance().SetVolume(CallControl.CC_DEVTYPE_MIC, strInName, val);

                    Log.Trace("SetVolume(MIC) ret = " + ret.ToString() + "/ val = " + val.ToString() + " / DeviceName = " + strInName);
                }
            }
            else
            {
                Log.Error("SettingSound : cb_InDevice.SelectedItem is null\n");
            }
        }

        /// <summary>
        /// The count is fetched from CallControl on every read, including each test of the loops
        /// that use it.
        /// </summary>
        private int InNumDevs
        {
            get
            {
                return CallControl.GetInstance().GetSoundDeviceCount(CallControl.CC_DEVTYPE_MIC);
            }
        }

        /// <summary>
        /// ID holds the device's position in CallControl's list, which is also its index in the
        /// matching combo box.
        /// </summary>
        public class DeviceItem
        {
            public DeviceItem() { }
            public String Name { get; set; }
            public int ID { get; set; }
        }

        private List<DeviceItem> GetInDeviceList()
        {
            List<DeviceItem> list = new List<DeviceItem>();
            DeviceItem item = new DeviceItem();
            for (int i = 0; i < this.InNumDevs; i++)
            {
                // The buffer holds 128 characters and 127 is passed as the limit, leaving room for
                // a terminator.
                StringBuilder name = new StringBuilder(128);
                name.Clear();
                int ret = CallControl.GetInstance().GetSoundDeviceName(CallControl.CC_DEVTYPE_MIC, i, name, name.Capacity - 1);

                item = new DeviceItem();
                // A failed name lookup still adds an entry so that list positions stay equal to
                // device indexes.
                item.Name = (ret == 0) ? (name.ToString()) : "No Name";
                item.ID = i;
                list.Add(item);
            }
            return list;
        }

        private int OutNumDevs
        {
            get
            {
                return CallControl.GetInstance().GetSoundDeviceCount(CallControl.CC_DEVTYPE_SPEAKER);
            }
        }

        /// <summary>
        /// Same as GetInDeviceList, but for speaker devices.
        /// </summary>
        private List<DeviceItem> GetOutDeviceList()
        {
            List<DeviceItem> list = new List<DeviceItem>();
            DeviceItem item = new DeviceItem();
            for (int i = 0; i < this.OutNumDevs; i++)
            {
                StringBuilder name = new StringBuilder(128);
                name.Clear();
                int ret = CallControl.GetInstance().GetSoundDeviceName(CallControl.CC_DEVTYPE_SPEAKER, i, name, name.Capacity - 1);

                item = new DeviceItem();
                item.Name = (ret == 0) ? (name.ToString()) : "No Name";
                item.ID = i;
                list.Add(item);
            }
            return list;
        }

        private String fileSelect()
        {
            OpenFileDialog oFileDialog;
            MainForm form = Program.GetMainForm();

            // The dialog comes from the main form's helper, starts in C:\ and filters for .wav
            // files.
            oFileDialog = form.openfileDialog("", "C:\\", "(*.wav)|*.wav", EJGetString.getString("STR_S6_10_6")); // File selection

            if (oFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // EndsWith here is case-sensitive, so a name ending in ".WAV" returns an empty
                // string just like a cancel.
                if (oFileDialog.FileName.EndsWith(".wav"))
                {
                    return oFileDialog.FileName;
                }
            }
            return "";
        }


        /// <summary>
        /// Because panel1 is reloaded from the registry and the device list each time it shows or
        /// hides, unsaved text typed into tb_RingingFile is replaced.
        /// </summary>
        private void OnVisibleChanged(object sender, EventArgs e)
        {
            Log.Trace("### SettingSound(OnVisibleChanged)");
            this.setDeviceVolume();
        }

        private void setDeviceVolume()
        {
            try
            {
                int ret;
                string strDev;

                //着信音設定の初期値
                this.tb_RingingFile.Text = SettingsRegistry.getFileRinging();

                //保留音設定の初期値
                cbHoldTone.SelectedIndex = SettingsRegistry.getFileHold();

                // Both lists are emptied before refilling so that repeated calls do not add
                // duplicate entries.
                this.cb_InDevice.Items.Clear();
                this.cb_OutDevice.Items.Clear();

                bool find = false;
                bool OK = true;
                //デバイスのエラー有無

                //InDeviceの設定
                strDev = SettingsRegistry.getInDevice();
                if (strDev == EJGetString.getString("STR_S6_10_11")) //標準設定
                {
                    strDev = "DefaultDevice";
                }

                Log.Trace("SettingSound : SettingsRegistry(Default InDevice): " + strDev);
                // The list is built from one count query, while the loop below re-queries the
                // count. A change in between can index past the list, and that exception lands in
                // the catch below.
                List<DeviceItem> InDevList = this.GetInDeviceList();

                for (int i = 0; i < this.InNumDevs; i++)
                {
                    // The driver's "DefaultDevice" entry is shown with the localized label, but
                    // the match below compares raw names. For example, a stored localized label
                    // becomes "DefaultDevice" and matches that entry's index.
                    if ("DefaultDevice" == InDevList[i].Name) //標準設定
                    {
                        this.cb_InDevice.Items.Add(EJGetString.getString("STR_S6_10_11"));
                    }
                    else
                    {
                        this.cb_InDevice.Items.Add(InDevList[i].Name);
                    }

                    Log.Trace("SettingSound : SettingsRegistry(InDevice): " + InDevList[i].Name);

                    if (((String.Compare(InDevList[i].Name, strDev)) == 0)) //文字列が同じならIndex記憶
                    {
                        // One item is added per device in order, so i is also the combo index.
                        // Setting it fires cb_InDevice_SelectedIndexChanged, which applies and
                        // saves that device unless a call is incoming.
                        this.cb_InDevice.SelectedIndex = i;
                        find = true;
                    }
                }
                // When the saved name matches nothing and devices exist, item 0 is selected and
                // the localized default label is saved. With no devices at all, a placeholder from
                // STR_S6_10_12 is shown and the slider is disabled.
                if (!find) //該当なし
                {
                    Log.Warning("SettingSound : SettingsRegistry(InDevice): Missing");


                    if (this.cb_InDevice.Items.Count != 0)
                    {
                        strDev = EJGetString.getString("STR_S6_10_11"); //標準設定
                        SettingsRegistry.setInDevice(strDev);
                        this.cb_InDevice.SelectedIndex = 0;
                    }
                    else
                    {
                        this.cb_InDevice.Items.Add(EJGetString.getString("STR_S6_10_12"));
                        this.cb_InDevice.SelectedIndex = 0;
                        OK = false;
                    }
                }

                if (OK)
                {
                    // Maps the label back so that CallControl always receives "DefaultDevice"
                    // rather than the localized text.
                    if (strDev == EJGetString.getString("STR_S6_10_11"))
                    {
                        strDev = "DefaultDevice";
                    }
                    this.trackBar_Mic.Enabled = true;
                    // This sets the device again after the selection handler may already have set
                    // it, so both calls happen in that order.
                    ret = CallControl.GetInstance().SetPropertyString((int)CC_PROP.SOUNDDEVICE_IN, strDev);

                    if (ret != 0)
                    {
                        Log.Error("SettingSound : CCSetPropertyString(CCPROP_SOUNDDEVICE_IN) failed with error " + ret.ToString() + "\n");
                    }
                    else
                    {
                        //ボリューム値
                        int val = SettingsRegistry.getVolumeMic();
                        // The slider range is 0 to 100, and a stored value outside it would make
                        // the Value assignment throw. For example, a stored 150 becomes 50.
                        if ((val < 0) || (val > 100))
                        {
                            val = 50;
                        }
                        // In the constructor no ValueChanged handler is attached yet. On later
                        // calls a changed value also runs trackBar_Mic_ValueChanged, which sets
                        // and saves the volume once more.
                        this.trackBar_Mic.Value = val;
                        this.lbMic.Text = this.trackBar_Mic.Value.ToString();
                        CallControl.GetInstance().SetVolume(CallControl.CC_DEVTYPE_MIC, strDev, val);

                    }
                }
                else
                {
                    this.trackBar_Mic.Enabled = false;
                }

                //OutDeviceの設定 ///////////////////////////////////////////////////////////////////////////////////
                find = false;
                // Both flags are reset so that the output pass starts fresh; it mirrors the input
                // pass using the speaker list, the speaker slider and getVolumeRing.
                OK = true;


                strDev = SettingsRegistry.getOutDevice();
                if (strDev == EJGetString.getString("STR_S6_10_11"))
                {
                    strDev = "DefaultDevice";  //標準設定
                }

                Log.Trace("SettingSound : SettingsRegistry(Default OutDevice): " + strDev);
                List<DeviceItem> OutDevList = this.GetOutDeviceList();
                for (int i = 0; i < this.OutNumDevs; i++)
                {
                    if ("DefaultDevice" == OutDevList[i].Name)
                    {
                        this.cb_OutDevice.Items.Add(EJGetString.getString("STR_S6_10_11"));
                    }
                    else
                    {
                        this.cb_OutDevice.Items.Add(OutDevList[i].Name);
                    }
                    Log.Trace("SettingSound : SettingsRegistry(OutDevice): " + OutDevList[i].Name);

                    // This sets the combo index to the matching device's position, and as with the
                    // input list this fires the device handler.
                    if ((String.Compare(OutDevList[i].Name, strDev)) == 0) //文字列が同じならIndex記憶
                    {
                        this.cb_OutDevice.SelectedIndex = i;
                        find = true;
                    }
                }
                if (!find) //該当なし
                {
                    Log.Warning("SettingSound : SettingsRegistry(OutDevice): Missing");

                    if (this.cb_OutDevice.Items.Count != 0)
                    {
                        strDev = EJGetString.getString("STR_S6_10_11"); //標準設定
                        SettingsRegistry.setOutDevice(strDev);
                        this.cb_OutDevice.SelectedIndex = 0;
                    }
                    else
                    {
                        this.cb_OutDevice.Items.Add(EJGetString.getString("STR_S6_10_12"));
                        this.cb_OutDevice.SelectedIndex = 0;
                        OK = false;
                    }
                }

                if (OK)
                {
                    if (strDev == EJGetString.getString("STR_S6_10_11"))
                    {
                        strDev = "DefaultDevice";
                    }
                    this.trackBar_Spk.Enabled = true;
                    ret = CallControl.GetInstance().SetPropertyString((int)CC_PROP.SOUNDDEVICE_OUT, strDev);

                    if (ret != 0)
                    {
                        Log.Error("SettingSound : CCSetPropertyString(CCPROP_SOUNDDEVICE_OUT) failed with error " + ret.ToString() + "\n");
                    }
                    else
                    {
                        //ボリューム値
                        int val = SettingsRegistry.getVolumeRing();
                        // The same clamp as the microphone keeps the Value assignment inside the
                        // slider's 0-to-100 range.
                        if ((val < 0) || (val > 100))
                        {
                            val = 50;
                        }

                        this.trackBar_Spk.Value = val;
                        this.lbSpk.Text = this.trackBar_Spk.Value.ToString();
                        CallControl.GetInstance().SetVolume(CallControl.CC_DEVTYPE_SPEAKER, strDev, val);
                    }
                }
                else
                {
                    this.trackBar_Spk.Enabled = false;
                }

                // The style is set after filling, so users can only pick listed names and cannot
                // type one.
                this.cb_InDevice.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cb_OutDevice.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, which can leave the combos and sliders
                // only partly filled.
                Log.AplExLog("SettingSound(updateSettingsSound)", ex);
            }
        }

        /// <summary>
        /// Both stop buttons share this handler; it stops whatever SoundPlayer is playing, whether
        /// that is a ringing sample or a hold sample.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            SoundPlayer.StopSound();
        }
    }
}
