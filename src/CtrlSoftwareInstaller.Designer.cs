namespace DiscInstaller
{
    partial class CtrlSoftwareInstaller
    {
        private DevComponents.DotNetBar.Controls.ReflectionLabel reflectionLabel1;
        private DevComponents.DotNetBar.LabelX labelXMsg;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarXWait;
        private System.ComponentModel.BackgroundWorker backgroundWorkerInstall;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.reflectionLabel1 = new DevComponents.DotNetBar.Controls.ReflectionLabel();
            this.labelXMsg = new DevComponents.DotNetBar.LabelX();
            this.progressBarXWait = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.backgroundWorkerInstall = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // reflectionLabel1
            // 
            this.reflectionLabel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reflectionLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.reflectionLabel1.Location = new System.Drawing.Point(18, 3);
            this.reflectionLabel1.Name = "reflectionLabel1";
            this.reflectionLabel1.ReflectionEnabled = false;
            this.reflectionLabel1.Size = new System.Drawing.Size(537, 41);
            this.reflectionLabel1.TabIndex = 0;
            this.reflectionLabel1.Text = "Install PTPublisher";
            // 
            // labelXMsg
            // 
            this.labelXMsg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXMsg.Location = new System.Drawing.Point(18, 66);
            this.labelXMsg.Name = "labelXMsg";
            this.labelXMsg.Size = new System.Drawing.Size(558, 98);
            this.labelXMsg.TabIndex = 1;
            this.labelXMsg.Text = "labelX1";
            this.labelXMsg.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelXMsg.WordWrap = true;
            // 
            // progressBarXWait
            // 
            this.progressBarXWait.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBarXWait.ChunkColor = System.Drawing.Color.Gray;
            this.progressBarXWait.ChunkColor2 = System.Drawing.Color.Gray;
            this.progressBarXWait.ForeColor = System.Drawing.Color.Black;
            this.progressBarXWait.Location = new System.Drawing.Point(65, 170);
            this.progressBarXWait.Name = "progressBarXWait";
            this.progressBarXWait.ProgressType = DevComponents.DotNetBar.eProgressItemType.Marquee;
            this.progressBarXWait.Size = new System.Drawing.Size(454, 40);
            this.progressBarXWait.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.progressBarXWait.TabIndex = 2;
            // 
            // backgroundWorkerInstall
            // 
            this.backgroundWorkerInstall.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerInstall_DoWork);
            this.backgroundWorkerInstall.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerInstall_RunWorkerCompleted);
            // 
            // CtrlSoftwareInstaller
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.progressBarXWait);
            this.Controls.Add(this.labelXMsg);
            this.Controls.Add(this.reflectionLabel1);
            this.Name = "CtrlSoftwareInstaller";
            this.Size = new System.Drawing.Size(593, 435);
            this.Load += new System.EventHandler(this.CtrlSoftwareInstaller_Load);
            this.ResumeLayout(false);
        }
    }
}
