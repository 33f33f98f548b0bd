#region using directives

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace DiscInstaller
{
    partial class CtrlPrinterSetupFinal
    {
        /// <summary> 
        ///   Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        ///   Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        ///   true if managed resources should be disposed; otherwise, false.
        /// </param>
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
        ///   Required method for Designer support - do not modify 
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.reflectionLabel1 = new DevComponents.DotNetBar.Controls.ReflectionLabel();
            this.labelXMsg = new DevComponents.DotNetBar.LabelX();
            this.panelExPict = new DevComponents.DotNetBar.PanelEx();
            this.buttonXAlignCarts = new DevComponents.DotNetBar.ButtonX();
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
            this.labelXMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelXMsg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXMsg.Location = new System.Drawing.Point(18, 43);
            this.labelXMsg.Name = "labelXMsg";
            this.labelXMsg.Size = new System.Drawing.Size(563, 112);
            this.labelXMsg.TabIndex = 2;
            this.labelXMsg.Text = "labelXMsg";
            this.labelXMsg.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelXMsg.WordWrap = true;
            // 
            // panelExPict
            // 
            this.panelExPict.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelExPict.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExPict.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelExPict.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExPict.Location = new System.Drawing.Point(18, 153);
            this.panelExPict.Name = "panelExPict";
            this.panelExPict.Size = new System.Drawing.Size(572, 280);
            this.panelExPict.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExPict.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelExPict.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelExPict.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Center;
            this.panelExPict.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExPict.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExPict.Style.GradientAngle = 90;
            this.panelExPict.TabIndex = 3;
            // 
            // buttonXAlignCarts
            // 
            this.buttonXAlignCarts.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXAlignCarts.Location = new System.Drawing.Point(0, 0);
            this.buttonXAlignCarts.Name = "buttonXAlignCarts";
            this.buttonXAlignCarts.Size = new System.Drawing.Size(0, 0);
            this.buttonXAlignCarts.TabIndex = 6;
            // 
            // CtrlPrinterSetupFinal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labelXMsg);
            this.Controls.Add(this.buttonXAlignCarts);
            this.Controls.Add(this.panelExPict);
            this.Controls.Add(this.reflectionLabel1);
            this.Name = "CtrlPrinterSetupFinal";
            this.Size = new System.Drawing.Size(593, 433);
            this.Load += new System.EventHandler(this.CtrlPrinterSetupFinal_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
