namespace DiscInstaller
{
    partial class CtrlPrinterSetup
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
            this.reflectionLabel1 = new DevComponents.DotNetBar.Controls.ReflectionLabel();
            this.labelXMsg = new DevComponents.DotNetBar.LabelX();
            this.panelExPict = new DevComponents.DotNetBar.PanelEx();
            this.progressBarX1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.buttonXAlignCarts = new DevComponents.DotNetBar.ButtonX();
            this.backgroundWorkerVerifyAlignment = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerVerifyDriver = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerInstallDriver = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerVerifyCartridges = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // reflectionLabel1
            // 
            this.reflectionLabel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reflectionLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.reflectionLabel1.Location = new System.Drawing.Point(18, 8);
            this.reflectionLabel1.Name = "reflectionLabel1";
            this.reflectionLabel1.ReflectionEnabled = false;
            this.reflectionLabel1.Size = new System.Drawing.Size(563, 27);
            this.reflectionLabel1.TabIndex = 0;
            this.reflectionLabel1.Text = "Printer Setup";
            // 
            // labelXMsg
            // 
            this.labelXMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.labelXMsg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXMsg.Location = new System.Drawing.Point(18, 35);
            this.labelXMsg.Name = "labelXMsg";
            this.labelXMsg.Size = new System.Drawing.Size(563, 112);
            this.labelXMsg.TabIndex = 2;
            this.labelXMsg.Text = "labelXMsg";
            this.labelXMsg.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelXMsg.Visible = false;
            this.labelXMsg.WordWrap = true;
            // 
            // panelExPict
            // 
            this.panelExPict.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panelExPict.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExPict.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelExPict.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExPict.Location = new System.Drawing.Point(18, 153);
            this.panelExPict.Name = "panelExPict";
            this.panelExPict.Size = new System.Drawing.Size(572, 280);
            // 
            // 
            // 
            this.panelExPict.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExPict.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelExPict.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelExPict.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Center;
            this.panelExPict.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExPict.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExPict.Style.GradientAngle = 90;
            this.panelExPict.TabIndex = 3;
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
            this.progressBarX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2000;
            this.progressBarX1.TabIndex = 5;
            this.progressBarX1.Text = "progressBarX1";
            this.progressBarX1.TextVisible = true;
            this.progressBarX1.Visible = false;
            // 
            // buttonXAlignCarts
            // 
            this.buttonXAlignCarts.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXAlignCarts.Location = new System.Drawing.Point(0, 0);
            this.buttonXAlignCarts.Name = "buttonXAlignCarts";
            this.buttonXAlignCarts.Size = new System.Drawing.Size(0, 0);
            this.buttonXAlignCarts.TabIndex = 6;
            // 
            // backgroundWorkerVerifyDriver
            // 
            this.backgroundWorkerVerifyDriver.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerVerifyDriver_DoWork);
            this.backgroundWorkerVerifyDriver.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerVerifyDriver_RunWorkerCompleted);
            // 
            // backgroundWorkerInstallDriver
            // 
            this.backgroundWorkerInstallDriver.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerInstallDriver_DoWork);
            this.backgroundWorkerInstallDriver.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerInstallDriver_RunWorkerCompleted);
            // 
            // CtrlPrinterSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.progressBarX1);
            this.Controls.Add(this.buttonXAlignCarts);
            this.Controls.Add(this.panelExPict);
            this.Controls.Add(this.labelXMsg);
            this.Controls.Add(this.reflectionLabel1);
            this.Name = "CtrlPrinterSetup";
            this.Size = new System.Drawing.Size(593, 433);
            this.Load += new System.EventHandler(this.CtrlPrinterSetup_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.ReflectionLabel reflectionLabel1;
        private DevComponents.DotNetBar.LabelX labelXMsg;
        private DevComponents.DotNetBar.PanelEx panelExPict;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarX1;
        private DevComponents.DotNetBar.ButtonX buttonXAlignCarts;
        private System.ComponentModel.BackgroundWorker backgroundWorkerVerifyAlignment;
        private System.ComponentModel.BackgroundWorker backgroundWorkerVerifyDriver;
        private System.ComponentModel.BackgroundWorker backgroundWorkerInstallDriver;
        private System.ComponentModel.BackgroundWorker backgroundWorkerVerifyCartridges;


    }
}
