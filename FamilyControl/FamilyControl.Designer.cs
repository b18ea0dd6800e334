namespace FamilyControl
{
    partial class FamilyControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FamilyControl));
            this.FirstName = new System.Windows.Forms.TextBox();
            this.FamilyName = new System.Windows.Forms.TextBox();
            this.Birthday = new System.Windows.Forms.DateTimePicker();
            this.DateDeceased = new System.Windows.Forms.DateTimePicker();
            this.SpouseDateDeceased = new System.Windows.Forms.DateTimePicker();
            this.SpouseBirthday = new System.Windows.Forms.DateTimePicker();
            this.SpouseFamilyName = new System.Windows.Forms.TextBox();
            this.SpouseFirstName = new System.Windows.Forms.TextBox();
            this.WeddingAniversary = new System.Windows.Forms.DateTimePicker();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.lName = new System.Windows.Forms.Label();
            this.toolTipPic = new System.Windows.Forms.ToolTip(this.components);
            this.bEdit = new System.Windows.Forms.Button();
            this.bResize = new System.Windows.Forms.Button();
            this.bSave = new System.Windows.Forms.Button();
            this.SpousePic = new System.Windows.Forms.PictureBox();
            this.Pic = new System.Windows.Forms.PictureBox();
            this.rtb = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.SpousePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic)).BeginInit();
            this.SuspendLayout();
            // 
            // FirstName
            // 
            this.FirstName.Location = new System.Drawing.Point(102, 22);
            this.FirstName.Margin = new System.Windows.Forms.Padding(0);
            this.FirstName.Name = "FirstName";
            this.FirstName.Size = new System.Drawing.Size(100, 20);
            this.FirstName.TabIndex = 2;
            this.toolTipPic.SetToolTip(this.FirstName, "First name");
            // 
            // FamilyName
            // 
            this.FamilyName.Location = new System.Drawing.Point(102, 42);
            this.FamilyName.Margin = new System.Windows.Forms.Padding(0);
            this.FamilyName.Name = "FamilyName";
            this.FamilyName.Size = new System.Drawing.Size(100, 20);
            this.FamilyName.TabIndex = 3;
            this.toolTipPic.SetToolTip(this.FamilyName, "Family Name");
            // 
            // Birthday
            // 
            this.Birthday.Checked = false;
            this.Birthday.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.Birthday.Location = new System.Drawing.Point(102, 62);
            this.Birthday.Margin = new System.Windows.Forms.Padding(0);
            this.Birthday.Name = "Birthday";
            this.Birthday.ShowCheckBox = true;
            this.Birthday.Size = new System.Drawing.Size(99, 20);
            this.Birthday.TabIndex = 4;
            this.toolTipPic.SetToolTip(this.Birthday, "Birth date");
            // 
            // DateDeceased
            // 
            this.DateDeceased.Checked = false;
            this.DateDeceased.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DateDeceased.Location = new System.Drawing.Point(102, 82);
            this.DateDeceased.Margin = new System.Windows.Forms.Padding(0);
            this.DateDeceased.Name = "DateDeceased";
            this.DateDeceased.ShowCheckBox = true;
            this.DateDeceased.Size = new System.Drawing.Size(99, 20);
            this.DateDeceased.TabIndex = 5;
            this.toolTipPic.SetToolTip(this.DateDeceased, "Date deceased");
            // 
            // SpouseDateDeceased
            // 
            this.SpouseDateDeceased.Checked = false;
            this.SpouseDateDeceased.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.SpouseDateDeceased.Location = new System.Drawing.Point(202, 82);
            this.SpouseDateDeceased.Margin = new System.Windows.Forms.Padding(0);
            this.SpouseDateDeceased.Name = "SpouseDateDeceased";
            this.SpouseDateDeceased.ShowCheckBox = true;
            this.SpouseDateDeceased.Size = new System.Drawing.Size(99, 20);
            this.SpouseDateDeceased.TabIndex = 9;
            this.toolTipPic.SetToolTip(this.SpouseDateDeceased, "Spouse date deceased");
            // 
            // SpouseBirthday
            // 
            this.SpouseBirthday.Checked = false;
            this.SpouseBirthday.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.SpouseBirthday.Location = new System.Drawing.Point(202, 62);
            this.SpouseBirthday.Margin = new System.Windows.Forms.Padding(0);
            this.SpouseBirthday.Name = "SpouseBirthday";
            this.SpouseBirthday.ShowCheckBox = true;
            this.SpouseBirthday.Size = new System.Drawing.Size(99, 20);
            this.SpouseBirthday.TabIndex = 8;
            this.toolTipPic.SetToolTip(this.SpouseBirthday, "Spouse birth date");
            // 
            // SpouseFamilyName
            // 
            this.SpouseFamilyName.Location = new System.Drawing.Point(202, 42);
            this.SpouseFamilyName.Margin = new System.Windows.Forms.Padding(0);
            this.SpouseFamilyName.Name = "SpouseFamilyName";
            this.SpouseFamilyName.Size = new System.Drawing.Size(100, 20);
            this.SpouseFamilyName.TabIndex = 7;
            this.toolTipPic.SetToolTip(this.SpouseFamilyName, "Spouse family name");
            // 
            // SpouseFirstName
            // 
            this.SpouseFirstName.Location = new System.Drawing.Point(202, 22);
            this.SpouseFirstName.Margin = new System.Windows.Forms.Padding(0);
            this.SpouseFirstName.Name = "SpouseFirstName";
            this.SpouseFirstName.Size = new System.Drawing.Size(100, 20);
            this.SpouseFirstName.TabIndex = 6;
            this.toolTipPic.SetToolTip(this.SpouseFirstName, "Spouse first name");
            // 
            // WeddingAniversary
            // 
            this.WeddingAniversary.Checked = false;
            this.WeddingAniversary.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.WeddingAniversary.Location = new System.Drawing.Point(156, 102);
            this.WeddingAniversary.Margin = new System.Windows.Forms.Padding(0);
            this.WeddingAniversary.Name = "WeddingAniversary";
            this.WeddingAniversary.ShowCheckBox = true;
            this.WeddingAniversary.Size = new System.Drawing.Size(99, 20);
            this.WeddingAniversary.TabIndex = 10;
            this.toolTipPic.SetToolTip(this.WeddingAniversary, "Wedding anniversary");
            // 
            // lName
            // 
            this.lName.AutoSize = true;
            this.lName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lName.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.lName.Location = new System.Drawing.Point(4, 4);
            this.lName.Margin = new System.Windows.Forms.Padding(0);
            this.lName.Name = "lName";
            this.lName.Size = new System.Drawing.Size(0, 16);
            this.lName.TabIndex = 12;
            // 
            // toolTipPic
            // 
            this.toolTipPic.IsBalloon = true;
            // 
            // bEdit
            // 
            this.bEdit.FlatAppearance.BorderSize = 0;
            this.bEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bEdit.Image = global::FamilyControl.Properties.Resources.applications_16;
            this.bEdit.Location = new System.Drawing.Point(362, 0);
            this.bEdit.Margin = new System.Windows.Forms.Padding(0);
            this.bEdit.Name = "bEdit";
            this.bEdit.Size = new System.Drawing.Size(20, 22);
            this.bEdit.TabIndex = 14;
            this.toolTipPic.SetToolTip(this.bEdit, "Switch to and from edit mode.");
            this.bEdit.UseVisualStyleBackColor = true;
            this.bEdit.Click += new System.EventHandler(this.bEdit_Click);
            // 
            // bResize
            // 
            this.bResize.FlatAppearance.BorderSize = 0;
            this.bResize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bResize.Image = ((System.Drawing.Image)(resources.GetObject("bResize.Image")));
            this.bResize.Location = new System.Drawing.Point(382, 0);
            this.bResize.Margin = new System.Windows.Forms.Padding(0);
            this.bResize.Name = "bResize";
            this.bResize.Size = new System.Drawing.Size(20, 22);
            this.bResize.TabIndex = 13;
            this.toolTipPic.SetToolTip(this.bResize, "Expand / Collapse");
            this.bResize.UseVisualStyleBackColor = true;
            this.bResize.Click += new System.EventHandler(this.bResize_Click);
            // 
            // bSave
            // 
            this.bSave.FlatAppearance.BorderSize = 0;
            this.bSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSave.Image = global::FamilyControl.Properties.Resources.SAVE_16;
            this.bSave.Location = new System.Drawing.Point(186, 132);
            this.bSave.Margin = new System.Windows.Forms.Padding(0);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(16, 16);
            this.bSave.TabIndex = 11;
            this.toolTipPic.SetToolTip(this.bSave, "Save Changes");
            this.bSave.UseVisualStyleBackColor = true;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // SpousePic
            // 
            this.SpousePic.Location = new System.Drawing.Point(302, 22);
            this.SpousePic.Margin = new System.Windows.Forms.Padding(0);
            this.SpousePic.Name = "SpousePic";
            this.SpousePic.Size = new System.Drawing.Size(100, 137);
            this.SpousePic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.SpousePic.TabIndex = 1;
            this.SpousePic.TabStop = false;
            this.toolTipPic.SetToolTip(this.SpousePic, "Double click to change or add a picture.");
            this.SpousePic.DoubleClick += new System.EventHandler(this.SpousePic_DoubleClick);
            // 
            // Pic
            // 
            this.Pic.Location = new System.Drawing.Point(1, 22);
            this.Pic.Margin = new System.Windows.Forms.Padding(0);
            this.Pic.Name = "Pic";
            this.Pic.Size = new System.Drawing.Size(101, 137);
            this.Pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Pic.TabIndex = 0;
            this.Pic.TabStop = false;
            this.toolTipPic.SetToolTip(this.Pic, "Double click to change or add a picture.");
            this.Pic.DoubleClick += new System.EventHandler(this.Pic_DoubleClick);
            // 
            // rtb
            // 
            this.rtb.BackColor = System.Drawing.Color.White;
            this.rtb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtb.Location = new System.Drawing.Point(102, 22);
            this.rtb.Margin = new System.Windows.Forms.Padding(0);
            this.rtb.Name = "rtb";
            this.rtb.ReadOnly = true;
            this.rtb.Size = new System.Drawing.Size(200, 137);
            this.rtb.TabIndex = 15;
            this.rtb.Text = "";
            // 
            // FamilyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.bEdit);
            this.Controls.Add(this.bResize);
            this.Controls.Add(this.lName);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.WeddingAniversary);
            this.Controls.Add(this.SpouseDateDeceased);
            this.Controls.Add(this.SpouseBirthday);
            this.Controls.Add(this.SpouseFamilyName);
            this.Controls.Add(this.SpouseFirstName);
            this.Controls.Add(this.DateDeceased);
            this.Controls.Add(this.Birthday);
            this.Controls.Add(this.FamilyName);
            this.Controls.Add(this.FirstName);
            this.Controls.Add(this.SpousePic);
            this.Controls.Add(this.Pic);
            this.Controls.Add(this.rtb);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FamilyControl";
            this.Size = new System.Drawing.Size(402, 159);
            ((System.ComponentModel.ISupportInitialize)(this.SpousePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox Pic;
        private System.Windows.Forms.PictureBox SpousePic;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label lName;
        private System.Windows.Forms.Button bResize;
        private System.Windows.Forms.Button bEdit;
        private System.Windows.Forms.ToolTip toolTipPic;
        private System.Windows.Forms.RichTextBox rtb;
        private System.Windows.Forms.Button bSave;
        public System.Windows.Forms.TextBox FirstName;
        public System.Windows.Forms.TextBox FamilyName;
        public System.Windows.Forms.DateTimePicker Birthday;
        public System.Windows.Forms.DateTimePicker DateDeceased;
        public System.Windows.Forms.DateTimePicker SpouseDateDeceased;
        public System.Windows.Forms.DateTimePicker SpouseBirthday;
        public System.Windows.Forms.TextBox SpouseFamilyName;
        public System.Windows.Forms.TextBox SpouseFirstName;
        public System.Windows.Forms.DateTimePicker WeddingAniversary;
    }
}
