/*
 * Shows one folder as a row with an icon, the last part of its path, and an InfoBar. The
 * constructor stores the folder and the disk's byte total, then fills in the name. CalcDirSize
 * walks the folder tree, sums file lengths into _dirSize, and writes the running total, the final
 * total and the share of the disk into the bar. SetInfo picks the bar color from the last computed
 * percentage.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Cymeto.Windows.Controls
{
    public partial class Directory : UserControl
    {
        private InfoBar infoBar1;
        private System.Windows.Forms.Label directoryName;
        private System.Windows.Forms.PictureBox directoryImg;
        private DirectoryInfo _directoryInfo;
        /// <summary>
        /// Byte total built up by GetDirectorySize; only CalcDirSize resets it to zero.
        /// </summary>
        private long _dirSize;
        private float _perOfDisk;
        private long _diskSize;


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
            this.directoryName = new System.Windows.Forms.Label();
            this.directoryImg = new System.Windows.Forms.PictureBox();
            this.infoBar1 = new Cymeto.Windows.Controls.InfoBar();
            ((System.ComponentModel.ISupportInitialize)(this.directoryImg)).BeginInit();
            this.SuspendLayout();
            // 
            // directoryName
            // 
            this.directoryName.AutoSize = true;
            this.directoryName.Location = new System.Drawing.Point(65, 1);
            this.directoryName.Margin = new System.Windows.Forms.Padding(0);
            this.directoryName.Name = "directoryName";
            this.directoryName.Size = new System.Drawing.Size(77, 13);
            this.directoryName.TabIndex = 4;
            this.directoryName.Text = "DirectoryName";
            // 
            // directoryImg
            // 
            this.directoryImg.Image = global::Cymeto.Windows.Controls.Properties.Resources.directory;
            this.directoryImg.Location = new System.Drawing.Point(1, 1);
            this.directoryImg.Margin = new System.Windows.Forms.Padding(0);
            this.directoryImg.Name = "directoryImg";
            this.directoryImg.Size = new System.Drawing.Size(61, 45);
            this.directoryImg.TabIndex = 3;
            this.directoryImg.TabStop = false;
            // 
            // infoBar1
            // 
            this.infoBar1.BackColor = System.Drawing.Color.AliceBlue;
            this.infoBar1.ColorLeft = System.Drawing.Color.Tomato;
            this.infoBar1.ColorRight = System.Drawing.Color.AliceBlue;
            this.infoBar1.DisplayText = "...";
            this.infoBar1.Location = new System.Drawing.Point(62, 26);
            this.infoBar1.Margin = new System.Windows.Forms.Padding(0);
            this.infoBar1.Name = "infoBar1";
            this.infoBar1.PercentFull = 0F;
            this.infoBar1.Size = new System.Drawing.Size(215, 20);
            this.infoBar1.TabIndex = 5;
            // 
            // Directory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.infoBar1);
            this.Controls.Add(this.directoryName);
            this.Controls.Add(this.directoryImg);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Directory";
            this.Size = new System.Drawing.Size(279, 48);
            ((System.ComponentModel.ISupportInitialize)(this.directoryImg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;

        public DirectoryInfo directoryInfo 
        {
            get { return _directoryInfo; }
            set
            {
                // A new folder updates the name and color but does not recompute the size.
                _directoryInfo = value; 
                SetInfo();
            }
        }

        public Directory(DirectoryInfo directoryInfo, long diskSize)
        {
            InitializeComponent(); 
            _directoryInfo = directoryInfo;
            _diskSize = diskSize;
            SetInfo();
        }

        private void SetInfo()
        {
            // Keeps the text after the last backslash, so C:\Users\Docs gives Docs; with no
            // backslash LastIndexOf returns -1 and the whole path is kept.
            this.directoryName.Text = _directoryInfo.FullName.Substring(_directoryInfo.FullName.LastIndexOf("\\") + 1);

            // At construction _perOfDisk is still 0, so the bar starts lime.
            if (_perOfDisk > 90)
            {
                this.infoBar1.ColorLeft = Color.Tomato;
            }
            else if (_perOfDisk > 50)
            {
                this.infoBar1.ColorLeft = Color.Yellow;
            }
            else
            {
                this.infoBar1.ColorLeft = Color.Lime;
            }
        }

        private String SizeToString(long size)
        {
            // For example, 1572864 bytes gives 1.5 MB, while 2147483648 bytes gives 2048 MB, which
            // reaches 1024 and so prints as 2 GB.
            float val = size / (1024f * 1024f);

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

        private void GetDirectorySize(DirectoryInfo dir)
        {
            try
            {
                // If listing throws, the catch marks the name red and this folder adds nothing
                // more, while the caller's loop goes on with the next sibling.
                FileInfo[] files = dir.GetFiles();
                for (int i = 0; i < files.Length; i++)
                {
                    _dirSize += files[i].Length;
                }

                DirectoryInfo[] directories = dir.GetDirectories();
                for (int i = 0; i < directories.Length; i++)
                {
                    // A link to a folder is not followed: its files are counted where they are,
                    // and a link back up the tree would be walked without end.
                    if ((directories[i].Attributes & FileAttributes.ReparsePoint) == 0)
                        GetDirectorySize(directories[i]);
                }

                // Runs after each folder finishes, so the shown total grows during the walk.
                this.infoBar1.DisplayText = SizeToString(_dirSize);
                this.infoBar1.Refresh();
            }
            catch (Exception)
            {
                this.directoryName.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Runs synchronously, so a large tree freezes the control until the walk ends. Each call
        /// counts from zero, so a second call or a new directoryInfo gives that folder's own size.
        /// </summary>
        public void CalcDirSize()
        {
            _dirSize = 0;
            GetDirectorySize(_directoryInfo);
            // The division is done in float, so a zero _diskSize gives infinity or NaN rather than
            // an exception.
            _perOfDisk = (float)_dirSize / _diskSize * 100.0f;
            this.infoBar1.PercentFull = _perOfDisk;
            this.infoBar1.DisplayText = _perOfDisk.ToString("N") + "% (" + SizeToString(_dirSize) + ") of total disk space.";
        }
    }
}
