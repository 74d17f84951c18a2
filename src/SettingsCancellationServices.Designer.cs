using System;
using System.Windows.Forms;

namespace _050Plus
{
    partial class SettingsCancellationServices
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// コンポーネント デザイナ サポートに必要なメソッドです。
        /// コード エディターでこのメソッドの内容を 
        /// 変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsCancellationServices));
            this.btnBack = new System.Windows.Forms.Button();
            this.pnHeader = new System.Windows.Forms.Panel();
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbValidationError = new System.Windows.Forms.Label();
            this.pnBody = new _050Plus.CustomPanelList();
            this.pnQA = new System.Windows.Forms.Panel();
            this.btnCancelContract = new System.Windows.Forms.Button();
            this.lbDescription = new System.Windows.Forms.Label();
            this.pnQuestion5 = new System.Windows.Forms.Panel();
            this.lbAnswer5AgeTitle = new System.Windows.Forms.Label();
            this.lbAnswer5GenderTitle = new System.Windows.Forms.Label();
            this.pnGender = new System.Windows.Forms.Panel();
            this.cbFemale = new System.Windows.Forms.CheckBox();
            this.cbMale = new System.Windows.Forms.CheckBox();
            this.pnAge = new System.Windows.Forms.Panel();
            this.cb10Age = new System.Windows.Forms.CheckBox();
            this.cb20Age = new System.Windows.Forms.CheckBox();
            this.cb30Age = new System.Windows.Forms.CheckBox();
            this.cb40Age = new System.Windows.Forms.CheckBox();
            this.cb50Age = new System.Windows.Forms.CheckBox();
            this.cb60Age = new System.Windows.Forms.CheckBox();
            this.lbQuestion5 = new System.Windows.Forms.Label();
            this.pnQuestion1 = new System.Windows.Forms.Panel();
            this.cbFlatRateService = new System.Windows.Forms.CheckBox();
            this.lbQuestion1_1 = new System.Windows.Forms.Label();
            this.cbBrokenAudio = new System.Windows.Forms.CheckBox();
            this.cbNoiseAudio = new System.Windows.Forms.CheckBox();
            this.cbDelayedAudio = new System.Windows.Forms.CheckBox();
            this.cbConfinedAudio = new System.Windows.Forms.CheckBox();
            this.cbSmallAudio = new System.Windows.Forms.CheckBox();
            this.lbQuestion1 = new System.Windows.Forms.Label();
            this.cbBasicFeeRequired = new System.Windows.Forms.CheckBox();
            this.cbBasicFeeExpensive = new System.Windows.Forms.CheckBox();
            this.cbCostExpensive = new System.Windows.Forms.CheckBox();
            this.cbOperationDifficult = new System.Windows.Forms.CheckBox();
            this.cbNotAlwaysUse = new System.Windows.Forms.CheckBox();
            this.cbDifficultRememberNumber = new System.Windows.Forms.CheckBox();
            this.cbPoorQuality = new System.Windows.Forms.CheckBox();
            this.cbNotWork = new System.Windows.Forms.CheckBox();
            this.cbEasierUsable = new System.Windows.Forms.CheckBox();
            this.cbEatBattery = new System.Windows.Forms.CheckBox();
            this.cbAnswer1Other = new System.Windows.Forms.CheckBox();
            this.pnQuestion2 = new System.Windows.Forms.Panel();
            this.lbQuestion2 = new System.Windows.Forms.Label();
            this.cbAnswer2Other = new System.Windows.Forms.CheckBox();
            this.cbLaLaCall = new System.Windows.Forms.CheckBox();
            this.cbRAKUTENDENWA = new System.Windows.Forms.CheckBox();
            this.cbSMARTalk = new System.Windows.Forms.CheckBox();
            this.cbLine = new System.Windows.Forms.CheckBox();
            this.cbLineDenwa = new System.Windows.Forms.CheckBox();
            this.cbSkype = new System.Windows.Forms.CheckBox();
            this.pnQuestion3 = new System.Windows.Forms.Panel();
            this.lbQuestion3 = new System.Windows.Forms.Label();
            this.cbCampain = new System.Windows.Forms.CheckBox();
            this.cbCheapCost = new System.Windows.Forms.CheckBox();
            this.cbMonthlyCheap = new System.Windows.Forms.CheckBox();
            this.cbFree = new System.Windows.Forms.CheckBox();
            this.cbGoodQuality = new System.Windows.Forms.CheckBox();
            this.cbReliable = new System.Windows.Forms.CheckBox();
            this.cbUsable = new System.Windows.Forms.CheckBox();
            this.cbAnswer3Other = new System.Windows.Forms.CheckBox();
            this.pnQuestion4 = new System.Windows.Forms.Panel();
            this.lbQuestion4 = new System.Windows.Forms.Label();
            this.cbBlockCall = new System.Windows.Forms.CheckBox();
            this.cbPushNotification = new System.Windows.Forms.CheckBox();
            this.cbAvaliableImage = new System.Windows.Forms.CheckBox();
            this.cbCombiPayment = new System.Windows.Forms.CheckBox();
            this.cbAnswer4Other = new System.Windows.Forms.CheckBox();
            this.pnQuestion6 = new System.Windows.Forms.Panel();
            this.lbQuestion6 = new System.Windows.Forms.Label();
            this.tbAnswer6 = new _050Plus.CustomTextBox();
            this.pnHeader.SuspendLayout();
            this.pnBody.SuspendLayout();
            this.pnQA.SuspendLayout();
            this.pnQuestion5.SuspendLayout();
            this.pnGender.SuspendLayout();
            this.pnAge.SuspendLayout();
            this.pnQuestion1.SuspendLayout();
            this.pnQuestion2.SuspendLayout();
            this.pnQuestion3.SuspendLayout();
            this.pnQuestion4.SuspendLayout();
            this.pnQuestion6.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.BackgroundImage = global::_050Plus.Properties.Resources.header_btn_common;
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBack.ForeColor = System.Drawing.Color.White;
            this.btnBack.Name = "btnBack";
            this.btnBack.TabStop = false;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.OnButtonClick);
            this.btnBack.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // pnHeader
            // 
            this.pnHeader.BackgroundImage = global::_050Plus.Properties.Resources.header_background;
            resources.ApplyResources(this.pnHeader, "pnHeader");
            this.pnHeader.Controls.Add(this.btnBack);
            this.pnHeader.Controls.Add(this.lbTitle);
            this.pnHeader.Name = "pnHeader";
            // 
            // lbTitle
            // 
            resources.ApplyResources(this.lbTitle, "lbTitle");
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Name = "lbTitle";
            // 
            // lbValidationError
            // 
            resources.ApplyResources(this.lbValidationError, "lbValidationError");
            this.lbValidationError.ForeColor = System.Drawing.Color.Red;
            this.lbValidationError.Name = "lbValidationError";
            // 
            // pnBody
            // 
            resources.ApplyResources(this.pnBody, "pnBody");
            this.pnBody.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
            this.pnBody.Controls.Add(this.pnQA);
            this.pnBody.Name = "pnBody";
            // 
            // pnQA
            // 
            this.pnQA.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
            resources.ApplyResources(this.pnQA, "pnQA");
            this.pnQA.Controls.Add(this.btnCancelContract);
            this.pnQA.Controls.Add(this.lbDescription);
            this.pnQA.Controls.Add(this.pnQuestion5);
            this.pnQA.Controls.Add(this.pnQuestion1);
            this.pnQA.Controls.Add(this.pnQuestion2);
            this.pnQA.Controls.Add(this.pnQuestion3);
            this.pnQA.Controls.Add(this.pnQuestion4);
            this.pnQA.Controls.Add(this.pnQuestion6);
            this.pnQA.Name = "pnQA";
            // 
            // btnCancelContract
            // 
            this.btnCancelContract.BackColor = System.Drawing.Color.Transparent;
            this.btnCancelContract.BackgroundImage = global::_050Plus.Properties.Resources.settings_btn_menu_2;
            resources.ApplyResources(this.btnCancelContract, "btnCancelContract");
            this.btnCancelContract.FlatAppearance.BorderSize = 0;
            this.btnCancelContract.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancelContract.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancelContract.ForeColor = System.Drawing.Color.White;
            this.btnCancelContract.Name = "btnCancelContract";
            this.btnCancelContract.TabStop = false;
            this.btnCancelContract.UseVisualStyleBackColor = false;
            this.btnCancelContract.Click += new System.EventHandler(this.OnButtonClick);
            this.btnCancelContract.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnCancelContract.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnCancelContract.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // lbDescription
            // 
            this.lbDescription.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbDescription, "lbDescription");
            this.lbDescription.Name = "lbDescription";
            // 
            // pnQuestion5
            // 
            this.pnQuestion5.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pnQuestion5, "pnQuestion5");
            this.pnQuestion5.Controls.Add(this.lbAnswer5AgeTitle);
            this.pnQuestion5.Controls.Add(this.lbAnswer5GenderTitle);
            this.pnQuestion5.Controls.Add(this.pnGender);
            this.pnQuestion5.Controls.Add(this.pnAge);
            this.pnQuestion5.Controls.Add(this.lbQuestion5);
            this.pnQuestion5.Name = "pnQuestion5";
            this.pnQuestion5.Paint += new System.Windows.Forms.PaintEventHandler(this.pnQuestion5_Paint);
            // 
            // lbAnswer5AgeTitle
            // 
            resources.ApplyResources(this.lbAnswer5AgeTitle, "lbAnswer5AgeTitle");
            this.lbAnswer5AgeTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbAnswer5AgeTitle.Name = "lbAnswer5AgeTitle";
            // 
            // lbAnswer5GenderTitle
            // 
            resources.ApplyResources(this.lbAnswer5GenderTitle, "lbAnswer5GenderTitle");
            this.lbAnswer5GenderTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbAnswer5GenderTitle.Name = "lbAnswer5GenderTitle";
            // 
            // pnGender
            // 
            this.pnGender.BackColor = System.Drawing.Color.Transparent;
            this.pnGender.Controls.Add(this.cbFemale);
            this.pnGender.Controls.Add(this.cbMale);
            resources.ApplyResources(this.pnGender, "pnGender");
            this.pnGender.Name = "pnGender";
            // 
            // cbFemale
            // 
            resources.ApplyResources(this.cbFemale, "cbFemale");
            this.cbFemale.Name = "cbFemale";
            this.cbFemale.UseVisualStyleBackColor = true;
            this.cbFemale.CheckedChanged += new System.EventHandler(this.cbFemale_CheckedChanged);
            // 
            // cbMale
            // 
            resources.ApplyResources(this.cbMale, "cbMale");
            this.cbMale.Name = "cbMale";
            this.cbMale.UseVisualStyleBackColor = false;
            this.cbMale.CheckedChanged += new System.EventHandler(this.cbMale_CheckedChanged);
            // 
            // pnAge
            // 
            this.pnAge.BackColor = System.Drawing.Color.Transparent;
            this.pnAge.Controls.Add(this.cb10Age);
            this.pnAge.Controls.Add(this.cb20Age);
            this.pnAge.Controls.Add(this.cb30Age);
            this.pnAge.Controls.Add(this.cb40Age);
            this.pnAge.Controls.Add(this.cb50Age);
            this.pnAge.Controls.Add(this.cb60Age);
            resources.ApplyResources(this.pnAge, "pnAge");
            this.pnAge.Name = "pnAge";
            // 
            // cb10Age
            // 
            resources.ApplyResources(this.cb10Age, "cb10Age");
            this.cb10Age.Name = "cb10Age";
            this.cb10Age.UseVisualStyleBackColor = false;
            this.cb10Age.CheckedChanged += new System.EventHandler(this.cb10Age_CheckedChanged);
            // 
            // cb20Age
            // 
            resources.ApplyResources(this.cb20Age, "cb20Age");
            this.cb20Age.Name = "cb20Age";
            this.cb20Age.UseVisualStyleBackColor = true;
            this.cb20Age.CheckedChanged += new System.EventHandler(this.cb20Age_CheckedChanged);
            // 
            // cb30Age
            // 
            resources.ApplyResources(this.cb30Age, "cb30Age");
            this.cb30Age.Name = "cb30Age";
            this.cb30Age.UseVisualStyleBackColor = true;
            this.cb30Age.CheckedChanged += new System.EventHandler(this.cb30Age_CheckedChanged);
            // 
            // cb40Age
            // 
            resources.ApplyResources(this.cb40Age, "cb40Age");
            this.cb40Age.Name = "cb40Age";
            this.cb40Age.UseVisualStyleBackColor = true;
            this.cb40Age.CheckedChanged += new System.EventHandler(this.cb40Age_CheckedChanged);
            // 
            // cb50Age
            // 
            resources.ApplyResources(this.cb50Age, "cb50Age");
            this.cb50Age.Name = "cb50Age";
            this.cb50Age.UseVisualStyleBackColor = true;
            this.cb50Age.CheckedChanged += new System.EventHandler(this.cb50Age_CheckedChanged);
            // 
            // cb60Age
            // 
            resources.ApplyResources(this.cb60Age, "cb60Age");
            this.cb60Age.Name = "cb60Age";
            this.cb60Age.UseVisualStyleBackColor = true;
            this.cb60Age.CheckedChanged += new System.EventHandler(this.cb60Age_CheckedChanged);
            // 
            // lbQuestion5
            // 
            resources.ApplyResources(this.lbQuestion5, "lbQuestion5");
            this.lbQuestion5.BackColor = System.Drawing.Color.Transparent;
            this.lbQuestion5.Name = "lbQuestion5";
            // 
            // pnQuestion1
            // 
            this.pnQuestion1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pnQuestion1, "pnQuestion1");
            this.pnQuestion1.Controls.Add(this.cbFlatRateService);
            this.pnQuestion1.Controls.Add(this.lbQuestion1_1);
            this.pnQuestion1.Controls.Add(this.cbBrokenAudio);
            this.pnQuestion1.Controls.Add(this.cbNoiseAudio);
            this.pnQuestion1.Controls.Add(this.cbDelayedAudio);
            this.pnQuestion1.Controls.Add(this.cbConfinedAudio);
            this.pnQuestion1.Controls.Add(this.cbSmallAudio);
            this.pnQuestion1.Controls.Add(this.lbQuestion1);
            this.pnQuestion1.Controls.Add(this.cbBasicFeeRequired);
            this.pnQuestion1.Controls.Add(this.cbBasicFeeExpensive);
            this.pnQuestion1.Controls.Add(this.cbCostExpensive);
            this.pnQuestion1.Controls.Add(this.cbOperationDifficult);
            this.pnQuestion1.Controls.Add(this.cbNotAlwaysUse);
            this.pnQuestion1.Controls.Add(this.cbDifficultRememberNumber);
            this.pnQuestion1.Controls.Add(this.cbPoorQuality);
            this.pnQuestion1.Controls.Add(this.cbNotWork);
            this.pnQuestion1.Controls.Add(this.cbEasierUsable);
            this.pnQuestion1.Controls.Add(this.cbEatBattery);
            this.pnQuestion1.Controls.Add(this.cbAnswer1Other);
            this.pnQuestion1.Name = "pnQuestion1";
            // 
            // cbFlatRateService
            // 
            resources.ApplyResources(this.cbFlatRateService, "cbFlatRateService");
            this.cbFlatRateService.Name = "cbFlatRateService";
            this.cbFlatRateService.UseVisualStyleBackColor = true;
            // 
            // lbQuestion1_1
            // 
            resources.ApplyResources(this.lbQuestion1_1, "lbQuestion1_1");
            this.lbQuestion1_1.Name = "lbQuestion1_1";
            // 
            // cbBrokenAudio
            // 
            resources.ApplyResources(this.cbBrokenAudio, "cbBrokenAudio");
            this.cbBrokenAudio.Name = "cbBrokenAudio";
            this.cbBrokenAudio.UseVisualStyleBackColor = true;
            // 
            // cbNoiseAudio
            // 
            resources.ApplyResources(this.cbNoiseAudio, "cbNoiseAudio");
            this.cbNoiseAudio.Name = "cbNoiseAudio";
            this.cbNoiseAudio.UseVisualStyleBackColor = true;
            // 
            // cbDelayedAudio
            // 
            resources.ApplyResources(this.cbDelayedAudio, "cbDelayedAudio");
            this.cbDelayedAudio.Name = "cbDelayedAudio";
            this.cbDelayedAudio.UseVisualStyleBackColor = true;
            // 
            // cbConfinedAudio
            // 
            resources.ApplyResources(this.cbConfinedAudio, "cbConfinedAudio");
            this.cbConfinedAudio.Name = "cbConfinedAudio";
            this.cbConfinedAudio.UseVisualStyleBackColor = true;
            // 
            // cbSmallAudio
            // 
            resources.ApplyResources(this.cbSmallAudio, "cbSmallAudio");
            this.cbSmallAudio.Name = "cbSmallAudio";
            this.cbSmallAudio.UseVisualStyleBackColor = true;
            // 
            // lbQuestion1
            // 
            resources.ApplyResources(this.lbQuestion1, "lbQuestion1");
            this.lbQuestion1.Name = "lbQuestion1";
            // 
            // cbBasicFeeRequired
            // 
            resources.ApplyResources(this.cbBasicFeeRequired, "cbBasicFeeRequired");
            this.cbBasicFeeRequired.Name = "cbBasicFeeRequired";
            this.cbBasicFeeRequired.UseVisualStyleBackColor = true;
            // 
            // cbBasicFeeExpensive
            // 
            resources.ApplyResources(this.cbBasicFeeExpensive, "cbBasicFeeExpensive");
            this.cbBasicFeeExpensive.Name = "cbBasicFeeExpensive";
            this.cbBasicFeeExpensive.UseVisualStyleBackColor = true;
            // 
            // cbCostExpensive
            // 
            resources.ApplyResources(this.cbCostExpensive, "cbCostExpensive");
            this.cbCostExpensive.Name = "cbCostExpensive";
            this.cbCostExpensive.UseVisualStyleBackColor = true;
            // 
            // cbOperationDifficult
            // 
            resources.ApplyResources(this.cbOperationDifficult, "cbOperationDifficult");
            this.cbOperationDifficult.Name = "cbOperationDifficult";
            this.cbOperationDifficult.UseVisualStyleBackColor = true;
            // 
            // cbNotAlwaysUse
            // 
            resources.ApplyResources(this.cbNotAlwaysUse, "cbNotAlwaysUse");
            this.cbNotAlwaysUse.Name = "cbNotAlwaysUse";
            this.cbNotAlwaysUse.UseVisualStyleBackColor = true;
            // 
            // cbDifficultRememberNumber
            // 
            resources.ApplyResources(this.cbDifficultRememberNumber, "cbDifficultRememberNumber");
            this.cbDifficultRememberNumber.Name = "cbDifficultRememberNumber";
            this.cbDifficultRememberNumber.UseVisualStyleBackColor = true;
            // 
            // cbPoorQuality
            // 
            resources.ApplyResources(this.cbPoorQuality, "cbPoorQuality");
            this.cbPoorQuality.Name = "cbPoorQuality";
            this.cbPoorQuality.UseVisualStyleBackColor = true;
            // 
            // cbNotWork
            // 
            resources.ApplyResources(this.cbNotWork, "cbNotWork");
            this.cbNotWork.Name = "cbNotWork";
            this.cbNotWork.UseVisualStyleBackColor = true;
            // 
            // cbEasierUsable
            // 
            resources.ApplyResources(this.cbEasierUsable, "cbEasierUsable");
            this.cbEasierUsable.Name = "cbEasierUsable";
            this.cbEasierUsable.UseVisualStyleBackColor = true;
            // 
            // cbEatBattery
            // 
            resources.ApplyResources(this.cbEatBattery, "cbEatBattery");
            this.cbEatBattery.Name = "cbEatBattery";
            this.cbEatBattery.UseVisualStyleBackColor = true;
            // 
            // cbAnswer1Other
            // 
            resources.ApplyResources(this.cbAnswer1Other, "cbAnswer1Other");
            this.cbAnswer1Other.Name = "cbAnswer1Other";
            this.cbAnswer1Other.UseVisualStyleBackColor = true;
            // 
            // pnQuestion2
            // 
            this.pnQuestion2.BackColor = System.Drawing.Color.Transparent;
            this.pnQuestion2.Controls.Add(this.lbQuestion2);
            this.pnQuestion2.Controls.Add(this.cbAnswer2Other);
            this.pnQuestion2.Controls.Add(this.cbLaLaCall);
            this.pnQuestion2.Controls.Add(this.cbRAKUTENDENWA);
            this.pnQuestion2.Controls.Add(this.cbSMARTalk);
            this.pnQuestion2.Controls.Add(this.cbLine);
            this.pnQuestion2.Controls.Add(this.cbLineDenwa);
            this.pnQuestion2.Controls.Add(this.cbSkype);
            resources.ApplyResources(this.pnQuestion2, "pnQuestion2");
            this.pnQuestion2.Name = "pnQuestion2";
            // 
            // lbQuestion2
            // 
            resources.ApplyResources(this.lbQuestion2, "lbQuestion2");
            this.lbQuestion2.Name = "lbQuestion2";
            // 
            // cbAnswer2Other
            // 
            resources.ApplyResources(this.cbAnswer2Other, "cbAnswer2Other");
            this.cbAnswer2Other.Name = "cbAnswer2Other";
            this.cbAnswer2Other.UseVisualStyleBackColor = true;
            // 
            // cbLaLaCall
            // 
            resources.ApplyResources(this.cbLaLaCall, "cbLaLaCall");
            this.cbLaLaCall.Name = "cbLaLaCall";
            this.cbLaLaCall.UseVisualStyleBackColor = true;
            // 
            // cbRAKUTENDENWA
            // 
            resources.ApplyResources(this.cbRAKUTENDENWA, "cbRAKUTENDENWA");
            this.cbRAKUTENDENWA.Name = "cbRAKUTENDENWA";
            this.cbRAKUTENDENWA.UseVisualStyleBackColor = true;
            // 
            // cbSMARTalk
            // 
            resources.ApplyResources(this.cbSMARTalk, "cbSMARTalk");
            this.cbSMARTalk.Name = "cbSMARTalk";
            this.cbSMARTalk.UseVisualStyleBackColor = true;
            // 
            // cbLine
            // 
            resources.ApplyResources(this.cbLine, "cbLine");
            this.cbLine.Name = "cbLine";
            this.cbLine.UseVisualStyleBackColor = true;
            // 
            // cbLineDenwa
            // 
            resources.ApplyResources(this.cbLineDenwa, "cbLineDenwa");
            this.cbLineDenwa.Name = "cbLineDenwa";
            this.cbLineDenwa.UseVisualStyleBackColor = true;
            // 
            // cbSkype
            // 
            resources.ApplyResources(this.cbSkype, "cbSkype");
            this.cbSkype.Name = "cbSkype";
            this.cbSkype.UseVisualStyleBackColor = true;
            // 
            // pnQuestion3
            // 
            this.pnQuestion3.BackColor = System.Drawing.Color.Transparent;
            this.pnQuestion3.Controls.Add(this.lbQuestion3);
            this.pnQuestion3.Controls.Add(this.cbCampain);
            this.pnQuestion3.Controls.Add(this.cbCheapCost);
            this.pnQuestion3.Controls.Add(this.cbMonthlyCheap);
            this.pnQuestion3.Controls.Add(this.cbFree);
            this.pnQuestion3.Controls.Add(this.cbGoodQuality);
            this.pnQuestion3.Controls.Add(this.cbReliable);
            this.pnQuestion3.Controls.Add(this.cbUsable);
            this.pnQuestion3.Controls.Add(this.cbAnswer3Other);
            resources.ApplyResources(this.pnQuestion3, "pnQuestion3");
            this.pnQuestion3.Name = "pnQuestion3";
            // 
            // lbQuestion3
            // 
            resources.ApplyResources(this.lbQuestion3, "lbQuestion3");
            this.lbQuestion3.Name = "lbQuestion3";
            // 
            // cbCampain
            // 
            resources.ApplyResources(this.cbCampain, "cbCampain");
            this.cbCampain.Name = "cbCampain";
            this.cbCampain.UseVisualStyleBackColor = true;
            // 
            // cbCheapCost
            // 
            resources.ApplyResources(this.cbCheapCost, "cbCheapCost");
            this.cbCheapCost.Name = "cbCheapCost";
            this.cbCheapCost.UseVisualStyleBackColor = true;
            // 
            // cbMonthlyCheap
            // 
            resources.ApplyResources(this.cbMonthlyCheap, "cbMonthlyCheap");
            this.cbMonthlyCheap.Name = "cbMonthlyCheap";
            this.cbMonthlyCheap.UseVisualStyleBackColor = true;
            // 
            // cbFree
            // 
            resources.ApplyResources(this.cbFree, "cbFree");
            this.cbFree.Name = "cbFree";
            this.cbFree.UseVisualStyleBackColor = true;
            // 
            // cbGoodQuality
            // 
            resources.ApplyResources(this.cbGoodQuality, "cbGoodQuality");
            this.cbGoodQuality.Name = "cbGoodQuality";
            this.cbGoodQuality.UseVisualStyleBackColor = true;
            // 
            // cbReliable
            // 
            resources.ApplyResources(this.cbReliable, "cbReliable");
            this.cbReliable.Name = "cbReliable";
            this.cbReliable.UseVisualStyleBackColor = true;
            // 
            // cbUsable
            // 
            resources.ApplyResources(this.cbUsable, "cbUsable");
            this.cbUsable.Name = "cbUsable";
            this.cbUsable.UseVisualStyleBackColor = true;
            // 
            // cbAnswer3Other
            // 
            resources.ApplyResources(this.cbAnswer3Other, "cbAnswer3Other");
            this.cbAnswer3Other.Name = "cbAnswer3Other";
            this.cbAnswer3Other.UseVisualStyleBackColor = true;
            // 
            // pnQuestion4
            // 
            this.pnQuestion4.BackColor = System.Drawing.Color.Transparent;
            this.pnQuestion4.Controls.Add(this.lbQuestion4);
            this.pnQuestion4.Controls.Add(this.cbBlockCall);
            this.pnQuestion4.Controls.Add(this.cbPushNotification);
            this.pnQuestion4.Controls.Add(this.cbAvaliableImage);
            this.pnQuestion4.Controls.Add(this.cbCombiPayment);
            this.pnQuestion4.Controls.Add(this.cbAnswer4Other);
            resources.ApplyResources(this.pnQuestion4, "pnQuestion4");
            this.pnQuestion4.Name = "pnQuestion4";
            // 
            // lbQuestion4
            // 
            resources.ApplyResources(this.lbQuestion4, "lbQuestion4");
            this.lbQuestion4.Name = "lbQuestion4";
            // 
            // cbBlockCall
            // 
            resources.ApplyResources(this.cbBlockCall, "cbBlockCall");
            this.cbBlockCall.Name = "cbBlockCall";
            this.cbBlockCall.UseVisualStyleBackColor = true;
            // 
            // cbPushNotification
            // 
            resources.ApplyResources(this.cbPushNotification, "cbPushNotification");
            this.cbPushNotification.Name = "cbPushNotification";
            this.cbPushNotification.UseVisualStyleBackColor = true;
            // 
            // cbAvaliableImage
            // 
            resources.ApplyResources(this.cbAvaliableImage, "cbAvaliableImage");
            this.cbAvaliableImage.Name = "cbAvaliableImage";
            this.cbAvaliableImage.UseVisualStyleBackColor = true;
            // 
            // cbCombiPayment
            // 
            resources.ApplyResources(this.cbCombiPayment, "cbCombiPayment");
            this.cbCombiPayment.Name = "cbCombiPayment";
            this.cbCombiPayment.UseVisualStyleBackColor = true;
            // 
            // cbAnswer4Other
            // 
            resources.ApplyResources(this.cbAnswer4Other, "cbAnswer4Other");
            this.cbAnswer4Other.Name = "cbAnswer4Other";
            this.cbAnswer4Other.UseVisualStyleBackColor = true;
            // 
            // pnQuestion6
            // 
            this.pnQuestion6.BackColor = System.Drawing.Color.Transparent;
            this.pnQuestion6.Controls.Add(this.lbQuestion6);
            this.pnQuestion6.Controls.Add(this.tbAnswer6);
            resources.ApplyResources(this.pnQuestion6, "pnQuestion6");
            this.pnQuestion6.Name = "pnQuestion6";
            // 
            // lbQuestion6
            // 
            resources.ApplyResources(this.lbQuestion6, "lbQuestion6");
            this.lbQuestion6.Name = "lbQuestion6";
            // 
            // tbAnswer6
            // 
            resources.ApplyResources(this.tbAnswer6, "tbAnswer6");
            this.tbAnswer6.ForeColor = System.Drawing.Color.Black;
            this.tbAnswer6.Name = "tbAnswer6";
            // 
            // SettingsCancellationServices
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnBody);
            this.Controls.Add(this.pnHeader);
            this.Controls.Add(this.lbValidationError);
            this.Name = "SettingsCancellationServices";
            resources.ApplyResources(this, "$this");
            this.VisibleChanged += new System.EventHandler(this.SettingsCancellationServices_VisibleChanged);
            this.pnHeader.ResumeLayout(false);
            this.pnHeader.PerformLayout();
            this.pnBody.ResumeLayout(false);
            this.pnQA.ResumeLayout(false);
            this.pnQuestion5.ResumeLayout(false);
            this.pnQuestion5.PerformLayout();
            this.pnGender.ResumeLayout(false);
            this.pnAge.ResumeLayout(false);
            this.pnQuestion1.ResumeLayout(false);
            this.pnQuestion1.PerformLayout();
            this.pnQuestion2.ResumeLayout(false);
            this.pnQuestion2.PerformLayout();
            this.pnQuestion3.ResumeLayout(false);
            this.pnQuestion3.PerformLayout();
            this.pnQuestion4.ResumeLayout(false);
            this.pnQuestion4.PerformLayout();
            this.pnQuestion6.ResumeLayout(false);
            this.pnQuestion6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Panel pnQuestion1;
        private CustomPanelList pnBody;
        private System.Windows.Forms.Panel pnQuestion3;
        private System.Windows.Forms.Panel pnQuestion2;
        private System.Windows.Forms.Panel pnQA;
        private System.Windows.Forms.Panel pnQuestion4;
        private System.Windows.Forms.Panel pnQuestion5;
        private System.Windows.Forms.Panel pnGender;
        private System.Windows.Forms.Panel pnAge;
        private System.Windows.Forms.Panel pnQuestion6;
        private System.Windows.Forms.Panel pnHeader;
        private System.Windows.Forms.Label lbQuestion1;
        private System.Windows.Forms.Label lbQuestion2;
        private System.Windows.Forms.Label lbQuestion3;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbDescription;
        private System.Windows.Forms.Label lbQuestion4;
        private System.Windows.Forms.Label lbQuestion5;
        private System.Windows.Forms.Label lbAnswer5GenderTitle;
        private System.Windows.Forms.Label lbAnswer5AgeTitle;
        private System.Windows.Forms.Label lbQuestion6;
        private CustomTextBox tbAnswer6;
        private CheckBox cbFemale;
        private CheckBox cbMale;
        private CheckBox cb50Age;
        private CheckBox cb60Age;
        private CheckBox cb40Age;
        private CheckBox cb30Age;
        private CheckBox cb20Age;
        private CheckBox cb10Age;
        private CheckBox cbBasicFeeRequired;
        private CheckBox cbBasicFeeExpensive;
        private CheckBox cbCostExpensive;
        private CheckBox cbOperationDifficult;
        private CheckBox cbDifficultRememberNumber;
        private CheckBox cbAnswer1Other;
        private CheckBox cbPoorQuality;
        private CheckBox cbNotWork;
        private CheckBox cbEasierUsable;
        private CheckBox cbEatBattery;
        private CheckBox cbSkype;
        private CheckBox cbLineDenwa;
        private CheckBox cbAnswer2Other;
        private CheckBox cbLine;
        private CheckBox cbCampain;
        private CheckBox cbCheapCost;
        private CheckBox cbMonthlyCheap;
        private CheckBox cbFree;
        private CheckBox cbGoodQuality;
        private CheckBox cbReliable;
        private CheckBox cbUsable;
        private CheckBox cbAnswer3Other;
        private CheckBox cbAnswer4Other;
        private CheckBox cbBlockCall;
        private CheckBox cbPushNotification;
        private CheckBox cbAvaliableImage;
        private CheckBox cbCombiPayment;
        private CheckBox cbNotAlwaysUse;
        private Button btnCancelContract;
        private Label lbValidationError;
        private Label lbQuestion1_1;
        private CheckBox cbBrokenAudio;
        private CheckBox cbNoiseAudio;
        private CheckBox cbDelayedAudio;
        private CheckBox cbConfinedAudio;
        private CheckBox cbSmallAudio;
        private CheckBox cbLaLaCall;
        private CheckBox cbRAKUTENDENWA;
        private CheckBox cbSMARTalk;
        private CheckBox cbFlatRateService;
    }
}
