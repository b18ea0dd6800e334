/*
 * A WinForms user control that shows and edits one row of the Family table in a Jet database
 * through OLE DB: a person, their spouse, their dates and two pictures stored as image bytes.
 * Setting DBPath builds the single shared connection that every database method opens and closes
 * around its own command, so it must be set before GetFamilyMember, SaveFamilyMember,
 * ChangeFamilyMemberParent or DeleteFamilyMember runs. GetFamilyMember copies a row into the input
 * fields and rebuilds the read-only summary, and SaveFamilyMember writes those fields back. The
 * flags _Expanded and _EditMode choose, through ResizeControl, between a collapsed header, a read
 * view with pictures and summary, and an edit view with the input fields.
 */
#region

using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Imaging;

#endregion

namespace FamilyControl
{
    public partial class FamilyControl : UserControl
    {
        /// <summary>
        /// Row key of the shown member; -1 means no row has been loaded or saved yet, which makes
        /// SaveFamilyMember insert and DeleteFamilyMember do nothing.
        /// </summary>
        private long _ID = -1;
        private string _DBPath;
        private OleDbConnection _connection;

        /// <summary>
        /// Parent row key; -1 stands for no parent and is written to the database as NULL by
        /// SaveFamilyMember.
        /// </summary>
        private long _ParentID = -1;

        /// <summary>
        /// View state read by ResizeControl: _Expanded picks expanded or collapsed, and _EditMode
        /// picks input fields or summary inside the expanded view.
        /// </summary>
        private bool _Expanded = true;
        private bool _EditMode = false;
        /// <summary>
        /// Set only by the picture double-click handlers; the update branch of SaveFamilyMember
        /// adds a picture column only when its flag is true.
        /// </summary>
        private bool _picNew = false;
        private bool _picSpouseNew = false;

        public string DBPath
        {
            get
            {
                return _DBPath;
            }
            set
            {
                _DBPath = value;
                // The connection is only built here, not opened; each database method opens it
                // itself. Each assignment replaces the connection object with one for the new
                // path.
                _connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + _DBPath);
            }
        }

        /// <summary>
        /// Same object as _connection; the methods below use either name for it.
        /// </summary>
        public OleDbConnection Connection
        {
            get
            {
                return _connection;
            }
        }

        /// <summary>
        /// Read-only outside; it changes only when a row is loaded or a new row is inserted.
        /// </summary>
        public long ID
        {
            get { return this._ID; }
        }

        public long ParentID
        {
            get { return this._ParentID; }
            set { this._ParentID = value; }
        }

        public FamilyControl()
        {
            InitializeComponent();
            // Starts expanded and out of edit mode, so the pictures and the (empty) summary are
            // shown.
            ResizeControl(_Expanded);
        }

        /// <summary>
        /// dbPath must not be null, since its Length is read. With an empty path nothing is loaded
        /// and id and parentID are ignored. An id of -1 loads the root row, an id of -2 or below
        /// loads nothing; for example (path, -2, 5, true) leaves _ID at -1 with parent 5, so a
        /// later save inserts a new child of row 5.
        /// </summary>
        public FamilyControl(string dbPath, long id, long parentID, bool expanded)
        {
            InitializeComponent();

            if (dbPath.Length > 0)
            {
                DBPath = dbPath;
                if (id > -2)
                {
                    GetFamilyMember(id);
                }
                // Runs after the load, so a given parentID overrides the ParentID read from the
                // row.
                if (parentID > -1)
                {
                    _ParentID = parentID;
                }
            }

            ResizeControl(expanded);
        }

        /// <summary>
        /// Returns true when a row was found and copied into the fields. With no row the fields,
        /// pictures and _ID keep their previous values and false is returned. In both cases the
        /// connection is closed and the summary rebuilt. The reader indices below follow the order
        /// of the SELECT list, so that list and the indices must change together.
        /// </summary>
        public bool GetFamilyMember(long id)
        {

            OleDbCommand cmdFamilyMember = new OleDbCommand();
            cmdFamilyMember.Connection = _connection;
            if (id == -1)
            {
                // With -1 the first row whose ParentID is NULL is taken, the root of the tree; any
                // further such rows are not read.
                cmdFamilyMember.CommandText = "SELECT ID, Familyname, Firstname, Birthday, DateDeceased, SpouseFamilyname, SpouseFirstname, SpouseBirthday, SpouseDateDeceased, WeddingAniversary, ParentID, Pic1, Pic1Spouse FROM Family Where ParentID Is Null";
            }
            else
            {
                cmdFamilyMember.CommandText = "SELECT ID, Familyname, Firstname, Birthday, DateDeceased, SpouseFamilyname, SpouseFirstname, SpouseBirthday, SpouseDateDeceased, WeddingAniversary, ParentID, Pic1, Pic1Spouse FROM Family Where ID = ?";
                // OLE DB binds ? placeholders by position, so the parameter name is only a label.
                cmdFamilyMember.Parameters.Add("@ID", OleDbType.BigInt).Value = id;
            }

            Connection.Open();
            OleDbDataReader dr = cmdFamilyMember.ExecuteReader();

            if (dr.HasRows)
            {

                dr.Read();
                // Values are read back through ToString; DBNull gives an empty string, which is
                // what the emptiness tests below rely on.
                _ID = Convert.ToInt64(dr[0].ToString());

                if (dr[10].ToString() != "")
                {
                    // A NULL ParentID becomes -1, the same value SaveFamilyMember turns back into
                    // NULL.
                    _ParentID = Convert.ToInt64(dr[10].ToString());
                }
                else
                {
                    _ParentID = -1;
                }

                FirstName.Text = dr[2].ToString();
                FamilyName.Text = dr[1].ToString();
                // The header label; with both names empty it holds a single space.
                lName.Text = FirstName.Text + " " + FamilyName.Text;

                // An empty date column unchecks the picker and leaves its Value as it was. A
                // present date is parsed from its string form with the current culture.
                if (dr[3].ToString().Length > 0)
                {
                    Birthday.Checked = true;
                    Birthday.Value = Convert.ToDateTime(dr[3].ToString());
                }
                else
                {
                    Birthday.Checked = false;
                }

                if (dr[4].ToString().Length > 0)
                {
                    DateDeceased.Checked = true;
                    DateDeceased.Value = Convert.ToDateTime(dr[4].ToString());
                }
                else
                {
                    DateDeceased.Checked = false;
                }

                SpouseFirstName.Text = dr[6].ToString();
                SpouseFamilyName.Text = dr[5].ToString();

                if (dr[7].ToString().Length > 0)
                {
                    SpouseBirthday.Checked = true;
                    SpouseBirthday.Value = Convert.ToDateTime(dr[7].ToString());
                }
                else
                {
                    SpouseBirthday.Checked = false;
                }

                if (dr[8].ToString().Length > 0)
                {
                    SpouseDateDeceased.Checked = true;
                    SpouseDateDeceased.Value = Convert.ToDateTime(dr[8].ToString());
                }
                else
                {
                    SpouseDateDeceased.Checked = false;
                }

                if (dr[9].ToString().Length > 0)
                {
                    WeddingAniversary.Checked = true;
                    WeddingAniversary.Value = Convert.ToDateTime(dr[9].ToString());
                }
                else
                {
                    WeddingAniversary.Checked = false;
                }

                // A NULL picture column leaves whatever image the box already shows. Bytes that
                // fail to cast or decode are ignored the same way, so a bad picture never stops
                // the load.
                if (!Convert.IsDBNull(dr[11]))
                {
                    try
                    {
                        Pic.Image = ConvertByteArrayToImage((byte[])dr[11]);

                    }
                    catch (Exception)
                    {

                    }
                }

                if (!Convert.IsDBNull(dr[12]))
                {
                    try
                    {
                        SpousePic.Image = ConvertByteArrayToImage((byte[])dr[12]);
                    }
                    catch (Exception)
                    {

                    }
                }

                Connection.Close();

                UpdateDescription();

                return true;
            }
            Connection.Close();
            UpdateDescription();
            return false;
        }

        /// <summary>
        /// With _ID of -1 this inserts a new row and assigns _ID. Otherwise it updates the row with
        /// that ID. Returns false, with the connection closed, when the insert or update fails.
        /// </summary>
        public bool SaveFamilyMember()
        {

            OleDbCommand cmdFamilyMember = new OleDbCommand();
            cmdFamilyMember.Connection = _connection;

            if (_ID == -1)
            {
                cmdFamilyMember.CommandText = "SELECT Max(ID) FROM Family";
                Connection.Open();
                OleDbDataReader dr = cmdFamilyMember.ExecuteReader();
                dr.Read();
                if (dr[0].ToString().Length > 0)
                {
                    _ID = Convert.ToInt64(dr[0].ToString());
                    _ID++;
                }
                else
                {
                    _ID = 1;
                }
                Connection.Close();

                // Thirteen placeholders in column order; the parameters below are added in exactly
                // that order, since OLE DB binds by position, not by name.
                cmdFamilyMember.CommandText = "INSERT INTO [Family] ([ID], [Familyname], [Firstname], [Birthday], [DateDeceased], [SpouseFamilyname], [SpouseFirstname], [SpouseBirthday], [SpouseDateDeceased], [WeddingAniversary], [ParentID], [Pic1], [Pic1Spouse] )  values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                
                cmdFamilyMember.Parameters.Add("@ID", OleDbType.BigInt).Value = this._ID;

                // Text parameters are sized to 50 characters.
                cmdFamilyMember.Parameters.Add("@Familyname", OleDbType.VarChar, 50).Value = FamilyName.Text;
                cmdFamilyMember.Parameters.Add("@Firstname", OleDbType.VarChar, 50).Value = FirstName.Text;
                // An unchecked picker stands for no date and is stored as NULL; a checked one
                // stores its Value.
                if (Birthday.Checked)
                {
                    cmdFamilyMember.Parameters.Add("@Birthday", OleDbType.Date).Value = Birthday.Value;
                }
                else
                {
                    cmdFamilyMember.Parameters.Add("@Birthday", OleDbType.Date).Value = DBNull.Value;
                }
                if (DateDeceased.Checked)
                {
                    cmdFamilyMember.Parameters.Add("@DateDeceased", OleDbType.Date).Value = DateDeceased.Value;
                }
                else
                {
                    cmdFamilyMember.Parameters.Add("@DateDeceased", OleDbType.Date).Value = DBNull.Value;
                }
                cmdFamilyMember.Parameters.Add("@SpouseFamilyname", OleDbType.VarChar, 50).Value = SpouseFamilyName.Text;
                cmdFamilyMember.Parameters.Add("@SpouseFirstname", OleDbType.VarChar, 50).Value = SpouseFirstName.Text;
                if (SpouseBirthday.Checked)
                {
                    cmdFamilyMember.Parameters.Add("@SpouseBirthday", OleDbType.Date).Value = SpouseBirthday.Value;
                }
                else
                {
                    cmdFamilyMember.Parameters.Add("@SpouseBirthday", OleDbType.Date).Value = DBNull.Value;
                }
                if (SpouseDateDeceased.Checked)
                {
                    cmdFamilyMember.Parameters.Add("@SpouseDateDeceased", OleDbType.Date).Value = SpouseDateDeceased.Value;
                }
                else
                {
                    cmdFamilyMember.Parameters.Add("@SpouseDateDeceased", OleDbType.Date).Value = DBNull.Value;
                }
                if (WeddingAniversary.Checked)
                {
                    cmdFamilyMember.Parameters.Add("@WeddingAniversary", OleDbType.Date).Value = WeddingAniversary.Value;
                }
                else
                {
                    cmdFamilyMember.Parameters.Add("@WeddingAniversary", OleDbType.Date).Value = DBNull.Value;
                }
                // A parent of -1 is stored as NULL, so the row counts as a root and is what
                // GetFamilyMember(-1) looks for.
                if (ParentID > -1)
                {
                    cmdFamilyMember.Parameters.Add("@ParentID", OleDbType.BigInt).Value = ParentID;
                }
                else
                {
                    cmdFamilyMember.Parameters.Add("@ParentID", OleDbType.BigInt).Value = DBNull.Value;
                }

                // On insert both pictures are written whenever a box holds an image, whatever the
                // new flags say, encoded again in the image's own RawFormat.
                if (Pic.Image != null)
                {
                    cmdFamilyMember.Parameters.Add("@Pic1", OleDbType.VarBinary).Value = ConvertImageToByteArray(Pic.Image, Pic.Image.RawFormat);
                }
                else
                {
                    cmdFamilyMember.Parameters.Add("@Pic1", OleDbType.VarBinary).Value = DBNull.Value;
                }
                if (SpousePic.Image != null)
                {
                    cmdFamilyMember.Parameters.Add("@Pic1Spouse", OleDbType.VarBinary).Value = ConvertImageToByteArray(SpousePic.Image, SpousePic.Image.RawFormat);
                }
                else
                {
                    cmdFamilyMember.Parameters.Add("@Pic1Spouse", OleDbType.VarBinary).Value = DBNull.Value;
                }

                Connection.Open();
                // A failed insert sets _ID back to -1, so the next save inserts again instead of
                // updating a row that was never written.
                try
                {
                    cmdFamilyMember.ExecuteScalar();
                }
                catch (Exception)
                {
                    Connection.Close();
                    _ID = -1;
                    return false;
                }
                Connection.Close();
                return true;
            }
            else
            {
                // Update branch. The SET list always covers names, dates and ParentID; a picture
                // column is added only when its flag is set, so unchanged pictures are neither
                // encoded again nor written.
                cmdFamilyMember.CommandType = CommandType.Text;
                cmdFamilyMember.CommandText = "Update [Family] Set [Familyname] = ?, [Firstname] = ?, [Birthday] = ?, [DateDeceased] = ?, [SpouseFamilyname] = ?, [SpouseFirstname] = ?, [SpouseBirthday] = ?, [SpouseDateDeceased] = ?, [WeddingAniversary] = ?, [ParentID] = ? ";

                // The picture clauses come after ParentID and before the WHERE, and the parameters
                // below are added in the same order: ParentID, then Pic1, then Pic1Spouse, then
                // ID.
                if (_picNew)
                {
                    cmdFamilyMember.CommandText += " , [Pic1] = ? ";
                }
                if (_picSpouseNew)
                {
                    cmdFamilyMember.CommandText += " , [Pic1Spouse] = ? ";
                }
                
                cmdFamilyMember.CommandText += " Where [ID] = ?";

                cmdFamilyMember.Parameters.Add("@Familyname", OleDbType.VarChar, 50).Value = FamilyName.Text;
                cmdFamilyMember.Parameters.Add("@Firstname", OleDbType.VarChar, 50).Value = FirstName.Text;
                if (Birthday.Checked)
                {
                    cmdFamilyMember.Parameters.Add("@Birthday", OleDbType.Date).Value = Birthday.Value;
                }
                else
                {
                    cmdFamilyMember.Parameters.Add("@Birthday", OleDbType.Date).Value = DBNull.Value;
                }
                if (DateDeceased.Checked)
                {
                    cmdFamilyMember.Parameters.Add("@DateDeceased", OleDbType.Date).Value = DateDeceased.Value;
                }
                else
                {
                    cmdFamilyMember.Parameters.Add("@DateDeceased", OleDbType.Date).Value = DBNull.Value;
                }
                cmdFamilyMember.Parameters.Add("@SpouseFamilyname", OleDbType.VarChar, 50).Value = SpouseFamilyName.Text;
                cmdFamilyMember.Parameters.Add("@SpouseFirstname", OleDbType.VarChar, 50).Value = SpouseFirstName.Text;
                if (SpouseBirthday.Checked)
                {
                    cmdFamilyMember.Parameters.Add("@SpouseBirthday", OleDbType.Date).Value = SpouseBirthday.Value;
                }
                else
                {
                    cmdFamilyMember.Parameters.Add("@SpouseBirthday", OleDbType.Date).Value = DBNull.Value;
                }
                if (SpouseDateDeceased.Checked)
                {
                    cmdFamilyMember.Parameters.Add("@SpouseDateDeceased", OleDbType.Date).Value = SpouseDateDeceased.Value;
                }
                else
                {
                    cmdFamilyMember.Parameters.Add("@SpouseDateDeceased", OleDbType.Date).Value = DBNull.Value;
                }
                if (WeddingAniversary.Checked)
                {
                    cmdFamilyMember.Parameters.Add("@WeddingAniversary", OleDbType.Date).Value = WeddingAniversary.Value;
                }
                else
                {
                    cmdFamilyMember.Parameters.Add("@WeddingAniversary", OleDbType.Date).Value = DBNull.Value;
                }
                if (ParentID > -1)
                {
                    cmdFamilyMember.Parameters.Add("@ParentID", OleDbType.BigInt).Value = ParentID;
                }
                else
                {
                    cmdFamilyMember.Parameters.Add("@ParentID", OleDbType.BigInt).Value = DBNull.Value;
                }
                // A flagged picture box with no image writes NULL to its column.
                if (_picNew)
                {
                    if (Pic.Image != null)
                    {
                        cmdFamilyMember.Parameters.Add("@Pic1", OleDbType.VarBinary).Value = ConvertImageToByteArray(Pic.Image, Pic.Image.RawFormat);
                    }
                    else
                    {
                        cmdFamilyMember.Parameters.Add("@Pic1", OleDbType.VarBinary).Value = DBNull.Value;
                    }
                }
                
                if (_picSpouseNew)
                {
                    if (SpousePic.Image != null)
                    {
                        cmdFamilyMember.Parameters.Add("@Pic1Spouse", OleDbType.VarBinary).Value = ConvertImageToByteArray(SpousePic.Image, SpousePic.Image.RawFormat);
                    }
                    else
                    {
                        cmdFamilyMember.Parameters.Add("@Pic1Spouse", OleDbType.VarBinary).Value = DBNull.Value;
                    }
                }
                // Added last because the ID placeholder is the last one in the text, in the WHERE
                // clause.
                cmdFamilyMember.Parameters.Add("@ID", OleDbType.BigInt).Value = this._ID;

                // Opened only when not already open, since opening an open OleDbConnection throws.
                if (Connection.State != ConnectionState.Open)
                {
                    Connection.Open();
                }
                // A failed update returns false. Otherwise true is returned whether or not the row
                // changed.
                try
                {
                    cmdFamilyMember.ExecuteScalar();
                }
                catch (Exception)
                {
                    Connection.Close();
                    return false;
                }
               
                Connection.Close();
                return true;
            }
        }

        /// <summary>
        /// Moves a row to a new parent. The value is written as given, so -1 is stored as -1 rather
        /// than NULL as Save would do. Any error closes the connection and is swallowed; nothing is
        /// reported to the caller.
        /// </summary>
        public void ChangeFamilyMemberParent(long id, long newParentID)
        {
            try
            {
                OleDbCommand cmdFamilyMember = new OleDbCommand();
                cmdFamilyMember.Connection = _connection;
                cmdFamilyMember.CommandType = CommandType.Text;
                // Only the stored ParentID changes; this control's own _ParentID and fields are
                // left as they are, even when id equals _ID.
                cmdFamilyMember.CommandText = "Update [Family] Set [ParentID] = ? Where [ID] = ?";
                cmdFamilyMember.Parameters.Add("@ParentID", OleDbType.BigInt).Value = newParentID;
                cmdFamilyMember.Parameters.Add("@ID", OleDbType.BigInt).Value = id;

                if (Connection.State != ConnectionState.Open)
                {
                    Connection.Open();
                }
                cmdFamilyMember.ExecuteScalar();

                Connection.Close();
            }
            catch (Exception)
            {
                Connection.Close();
            }
        }

        /// <summary>
        /// Deletes this control's row and returns true, or true at once when there is no row yet
        /// (_ID is -1). Any failure closes the connection and returns false. Afterwards _ID and the
        /// fields keep their values.
        /// </summary>
        public bool DeleteFamilyMember()
        {
            try
            {
                if (_ID != -1)
                {
                    OleDbCommand cmdDeleteFamilyMember = new OleDbCommand();
                    cmdDeleteFamilyMember.Connection = _connection;
                    cmdDeleteFamilyMember.CommandText = "Delete From Family Where ID = ?";
                    // Only the row with this ID is deleted; this code does not touch rows whose
                    // ParentID points at it.
                    cmdDeleteFamilyMember.Parameters.Add("@ID", OleDbType.BigInt).Value = _ID;

                    if (Connection.State != ConnectionState.Open)
                    {
                        Connection.Open();
                    }
                    cmdDeleteFamilyMember.ExecuteNonQuery();

                    Connection.Close();
                    return true;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception)
            {
                Connection.Close();
                return false;
            }
        }

        /// <summary>
        /// Three views: collapsed shows only the name label and the two buttons; expanded in read
        /// mode shows both pictures and the summary box, which covers the area of the input fields;
        /// expanded in edit mode shows both pictures, the input fields and the save button. The
        /// name label stays visible in every view. _EditMode is read here, not changed.
        /// </summary>
        public void ResizeControl(bool expand)
        {
            // Layout is suspended so the many visibility changes are applied in one pass instead
            // of one layout per control.
            this.SuspendLayout();

            if (expand)
            {
                _Expanded = true;
                FirstName.Visible = _EditMode;
                FamilyName.Visible = _EditMode;
                SpouseFirstName.Visible = _EditMode;
                SpouseFamilyName.Visible = _EditMode;
                Birthday.Visible = _EditMode;
                DateDeceased.Visible = _EditMode;
                SpouseBirthday.Visible = _EditMode;
                SpouseDateDeceased.Visible = _EditMode;
                WeddingAniversary.Visible = _EditMode;
                Pic.Visible = true;
                SpousePic.Visible = true;
                bSave.Visible = _EditMode;
                rtb.Visible = !_EditMode;
                // The arrow image tells which way the next click on the resize button goes: up to
                // collapse, down to expand.
                bResize.Image = global::FamilyControl.Properties.Resources.arrow_up_16;
            }
            else
            {
                _Expanded = false;
                FirstName.Visible = false;
                FamilyName.Visible = false;
                SpouseFirstName.Visible = false;
                SpouseFamilyName.Visible = false;
                Birthday.Visible = false;
                DateDeceased.Visible = false;
                SpouseBirthday.Visible = false;
                SpouseDateDeceased.Visible = false;
                WeddingAniversary.Visible = false;
                Pic.Visible = false;
                rtb.Visible = false;
                SpousePic.Visible = false;
                bSave.Visible = false;
                bResize.Image = global::FamilyControl.Properties.Resources.arrow_down_16;
            }
            // Layout resumes before the buttons are placed, so the expanded branch reads the
            // ClientSize that the new visibility gives.
            this.ResumeLayout();
            if (_Expanded)
            {
                // Expanded, the buttons sit at the top-right corner, inside the client area, so
                // that AutoSize keeps the width.
                bResize.Left = this.ClientSize.Width - bResize.Width;
                bEdit.Left = bResize.Left - bEdit.Width;
            }
            else
            {
                // Collapsed, the buttons follow the name label, so the auto-sized control is only
                // as wide as the name plus the two buttons; for example a label ending at x 90
                // puts the edit button at 90 and the resize button at 110.
                bEdit.Left = lName.Right;
                bResize.Left = bEdit.Right;
            }
        }

        /// <summary>
        /// Save runs first, while the fields still hold the edits. The summary is then rebuilt, and
        /// the control is redrawn out of edit mode, or in it when the save failed, so the edits can
        /// be saved again.
        /// </summary>
        private void bSave_Click(object sender, EventArgs e)
        {
            if (SaveFamilyMember())
            {
                _EditMode = false;
            }
            UpdateDescription();
            ResizeControl(_Expanded);
        }

        /// <summary>
        /// Rebuilds the name label and the read-only summary from the current field values, not
        /// from the database, so it shows unsaved edits too. Each part is added only when present.
        /// For example FirstName "Ann", FamilyName "Lee" and a checked Birthday give "Ann Lee ", a
        /// line break, then "Born on" and the long date and a line break. Dates use the current
        /// culture's long date format.
        /// </summary>
        private void UpdateDescription()
        {
            lName.Text = FirstName.Text + " " + FamilyName.Text;
            rtb.Text = "";

            if (FirstName.Text.Length > 0)
            {
                rtb.Text += FirstName.Text + " ";
            }
            
            if (FamilyName.Text.Length > 0)
            {
                rtb.Text += FamilyName.Text + " ";
            }

            if (rtb.Text.Length > 0)
            {
                rtb.Text += "\n";
            }

            if (Birthday.Checked)
            {
                rtb.Text += "Born on " + Birthday.Value.ToLongDateString() + "\n";
            }
            if (DateDeceased.Checked)
            {
                rtb.Text += "Died on " + DateDeceased.Value.ToLongDateString() + "\n";
            }
            // The marriage line is written when any of spouse first name, spouse family name or
            // wedding date is present; with only a wedding date it reads "Married on" and the
            // date.
            if (SpouseFirstName.Text.Length > 0 || SpouseFamilyName.Text.Length > 0 || WeddingAniversary.Checked)
            {
                rtb.Text += "Married ";
            }
            if (SpouseFirstName.Text.Length > 0)
            {
                rtb.Text += SpouseFirstName.Text + " ";
            }
            if (SpouseFamilyName.Text.Length > 0)
            {
                rtb.Text += SpouseFamilyName.Text + " ";
            }
            if (WeddingAniversary.Checked)
            {
                rtb.Text += "on " + WeddingAniversary.Value.ToLongDateString();
            }
            // The same test as above closes the marriage line, so a line break is added only when
            // the line was started.
            if (SpouseFirstName.Text.Length > 0 || SpouseFamilyName.Text.Length > 0 || WeddingAniversary.Checked)
            {
                rtb.Text += "\n";
            }

            if (SpouseBirthday.Checked)
            {
                rtb.Text += "Spouse born on " + SpouseBirthday.Value.ToLongDateString() + "\n";
            }
            if (SpouseDateDeceased.Checked)
            {
                rtb.Text += "Spouse died on " + SpouseDateDeceased.Value.ToLongDateString() + "\n";
            }
        }


        /// <summary>
        /// In read mode a double-click first switches to the expanded edit view, then opens the
        /// file dialog; cancelling the dialog leaves the control in edit mode. A file that cannot
        /// be read or decoded is ignored, and the picture and its flag stay unchanged.
        /// </summary>
        private void Pic_DoubleClick(object sender, EventArgs e)
        {
            if (!_EditMode)
            {
                _EditMode = true;
                _Expanded = true;
                ResizeControl(_Expanded);
            }
            DialogResult dr = openFileDialog1.ShowDialog();

            if (dr == DialogResult.OK)
            {
                try
                {
                    // Read through memory, so the file is not held open while the image lives; the
                    // image it replaces is disposed.
                    Image old = Pic.Image;
                    Pic.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(openFileDialog1.FileName)));
                    if (old != null)
                    {
                        old.Dispose();
                    }
                    Pic.SizeMode = PictureBoxSizeMode.Zoom;
                    // Marks the picture as changed, so the next update writes Pic1.
                    _picNew = true;
                }
                catch (Exception)
                {
                }
            }

        }

        /// <summary>
        /// Same steps as Pic_DoubleClick, for the spouse picture and its flag.
        /// </summary>
        private void SpousePic_DoubleClick(object sender, EventArgs e)
        {
            if (!_EditMode)
            {
                _EditMode = true;
                _Expanded = true;
                ResizeControl(_Expanded);
            }
            DialogResult dr = openFileDialog1.ShowDialog();

            if (dr == DialogResult.OK)
            {
                try
                {
                    // Read through memory, so the file is not held open while the image lives; the
                    // image it replaces is disposed.
                    Image old = SpousePic.Image;
                    SpousePic.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(openFileDialog1.FileName)));
                    if (old != null)
                    {
                        old.Dispose();
                    }
                    SpousePic.SizeMode = PictureBoxSizeMode.Zoom;
                    // Marks the spouse picture as changed, so the next update writes Pic1Spouse.
                    _picSpouseNew = true;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Toggles collapsed and expanded; edit mode is kept, so expanding again returns to
        /// whichever expanded view was last shown.
        /// </summary>
        private void bResize_Click(object sender, EventArgs e)
        {
            if (_Expanded)
            {
                ResizeControl(false);
            }
            else
            {
                ResizeControl(true);
            }
        }

        /// <summary>
        /// Toggles edit mode and always expands. Leaving edit mode here neither saves nor reloads:
        /// the edited values stay in the fields and the summary keeps its earlier text until
        /// UpdateDescription runs.
        /// </summary>
        private void bEdit_Click(object sender, EventArgs e)
        {
            _EditMode = !_EditMode;
            _Expanded = true;
            ResizeControl(_Expanded);
        }

        /// <summary>
        /// Encodes the image into the given format in memory. Any encoding failure returns an empty
        /// array rather than null, so the column then receives zero bytes instead of NULL.
        /// </summary>
        private static byte[] ConvertImageToByteArray(Image imageToConvert, ImageFormat formatOfImage)
        {
            byte[] Ret;
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    imageToConvert.Save(ms, formatOfImage);
                    Ret = ms.ToArray();
                }
            }
            catch (Exception)
            {
                Ret = new byte[0];
            }
            return Ret;
        }

        /// <summary>
        /// Decodes stored picture bytes with embedded colour management and image data validation
        /// turned on. A decode failure throws, and GetFamilyMember catches it.
        /// </summary>
        private static Image ConvertByteArrayToImage(byte[] byteArray)
        {
            using (MemoryStream ms = new MemoryStream(byteArray, 0, byteArray.Length))
            {
                ms.Write(byteArray, 0, byteArray.Length);
                return Image.FromStream(ms, true, true);
            }

        }
    }
}
