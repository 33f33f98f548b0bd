namespace DiscInstaller
{
    partial class CtrlRegistration
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxXFirstName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxXLastName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxXAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxXCity = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.comboBoxExCountry = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxExState = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.textBoxXEmail = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxXPhone = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.panelExStep1 = new DevComponents.DotNetBar.PanelEx();
            this.labelX_SerialNumber = new DevComponents.DotNetBar.LabelX();
            this.labelXMsgStep1 = new DevComponents.DotNetBar.LabelX();
            this.textBoxXZip = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxXAddress2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelXReqField = new DevComponents.DotNetBar.LabelX();
            this.textBoxXSerialNum = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.panelExStep3 = new DevComponents.DotNetBar.PanelEx();
            this.labelXMsgStep3 = new DevComponents.DotNetBar.LabelX();
            this.reflectionLabelTitle = new DevComponents.DotNetBar.Controls.ReflectionLabel();
            this.panelExStep2 = new DevComponents.DotNetBar.PanelEx();
            this.comboBoxEx_Month = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX_DatePurchased = new DevComponents.DotNetBar.LabelX();
            this.labelX_Year = new DevComponents.DotNetBar.LabelX();
            this.labelX_Day = new DevComponents.DotNetBar.LabelX();
            this.labelX_Month = new DevComponents.DotNetBar.LabelX();
            this.comboBoxEx_Year = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx_Day = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.textBoxXComments = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxXCompany = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxXTitle = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.backgroundWorker_Register = new System.ComponentModel.BackgroundWorker();
            this.progressBarX1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.backgroundWorker_getSerialNum = new System.ComponentModel.BackgroundWorker();
            this.panelExStep1.SuspendLayout();
            this.panelExStep3.SuspendLayout();
            this.panelExStep2.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxXFirstName
            // 
            this.textBoxXFirstName.BackColor = System.Drawing.Color.LightYellow;
            // 
            // 
            // 
            this.textBoxXFirstName.Border.Class = "TextBoxBorder";
            this.textBoxXFirstName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXFirstName.DisabledBackColor = System.Drawing.Color.White;
            this.textBoxXFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXFirstName.Location = new System.Drawing.Point(51, 64);
            this.textBoxXFirstName.Name = "textBoxXFirstName";
            this.textBoxXFirstName.Size = new System.Drawing.Size(220, 24);
            this.textBoxXFirstName.TabIndex = 0;
            this.textBoxXFirstName.WatermarkText = "First Name*";
            // 
            // textBoxXLastName
            // 
            this.textBoxXLastName.BackColor = System.Drawing.Color.LightYellow;
            // 
            // 
            // 
            this.textBoxXLastName.Border.Class = "TextBoxBorder";
            this.textBoxXLastName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXLastName.DisabledBackColor = System.Drawing.Color.White;
            this.textBoxXLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXLastName.Location = new System.Drawing.Point(287, 64);
            this.textBoxXLastName.Name = "textBoxXLastName";
            this.textBoxXLastName.Size = new System.Drawing.Size(220, 24);
            this.textBoxXLastName.TabIndex = 1;
            this.textBoxXLastName.WatermarkText = "Last Name*";
            // 
            // textBoxXAddress
            // 
            // 
            // 
            // 
            this.textBoxXAddress.Border.Class = "TextBoxBorder";
            this.textBoxXAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXAddress.DisabledBackColor = System.Drawing.Color.White;
            this.textBoxXAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXAddress.Location = new System.Drawing.Point(51, 124);
            this.textBoxXAddress.Name = "textBoxXAddress";
            this.textBoxXAddress.Size = new System.Drawing.Size(456, 24);
            this.textBoxXAddress.TabIndex = 3;
            this.textBoxXAddress.WatermarkText = "Address";
            // 
            // textBoxXCity
            // 
            // 
            // 
            // 
            this.textBoxXCity.Border.Class = "TextBoxBorder";
            this.textBoxXCity.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXCity.DisabledBackColor = System.Drawing.Color.White;
            this.textBoxXCity.FocusHighlightColor = System.Drawing.SystemColors.Window;
            this.textBoxXCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXCity.Location = new System.Drawing.Point(51, 185);
            this.textBoxXCity.Name = "textBoxXCity";
            this.textBoxXCity.Size = new System.Drawing.Size(220, 24);
            this.textBoxXCity.TabIndex = 5;
            this.textBoxXCity.WatermarkText = "City";
            // 
            // comboBoxExCountry
            // 
            this.comboBoxExCountry.DisplayMember = "Text";
            this.comboBoxExCountry.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExCountry.FocusHighlightEnabled = true;
            this.comboBoxExCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxExCountry.ForeColor = System.Drawing.Color.Black;
            this.comboBoxExCountry.FormattingEnabled = true;
            this.comboBoxExCountry.ItemHeight = 18;
            this.comboBoxExCountry.Location = new System.Drawing.Point(287, 215);
            this.comboBoxExCountry.Name = "comboBoxExCountry";
            this.comboBoxExCountry.Size = new System.Drawing.Size(220, 24);
            this.comboBoxExCountry.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.comboBoxExCountry.TabIndex = 8;
            this.comboBoxExCountry.WatermarkText = "Country*";
            this.comboBoxExCountry.SelectedIndexChanged += new System.EventHandler(this.comboBoxExCountry_SelectedIndexChanged);
            // 
            // comboBoxExState
            // 
            this.comboBoxExState.DisplayMember = "Text";
            this.comboBoxExState.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExState.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxExState.ForeColor = System.Drawing.Color.Black;
            this.comboBoxExState.FormattingEnabled = true;
            this.comboBoxExState.ItemHeight = 18;
            this.comboBoxExState.Location = new System.Drawing.Point(287, 185);
            this.comboBoxExState.Name = "comboBoxExState";
            this.comboBoxExState.Size = new System.Drawing.Size(220, 24);
            this.comboBoxExState.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.comboBoxExState.TabIndex = 6;
            this.comboBoxExState.WatermarkText = "State";
            // 
            // textBoxXEmail
            // 
            this.textBoxXEmail.BackColor = System.Drawing.Color.LightYellow;
            // 
            // 
            // 
            this.textBoxXEmail.Border.Class = "TextBoxBorder";
            this.textBoxXEmail.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXEmail.DisabledBackColor = System.Drawing.Color.White;
            this.textBoxXEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXEmail.Location = new System.Drawing.Point(51, 94);
            this.textBoxXEmail.Name = "textBoxXEmail";
            this.textBoxXEmail.Size = new System.Drawing.Size(456, 24);
            this.textBoxXEmail.TabIndex = 2;
            this.textBoxXEmail.WatermarkText = "Email*";
            this.textBoxXEmail.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxXEmail_Validating);
            // 
            // textBoxXPhone
            // 
            // 
            // 
            // 
            this.textBoxXPhone.Border.Class = "TextBoxBorder";
            this.textBoxXPhone.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXPhone.DisabledBackColor = System.Drawing.Color.White;
            this.textBoxXPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXPhone.Location = new System.Drawing.Point(51, 245);
            this.textBoxXPhone.Name = "textBoxXPhone";
            this.textBoxXPhone.Size = new System.Drawing.Size(148, 24);
            this.textBoxXPhone.TabIndex = 9;
            this.textBoxXPhone.WatermarkText = "Phone";
            // 
            // panelExStep1
            // 
            this.panelExStep1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExStep1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelExStep1.Controls.Add(this.labelX_SerialNumber);
            this.panelExStep1.Controls.Add(this.labelXMsgStep1);
            this.panelExStep1.Controls.Add(this.textBoxXZip);
            this.panelExStep1.Controls.Add(this.textBoxXAddress2);
            this.panelExStep1.Controls.Add(this.textBoxXFirstName);
            this.panelExStep1.Controls.Add(this.textBoxXPhone);
            this.panelExStep1.Controls.Add(this.textBoxXLastName);
            this.panelExStep1.Controls.Add(this.textBoxXEmail);
            this.panelExStep1.Controls.Add(this.comboBoxExState);
            this.panelExStep1.Controls.Add(this.comboBoxExCountry);
            this.panelExStep1.Controls.Add(this.textBoxXAddress);
            this.panelExStep1.Controls.Add(this.textBoxXCity);
            this.panelExStep1.Controls.Add(this.labelXReqField);
            this.panelExStep1.Controls.Add(this.textBoxXSerialNum);
            this.panelExStep1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExStep1.Location = new System.Drawing.Point(18, 50);
            this.panelExStep1.Name = "panelExStep1";
            this.panelExStep1.Size = new System.Drawing.Size(557, 398);
            this.panelExStep1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExStep1.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelExStep1.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelExStep1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExStep1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExStep1.Style.GradientAngle = 90;
            this.panelExStep1.TabIndex = 11;
            // 
            // labelX_SerialNumber
            // 
            // 
            // 
            // 
            this.labelX_SerialNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_SerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX_SerialNumber.Location = new System.Drawing.Point(51, 293);
            this.labelX_SerialNumber.Name = "labelX_SerialNumber";
            this.labelX_SerialNumber.Size = new System.Drawing.Size(309, 23);
            this.labelX_SerialNumber.TabIndex = 18;
            this.labelX_SerialNumber.Text = "Serial Number:";
            // 
            // labelXMsgStep1
            // 
            // 
            // 
            // 
            this.labelXMsgStep1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXMsgStep1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXMsgStep1.Location = new System.Drawing.Point(0, 3);
            this.labelXMsgStep1.Name = "labelXMsgStep1";
            this.labelXMsgStep1.Size = new System.Drawing.Size(554, 44);
            this.labelXMsgStep1.TabIndex = 5;
            this.labelXMsgStep1.Text = "labelXMsgStep1 ";
            this.labelXMsgStep1.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelXMsgStep1.Visible = false;
            this.labelXMsgStep1.WordWrap = true;
            // 
            // textBoxXZip
            // 
            // 
            // 
            // 
            this.textBoxXZip.Border.Class = "TextBoxBorder";
            this.textBoxXZip.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXZip.DisabledBackColor = System.Drawing.Color.White;
            this.textBoxXZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXZip.Location = new System.Drawing.Point(51, 215);
            this.textBoxXZip.Name = "textBoxXZip";
            this.textBoxXZip.Size = new System.Drawing.Size(148, 24);
            this.textBoxXZip.TabIndex = 7;
            this.textBoxXZip.WatermarkText = "Zip Code";
            // 
            // textBoxXAddress2
            // 
            // 
            // 
            // 
            this.textBoxXAddress2.Border.Class = "TextBoxBorder";
            this.textBoxXAddress2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXAddress2.DisabledBackColor = System.Drawing.Color.White;
            this.textBoxXAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXAddress2.Location = new System.Drawing.Point(51, 154);
            this.textBoxXAddress2.Name = "textBoxXAddress2";
            this.textBoxXAddress2.Size = new System.Drawing.Size(456, 24);
            this.textBoxXAddress2.TabIndex = 4;
            this.textBoxXAddress2.WatermarkText = "Address2";
            // 
            // labelXReqField
            // 
            // 
            // 
            // 
            this.labelXReqField.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXReqField.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXReqField.Location = new System.Drawing.Point(51, 361);
            this.labelXReqField.Name = "labelXReqField";
            this.labelXReqField.Size = new System.Drawing.Size(472, 23);
            this.labelXReqField.TabIndex = 12;
            this.labelXReqField.Text = "labelXReqField";
            this.labelXReqField.Visible = false;
            // 
            // textBoxXSerialNum
            // 
            this.textBoxXSerialNum.BackColor = System.Drawing.Color.LightYellow;
            // 
            // 
            // 
            this.textBoxXSerialNum.Border.Class = "TextBoxBorder";
            this.textBoxXSerialNum.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXSerialNum.DisabledBackColor = System.Drawing.Color.White;
            this.textBoxXSerialNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXSerialNum.Location = new System.Drawing.Point(51, 317);
            this.textBoxXSerialNum.MaxLength = 10;
            this.textBoxXSerialNum.Name = "textBoxXSerialNum";
            this.textBoxXSerialNum.Size = new System.Drawing.Size(254, 22);
            this.textBoxXSerialNum.TabIndex = 10;
            this.textBoxXSerialNum.WatermarkText = "Serial Number (On back of printer) *";
            // 
            // panelExStep3
            // 
            this.panelExStep3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelExStep3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExStep3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelExStep3.Controls.Add(this.labelXMsgStep3);
            this.panelExStep3.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExStep3.Location = new System.Drawing.Point(18, 50);
            this.panelExStep3.Name = "panelExStep3";
            this.panelExStep3.Size = new System.Drawing.Size(557, 398);
            this.panelExStep3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExStep3.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelExStep3.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelExStep3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExStep3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExStep3.Style.GradientAngle = 90;
            this.panelExStep3.TabIndex = 17;
            // 
            // labelXMsgStep3
            // 
            // 
            // 
            // 
            this.labelXMsgStep3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXMsgStep3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXMsgStep3.Location = new System.Drawing.Point(3, 3);
            this.labelXMsgStep3.Name = "labelXMsgStep3";
            this.labelXMsgStep3.Size = new System.Drawing.Size(572, 51);
            this.labelXMsgStep3.TabIndex = 2;
            this.labelXMsgStep3.Text = "labelXMsgStep3";
            this.labelXMsgStep3.Visible = false;
            this.labelXMsgStep3.WordWrap = true;
            // 
            // reflectionLabelTitle
            // 
            // 
            // 
            // 
            this.reflectionLabelTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reflectionLabelTitle.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.reflectionLabelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.reflectionLabelTitle.Location = new System.Drawing.Point(18, 10);
            this.reflectionLabelTitle.Name = "reflectionLabelTitle";
            this.reflectionLabelTitle.ReflectionEnabled = false;
            this.reflectionLabelTitle.Size = new System.Drawing.Size(557, 31);
            this.reflectionLabelTitle.TabIndex = 0;
            this.reflectionLabelTitle.Text = "Registration";
            // 
            // panelExStep2
            // 
            this.panelExStep2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExStep2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelExStep2.Controls.Add(this.comboBoxEx_Month);
            this.panelExStep2.Controls.Add(this.labelX_DatePurchased);
            this.panelExStep2.Controls.Add(this.labelX_Year);
            this.panelExStep2.Controls.Add(this.labelX_Day);
            this.panelExStep2.Controls.Add(this.labelX_Month);
            this.panelExStep2.Controls.Add(this.comboBoxEx_Year);
            this.panelExStep2.Controls.Add(this.comboBoxEx_Day);
            this.panelExStep2.Controls.Add(this.textBoxXComments);
            this.panelExStep2.Controls.Add(this.textBoxXCompany);
            this.panelExStep2.Controls.Add(this.textBoxXTitle);
            this.panelExStep2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExStep2.Location = new System.Drawing.Point(18, 50);
            this.panelExStep2.Name = "panelExStep2";
            this.panelExStep2.Size = new System.Drawing.Size(557, 395);
            this.panelExStep2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExStep2.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelExStep2.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelExStep2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExStep2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExStep2.Style.GradientAngle = 90;
            this.panelExStep2.TabIndex = 14;
            // 
            // comboBoxEx_Month
            // 
            this.comboBoxEx_Month.DisplayMember = "Text";
            this.comboBoxEx_Month.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_Month.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_Month.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxEx_Month.ForeColor = System.Drawing.Color.Black;
            this.comboBoxEx_Month.FormattingEnabled = true;
            this.comboBoxEx_Month.ItemHeight = 18;
            this.comboBoxEx_Month.Location = new System.Drawing.Point(61, 195);
            this.comboBoxEx_Month.Name = "comboBoxEx_Month";
            this.comboBoxEx_Month.Size = new System.Drawing.Size(70, 24);
            this.comboBoxEx_Month.TabIndex = 6;
            this.comboBoxEx_Month.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx_Month_SelectedIndexChanged);
            // 
            // labelX_DatePurchased
            // 
            // 
            // 
            // 
            this.labelX_DatePurchased.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_DatePurchased.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX_DatePurchased.Location = new System.Drawing.Point(61, 165);
            this.labelX_DatePurchased.Name = "labelX_DatePurchased";
            this.labelX_DatePurchased.Size = new System.Drawing.Size(210, 23);
            this.labelX_DatePurchased.TabIndex = 25;
            this.labelX_DatePurchased.Text = "Date Purchased:";
            // 
            // labelX_Year
            // 
            // 
            // 
            // 
            this.labelX_Year.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_Year.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX_Year.Location = new System.Drawing.Point(235, 220);
            this.labelX_Year.Name = "labelX_Year";
            this.labelX_Year.Size = new System.Drawing.Size(86, 23);
            this.labelX_Year.TabIndex = 28;
            this.labelX_Year.Text = "Year";
            this.labelX_Year.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelX_Day
            // 
            // 
            // 
            // 
            this.labelX_Day.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_Day.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX_Day.Location = new System.Drawing.Point(143, 220);
            this.labelX_Day.Name = "labelX_Day";
            this.labelX_Day.Size = new System.Drawing.Size(86, 23);
            this.labelX_Day.TabIndex = 27;
            this.labelX_Day.Text = "Day";
            this.labelX_Day.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelX_Month
            // 
            // 
            // 
            // 
            this.labelX_Month.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_Month.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX_Month.Location = new System.Drawing.Point(51, 220);
            this.labelX_Month.Name = "labelX_Month";
            this.labelX_Month.Size = new System.Drawing.Size(86, 23);
            this.labelX_Month.TabIndex = 26;
            this.labelX_Month.Text = "Month";
            this.labelX_Month.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // comboBoxEx_Year
            // 
            this.comboBoxEx_Year.DisplayMember = "Text";
            this.comboBoxEx_Year.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_Year.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_Year.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxEx_Year.ForeColor = System.Drawing.Color.Black;
            this.comboBoxEx_Year.FormattingEnabled = true;
            this.comboBoxEx_Year.ItemHeight = 18;
            this.comboBoxEx_Year.Location = new System.Drawing.Point(245, 195);
            this.comboBoxEx_Year.Name = "comboBoxEx_Year";
            this.comboBoxEx_Year.Size = new System.Drawing.Size(70, 24);
            this.comboBoxEx_Year.TabIndex = 8;
            this.comboBoxEx_Year.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx_Year_SelectedIndexChanged);
            // 
            // comboBoxEx_Day
            // 
            this.comboBoxEx_Day.DisplayMember = "Text";
            this.comboBoxEx_Day.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_Day.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_Day.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxEx_Day.ForeColor = System.Drawing.Color.Black;
            this.comboBoxEx_Day.FormattingEnabled = true;
            this.comboBoxEx_Day.ItemHeight = 18;
            this.comboBoxEx_Day.Location = new System.Drawing.Point(153, 195);
            this.comboBoxEx_Day.Name = "comboBoxEx_Day";
            this.comboBoxEx_Day.Size = new System.Drawing.Size(70, 24);
            this.comboBoxEx_Day.TabIndex = 7;
            this.comboBoxEx_Day.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx_Day_SelectedIndexChanged);
            // 
            // textBoxXComments
            // 
            // 
            // 
            // 
            this.textBoxXComments.Border.Class = "TextBoxBorder";
            this.textBoxXComments.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXComments.DisabledBackColor = System.Drawing.Color.White;
            this.textBoxXComments.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXComments.Location = new System.Drawing.Point(61, 58);
            this.textBoxXComments.MaxLength = 1000;
            this.textBoxXComments.Multiline = true;
            this.textBoxXComments.Name = "textBoxXComments";
            this.textBoxXComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxXComments.Size = new System.Drawing.Size(456, 90);
            this.textBoxXComments.TabIndex = 2;
            this.textBoxXComments.WatermarkText = "Comments";
            // 
            // textBoxXCompany
            // 
            // 
            // 
            // 
            this.textBoxXCompany.Border.Class = "TextBoxBorder";
            this.textBoxXCompany.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXCompany.DisabledBackColor = System.Drawing.Color.White;
            this.textBoxXCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXCompany.Location = new System.Drawing.Point(61, 28);
            this.textBoxXCompany.Name = "textBoxXCompany";
            this.textBoxXCompany.Size = new System.Drawing.Size(220, 24);
            this.textBoxXCompany.TabIndex = 0;
            this.textBoxXCompany.WatermarkText = "Company";
            // 
            // textBoxXTitle
            // 
            // 
            // 
            // 
            this.textBoxXTitle.Border.Class = "TextBoxBorder";
            this.textBoxXTitle.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXTitle.DisabledBackColor = System.Drawing.Color.White;
            this.textBoxXTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXTitle.Location = new System.Drawing.Point(297, 28);
            this.textBoxXTitle.Name = "textBoxXTitle";
            this.textBoxXTitle.Size = new System.Drawing.Size(220, 24);
            this.textBoxXTitle.TabIndex = 1;
            this.textBoxXTitle.WatermarkText = "Title";
            // 
            // backgroundWorker_Register
            // 
            this.backgroundWorker_Register.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_Register_DoWork);
            this.backgroundWorker_Register.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_Register_RunWorkerCompleted);
            // 
            // progressBarX1
            // 
            // 
            // 
            // 
            this.progressBarX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBarX1.ChunkColor = System.Drawing.Color.Gray;
            this.progressBarX1.ChunkColor2 = System.Drawing.Color.Gray;
            this.progressBarX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.progressBarX1.ForeColor = System.Drawing.Color.Black;
            this.progressBarX1.Location = new System.Drawing.Point(101, 105);
            this.progressBarX1.Name = "progressBarX1";
            this.progressBarX1.ProgressType = DevComponents.DotNetBar.eProgressItemType.Marquee;
            this.progressBarX1.Size = new System.Drawing.Size(396, 44);
            this.progressBarX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.progressBarX1.TabIndex = 18;
            this.progressBarX1.Text = "progressBarX1";
            this.progressBarX1.TextVisible = true;
            this.progressBarX1.Visible = false;
            // 
            // CtrlRegistration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.reflectionLabelTitle);
            this.Controls.Add(this.progressBarX1);
            this.Controls.Add(this.panelExStep1);
            this.Controls.Add(this.panelExStep3);
            this.Controls.Add(this.panelExStep2);
            this.Name = "CtrlRegistration";
            this.Size = new System.Drawing.Size(593, 453);
            this.Load += new System.EventHandler(this.CtrlRegistration_Load);
            this.panelExStep1.ResumeLayout(false);
            this.panelExStep3.ResumeLayout(false);
            this.panelExStep2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXFirstName;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXLastName;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXAddress;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXCity;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExCountry;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExState;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXEmail;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXPhone;
        private DevComponents.DotNetBar.PanelEx panelExStep1;
        private DevComponents.DotNetBar.Controls.ReflectionLabel reflectionLabelTitle;
        private DevComponents.DotNetBar.PanelEx panelExStep2;
        private DevComponents.DotNetBar.LabelX labelXMsgStep1;
        private DevComponents.DotNetBar.LabelX labelXReqField;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXAddress2;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXZip;
        private System.ComponentModel.BackgroundWorker backgroundWorker_Register;
        private DevComponents.DotNetBar.PanelEx panelExStep3;
        private DevComponents.DotNetBar.LabelX labelXMsgStep3;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarX1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXSerialNum;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXComments;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXCompany;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXTitle;
        private DevComponents.DotNetBar.LabelX labelX_SerialNumber;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_Year;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_Day;
        private DevComponents.DotNetBar.LabelX labelX_DatePurchased;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_Month;
        private DevComponents.DotNetBar.LabelX labelX_Year;
        private DevComponents.DotNetBar.LabelX labelX_Day;
        private DevComponents.DotNetBar.LabelX labelX_Month;
        private System.ComponentModel.BackgroundWorker backgroundWorker_getSerialNum;

    }
}
