/*
 * Shows one drive as an icon, a "label (root)" caption and an InfoBar of used space. The
 * constructor and the driveInfo setter both run SetInfo, which reads the drive's type, label and
 * sizes from the same DriveInfo and rewrites every visible part. SetInfo picks the image, then
 * computes used bytes and a whole percent, fills the bar's percent and text, and sets its colour
 * last.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Cymeto.Windows.Controls
{
    public partial class Drive : UserControl
    {
        /// <summary>
        /// Read on every SetInfo call, so assigning driveInfo refreshes image, caption and bar
        /// together.
        /// </summary>
        private DriveInfo _driveInfo;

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
            this.driveName = new System.Windows.Forms.Label();
            this.driveImg = new System.Windows.Forms.PictureBox();
            this.infoBar1 = new Cymeto.Windows.Controls.InfoBar();
            ((System.ComponentModel.ISupportInitialize)(this.driveImg)).BeginInit();
            this.SuspendLayout();
            // 
            // driveName
            // 
            this.driveName.AutoSize = true;
            this.driveName.Location = new System.Drawing.Point(64, 0);
            this.driveName.Margin = new System.Windows.Forms.Padding(0);
            this.driveName.Name = "driveName";
            this.driveName.Size = new System.Drawing.Size(60, 13);
            this.driveName.TabIndex = 1;
            this.driveName.Text = "DriveName";
            // 
            // driveImg
            // 
            this.driveImg.Location = new System.Drawing.Point(0, 0);
            this.driveImg.Margin = new System.Windows.Forms.Padding(0);
            this.driveImg.Name = "driveImg";
            this.driveImg.Size = new System.Drawing.Size(61, 45);
            this.driveImg.TabIndex = 0;
            this.driveImg.TabStop = false;
            // 
            // infoBar1
            // 
            this.infoBar1.BackColor = System.Drawing.Color.AliceBlue;
            this.infoBar1.ColorLeft = System.Drawing.Color.Tomato;
            this.infoBar1.ColorRight = System.Drawing.Color.AliceBlue;
            this.infoBar1.DisplayText = "...";
            this.infoBar1.Location = new System.Drawing.Point(61, 25);
            this.infoBar1.Margin = new System.Windows.Forms.Padding(0);
            this.infoBar1.Name = "infoBar1";
            this.infoBar1.PercentFull = 0F;
            this.infoBar1.Size = new System.Drawing.Size(215, 20);
            this.infoBar1.TabIndex = 2;
            // 
            // Drive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.infoBar1);
            this.Controls.Add(this.driveName);
            this.Controls.Add(this.driveImg);
            this.Name = "Drive";
            this.Size = new System.Drawing.Size(280, 49);
            ((System.ComponentModel.ISupportInitialize)(this.driveImg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label driveName;
        private System.Windows.Forms.PictureBox driveImg;
        private InfoBar infoBar1;

        public DriveInfo driveInfo
        {
            get { return _driveInfo; }
            set
            {
                _driveInfo = value;
                SetInfo();
            }
        }

        /// <summary>
        /// SetInfo reads the drive's label and sizes, so a drive that is not ready makes
        /// construction throw.
        /// </summary>
        public Drive(DriveInfo driveInfo)
        {
            InitializeComponent();
            _driveInfo = driveInfo;
            SetInfo();
        }

        private void SetInfo()
        {
            // Other drive types get no image from the constructor; through the setter they keep
            // the previous image.
            if (_driveInfo.DriveType == DriveType.Fixed)
            {
                this.driveImg.Image = Properties.Resources.Drive;
            }
            else if (_driveInfo.DriveType == DriveType.Network)
            {
                this.driveImg.Image = Properties.Resources.network;
            }
            else if (_driveInfo.DriveType == DriveType.Removable)
            {
                this.driveImg.Image = Properties.Resources.removable;
            }
            // Name is the drive's root, so a drive labelled Data on C shows "Data (C:\)".
            this.driveName.Text = _driveInfo.VolumeLabel + " (" + _driveInfo.Name + ")";
            // AvailableFreeSpace is the space free to the current user, so space held back by
            // quotas counts as used here.
            long diskSizeUsed = driveInfo.TotalSize - driveInfo.AvailableFreeSpace;
            float diskPercUsed = (float)diskSizeUsed / driveInfo.TotalSize;
            // Truncated to a whole percent, so a ratio of 0.876 gives 87.
            long bar = (long)(diskPercUsed * 100);
            // PercentFull alone does not repaint; the ColorLeft assignment below calls Refresh,
            // which draws this new width, so the colour must stay set after it.
            this.infoBar1.PercentFull = bar;
            this.infoBar1.DisplayText = 
                SizeToString(diskSizeUsed) + 
                "(" + 
                ((int)bar).ToString() + 
                "%) of " +
                SizeToString(_driveInfo.TotalSize) +
                " in use.";

            // Exactly 90 is still yellow and exactly 50 is still lime.
            if (bar > 90)
            {
                this.infoBar1.ColorLeft = Color.Tomato;
            }
            else if (bar > 50)
            {
                this.infoBar1.ColorLeft = Color.Yellow;
            }
            else
            {
                this.infoBar1.ColorLeft = Color.Lime;
            }
        }

        public String SizeToString(long size)
        {
            // Example: 1,610,612,736 bytes is 1536 MB, shown as "1.50 GB". "N" follows the current
            // culture.
            float val = size / (1024f * 1024f);

            // The switch is at 1024 MB: 1,073,741,824 bytes and above print in GB, anything
            // smaller in MB.
            if (val < 1024)
            {
                return val.ToString("N") + " MB";
            }
            else
            {
                val = val / 1024;
                return val.ToString("N") + " GB";
            }
        }
    }
}
