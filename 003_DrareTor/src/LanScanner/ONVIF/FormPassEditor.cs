/*
 * Lets the user view and edit the credential list (name, user, password, MAC list) held in the
 * owning main form's cred store. On load the grid is filled from that store, and the add, edit,
 * delete and clear-all handlers then change only grid rows and set the changed flag. OK empties
 * the store, re-adds every grid row in order and saves it. Closing with changed set asks whether
 * to return to editing, save, or discard; the save choice reuses the OK handler and cancels the
 * close if the save threw. Passwords are masked only at paint time, and grid widths and column
 * visibility are loaded on load and saved on close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LANG;
using DrareTor.Credentials;

namespace LanScanner.ONVIF
{
    public class FormPassEditor : BaseForm
    {
        /// <summary>
        /// Owning main form; its cred field is the store read by fillGrid and rebuilt by
        /// xButtonOK_Click.
        /// </summary>
        private FormMain my;
        /// <summary>
        /// Set by every grid change and by a failed save, cleared only after SAVE succeeds;
        /// FormClosing prompts only while it is true.
        /// </summary>
        private bool changed;

        // Metody i pola generowane przez Designera
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn user;
        private System.Windows.Forms.DataGridViewTextBoxColumn password;
        private System.Windows.Forms.DataGridViewTextBoxColumn mac;
        private XButton xButtonCancel;
        private XButton xButtonOK;
        private XButton xButtonEdit;
        private XButton xButtonAdd;
        private XButton xButtonClear;
        private XButton xButtonClearAll;
        private XCheckBox checkBoxShowPasswords;
        private System.Windows.Forms.Label label_ile;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is ReadOnly with EditProgrammatically, so rows change only through the button
        /// handlers below; the id column is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.user = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.password = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xButtonCancel = new XButton();
            this.xButtonOK = new XButton();
            this.xButtonEdit = new XButton();
            this.xButtonAdd = new XButton();
            this.xButtonClear = new XButton();
            this.xButtonClearAll = new XButton();
            this.checkBoxShowPasswords = new XCheckBox();
            this.label_ile = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeight = 35;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.name,
            this.user,
            this.password,
            this.mac});
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidth = 51;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.ShowCellErrors = false;
            this.dataGridView1.ShowCellToolTips = false;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.ShowRowErrors = false;
            this.dataGridView1.Size = new System.Drawing.Size(779, 416);
            this.dataGridView1.TabIndex = 9;
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            // 
            // id
            // 
            this.id.HeaderText = "ID";
            this.id.MinimumWidth = 6;
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            this.id.Width = 110;
            // 
            // name
            // 
            this.name.HeaderText = "Nazwa";
            this.name.MinimumWidth = 6;
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.Width = 140;
            // 
            // user
            // 
            this.user.HeaderText = "Użytkownik";
            this.user.MinimumWidth = 6;
            this.user.Name = "user";
            this.user.ReadOnly = true;
            this.user.Width = 140;
            // 
            // password
            // 
            this.password.HeaderText = "Hasło";
            this.password.MinimumWidth = 6;
            this.password.Name = "password";
            this.password.ReadOnly = true;
            this.password.Width = 140;
            // 
            // mac
            // 
            this.mac.HeaderText = "Mac adresy";
            this.mac.MinimumWidth = 6;
            this.mac.Name = "mac";
            this.mac.ReadOnly = true;
            this.mac.Width = 250;
            // 
            // xButtonCancel
            // 
            this.xButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.xButtonCancel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.xButtonCancel.Location = new System.Drawing.Point(629, 466);
            this.xButtonCancel.Name = "xButtonCancel";
            this.xButtonCancel.Size = new System.Drawing.Size(162, 43);
            this.xButtonCancel.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonCancel.TabIndex = 5;
            this.xButtonCancel.Tag = "FontSize+1";
            this.xButtonCancel.Text = "Cancel";
            this.xButtonCancel.TextLarge = "Cancel";
            this.xButtonCancel.TextSmall = "";
            this.xButtonCancel.UseVisualStyleBackColor = true;
            this.xButtonCancel.Click += new System.EventHandler(this.xButtonCancel_Click);
            // 
            // xButtonOK
            // 
            this.xButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.xButtonOK.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.xButtonOK.Location = new System.Drawing.Point(413, 466);
            this.xButtonOK.Name = "xButtonOK";
            this.xButtonOK.Size = new System.Drawing.Size(162, 43);
            this.xButtonOK.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonOK.TabIndex = 4;
            this.xButtonOK.Tag = "FontSize+1";
            this.xButtonOK.Text = "OK";
            this.xButtonOK.TextLarge = "OK";
            this.xButtonOK.TextSmall = "";
            this.xButtonOK.UseVisualStyleBackColor = true;
            this.xButtonOK.Click += new System.EventHandler(this.xButtonOK_Click);
            // 
            // xButtonEdit
            // 
            this.xButtonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.xButtonEdit.Location = new System.Drawing.Point(12, 473);
            this.xButtonEdit.Name = "xButtonEdit";
            this.xButtonEdit.Size = new System.Drawing.Size(153, 28);
            this.xButtonEdit.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonEdit.TabIndex = 2;
            this.xButtonEdit.Tag = "";
            this.xButtonEdit.Text = "Edit";
            this.xButtonEdit.TextLarge = "Edit";
            this.xButtonEdit.TextSmall = "";
            this.xButtonEdit.UseVisualStyleBackColor = true;
            this.xButtonEdit.Click += new System.EventHandler(this.xButtonEdit_Click);
            // 
            // xButtonAdd
            // 
            this.xButtonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.xButtonAdd.Location = new System.Drawing.Point(12, 434);
            this.xButtonAdd.Name = "xButtonAdd";
            this.xButtonAdd.Size = new System.Drawing.Size(153, 28);
            this.xButtonAdd.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonAdd.TabIndex = 1;
            this.xButtonAdd.Tag = "";
            this.xButtonAdd.Text = "Add";
            this.xButtonAdd.TextLarge = "Add";
            this.xButtonAdd.TextSmall = "";
            this.xButtonAdd.UseVisualStyleBackColor = true;
            this.xButtonAdd.Click += new System.EventHandler(this.xButtonAdd_Click);
            // 
            // xButtonClear
            // 
            this.xButtonClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.xButtonClear.Location = new System.Drawing.Point(12, 512);
            this.xButtonClear.Name = "xButtonClear";
            this.xButtonClear.Size = new System.Drawing.Size(153, 28);
            this.xButtonClear.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonClear.TabIndex = 3;
            this.xButtonClear.Tag = "";
            this.xButtonClear.Text = "Delete";
            this.xButtonClear.TextLarge = "Delete";
            this.xButtonClear.TextSmall = "";
            this.xButtonClear.UseVisualStyleBackColor = true;
            this.xButtonClear.Click += new System.EventHandler(this.xButtonClear_Click);
            // 
            // xButtonClearAll
            // 
            this.xButtonClearAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.xButtonClearAll.Location = new System.Drawing.Point(205, 512);
            this.xButtonClearAll.Name = "xButtonClearAll";
            this.xButtonClearAll.Size = new System.Drawing.Size(175, 28);
            this.xButtonClearAll.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonClearAll.TabIndex = 24;
            this.xButtonClearAll.TabStop = false;
            this.xButtonClearAll.Tag = "";
            this.xButtonClearAll.Text = "Clear all";
            this.xButtonClearAll.TextLarge = "Clear all";
            this.xButtonClearAll.TextSmall = "";
            this.xButtonClearAll.UseVisualStyleBackColor = true;
            this.xButtonClearAll.Click += new System.EventHandler(this.xButtonClearAll_Click);
            // 
            // checkBoxShowPasswords
            // 
            this.checkBoxShowPasswords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxShowPasswords.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.checkBoxShowPasswords.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.checkBoxShowPasswords.Location = new System.Drawing.Point(205, 436);
            this.checkBoxShowPasswords.Name = "checkBoxShowPasswords";
            this.checkBoxShowPasswords.Size = new System.Drawing.Size(137, 27);
            this.checkBoxShowPasswords.TabIndex = 25;
            this.checkBoxShowPasswords.TabStop = false;
            this.checkBoxShowPasswords.Text = "Show passwords";
            this.checkBoxShowPasswords.UseVisualStyleBackColor = true;
            this.checkBoxShowPasswords.CheckedChanged += new System.EventHandler(this.checkBoxShowPasswords_CheckedChanged);
            // 
            // label_ile
            // 
            this.label_ile.Location = new System.Drawing.Point(629, 431);
            this.label_ile.Name = "label_ile";
            this.label_ile.Size = new System.Drawing.Size(162, 25);
            this.label_ile.TabIndex = 26;
            this.label_ile.Text = "-";
            this.label_ile.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // FormPassEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.ClientSize = new System.Drawing.Size(803, 550);
            this.Controls.Add(this.label_ile);
            this.Controls.Add(this.checkBoxShowPasswords);
            this.Controls.Add(this.xButtonClearAll);
            this.Controls.Add(this.xButtonClear);
            this.Controls.Add(this.xButtonAdd);
            this.Controls.Add(this.xButtonEdit);
            this.Controls.Add(this.xButtonCancel);
            this.Controls.Add(this.xButtonOK);
            this.Controls.Add(this.dataGridView1);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.MinimizeBox = false;
            this.Name = "FormPassEditor";
            this.ShowInTaskbar = false;
            this.Text = "Credentials editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPassEditor_FormClosing);
            this.Load += new System.EventHandler(this.FormPassEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// AfterInit runs after InitializeComponent so that components already exists when it is
        /// passed in.
        /// </summary>
        public FormPassEditor(FormMain my)
        {
            InitializeComponent();

            AfterInit(
                this.components,
                true,
                BaseForm.DarkStyle.defaultStyle,
                null
            );

            this.my = my;

            ((Button)(this.xButtonClearAll)).Image = global::DrareTor.Properties.Resources.trash;
            ((Button)(this.xButtonOK)).Image = global::DrareTor.Properties.Resources.check;
            ((Button)(this.xButtonCancel)).Image = global::DrareTor.Properties.Resources.delete;
            ((Button)(this.xButtonAdd)).Image = global::DrareTor.Properties.Resources.add;
            ((Button)(this.xButtonEdit)).Image = global::DrareTor.Properties.Resources.edit;
            ((Button)(this.xButtonClear)).Image = global::DrareTor.Properties.Resources.deleteItem;

            // Columns are looked up by their designer Name, so these strings must match the names
            // set in InitializeComponent.
            this.dataGridView1.Columns["name"].HeaderText = LANG.Lang.getText(this, "Name");
            this.dataGridView1.Columns["user"].HeaderText = LANG.Lang.getText(this, "User");
            this.dataGridView1.Columns["password"].HeaderText = LANG.Lang.getText(this, "Password");
            this.dataGridView1.Columns["mac"].HeaderText = LANG.Lang.getText(this, "MAC");
        }

        private void FormPassEditor_Load(object sender, EventArgs e)
        {
            SelvaRa.VisualStyles.SetDarkDataGridMode(dataGridView1);

            // Saved widths and visibility are restored here and written back in FormClosing only
            // when the close goes ahead.
            PROCKI.loadGridWidths(this, this.dataGridView1);
            PROCKI.loadGridColumnsVisibility(this, this.dataGridView1);

            fillGrid();
            // Shows "count of 100", where 100 is the same limit enforced in xButtonAdd_Click.
            this.label_ile.Text = this.dataGridView1.Rows.Count.ToString() + " " + LANG.Lang.OF + " 100";
        }

        private void fillGrid()
        {
            dataGridView1.Rows.Clear();

            foreach (Credential c in this.my.cred.Items)
            {
                // All MACs go into one cell joined by ", ", so two MACs become "a, b"; on save
                // that joined text is passed back to Add as a single mac string.
                dataGridView1.Rows.Add(c.ID, c.DisplayedName, c.User, c.Pass, string.Join(", ", c.Macs));
            }
        }

        /// <summary>
        /// True by default, so passwords start masked; the checkbox handler flips it.
        /// </summary>
        private bool usePasswordsChars = true;
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the displayed value is replaced; the cell keeps the real password, which is
            // what edit and save read.
            if (usePasswordsChars && dataGridView1.Columns[e.ColumnIndex].Name == "password" && e.Value != null)
            {
                // An 8-character password shows as 8 dots, and an empty one stays empty, so blank
                // passwords remain visibly blank.
                var ile = (e.Value?.ToString() ?? "").Length;
                if (ile > 0)
                    e.Value = new string('●', ile);
            }
        }

        private void FormPassEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (changed)
            {
                var r = FastQuestion.ShowQuestion(
                    msg: LANG.Lang.getText(this, "ChangesDetected", "You have unsaved changes. Do you want to save them?"),
                    title: LANG.Lang.ATTENTION,
                    icon: ValdatiaMessageBoxes.ImageType.Question,
                    buttons: IloscPrzyciskow.Three,
                    ButtonText1: LANG.Lang.getText(this, "YesReturn", "Yes, return to editing (I'll save manually)."),
                    ButtonText2: LANG.Lang.getText(this, "YesSaveAndClose", "Yes, save and close."),
                    ButtonText3: LANG.Lang.getText(this, "NoDiscard", "No, discard all changes.")
                    );
                // Result3 discards by falling through to the width save and closing. Result2 tries
                // to save, and any other result cancels the close.
                switch (r)
                {
                    case FastQuestionResult.Result3:
                        break;

                    case FastQuestionResult.Result2:
                        xButtonOK_Click(null, null); //sprobuj zapisac dane ale tylko jesli zapis sie powiodl. W przeciwnym razie wroc do edycji
                        // xButtonOK_Click leaves changed true only from its catch block, so true
                        // here means the save threw and the form stays open.
                        if (changed == true)
                        {
                            e.Cancel = true;
                            return;
                        }
                        break;

                    default:
                        e.Cancel = true;
                        return;
                }
            }

            //zapisz szerokosci kolumn
            PROCKI.saveGridWidths(this, this.dataGridView1);
            // Reached only when the close is not cancelled above.
            PROCKI.saveGridColumnsVisibility(this, this.dataGridView1);
        }

        private void checkBoxShowPasswords_CheckedChanged(object sender, EventArgs e)
        {
            this.usePasswordsChars = !checkBoxShowPasswords.Checked;
            // Invalidate forces the grid to repaint, which reruns CellFormatting with the new
            // flag.
            this.dataGridView1.Invalidate();   // wymuś odrysowanie
        }

        private void xButtonAdd_Click(object sender, EventArgs e)
        {
            // A count above 99 means 100 rows already exist; at 99 the add is allowed and brings
            // the grid to 100.
            if (dataGridView1.Rows.Count > 99)
            {
                MessageBox.ShowWarning(
                    LANG.Lang.getText(this, "AddDataError", "Cannot add data.\r\nThe maximum number of passwords is 100.")
                    );
                return;
            }

            // A new entry is opened with empty fields and ID -1, and this editor is passed as the
            // last argument.
            var f = new FormAddCredentials(false, my.cred, "", "", "", "", -1, true, this);
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                changed = true;
                dataGridView1.Rows.Add(f.ID, f.displayedName, f.user, f.pass, f.mac);
                // The ID returned by the dialog is overwritten here because enumIDs renumbers
                // every row.
                enumIDs();
                this.label_ile.Text = this.dataGridView1.Rows.Count.ToString() + " " + LANG.Lang.OF + " 100";
            }
        }

        /// <summary>
        /// Numbers the rows 1, 2, 3 and so on in grid order. Deletion does not call it, so after
        /// removing id 2 from 1, 2, 3 the ids stay 1 and 3 until the next add or edit renumbers
        /// them to 1 and 2.
        /// </summary>
        private void enumIDs()
        {
            int r = 1;
            foreach (DataGridViewRow row in this.dataGridView1.Rows)
            {
                row.Cells["id"].Value = r;
                r++;
            }
        }

        private void xButtonEdit_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0)
                return;

            var selectedRow = dataGridView1.SelectedRows[0];
            // If the hidden id cell does not parse as an int, the edit silently does nothing.
            string id = selectedRow.Cells["id"].Value?.ToString() ?? "";
            string user = selectedRow.Cells["user"].Value?.ToString() ?? "";
            string password = selectedRow.Cells["password"].Value?.ToString() ?? "";
            string mac = selectedRow.Cells["mac"].Value?.ToString() ?? "";
            string name = selectedRow.Cells["name"].Value?.ToString() ?? "";

            if (int.TryParse(id, out int ID_int))
            {
                var f = new FormAddCredentials(false, my.cred, user, password, mac, name, ID_int, true, this);
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    // Only the selected row is updated; the store itself is untouched until OK.
                    selectedRow.Cells["user"].Value = f.user;
                    selectedRow.Cells["password"].Value = f.pass;
                    selectedRow.Cells["name"].Value = f.displayedName;
                    selectedRow.Cells["mac"].Value = f.mac;
                    changed = true;
                    enumIDs();
                    this.label_ile.Text = this.dataGridView1.Rows.Count.ToString() + " " + LANG.Lang.OF + " 100";
                }
            }
        }

        /// <summary>
        /// Returns true when another row already has displayName, compared case-insensitively. The
        /// row whose id equals the given id is skipped, so an edited entry does not clash with
        /// itself. A new entry uses -1, which no row holds because ids start at 1. Rows with an
        /// empty name never match.
        /// </summary>
        internal bool IsOnList(int id, string displayName)
        {
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.IsNewRow) continue;

                // Pomijamy wiersze z podanym ID (żeby nie było konfliktu przy edycji)
                if (row.Cells["id"].Value?.ToString() == id.ToString()) continue;

                string displayedName = row.Cells["name"].Value?.ToString();

                if (!string.IsNullOrEmpty(displayedName) && displayedName.Equals(displayName, StringComparison.OrdinalIgnoreCase))
                    return true;
            }

            return false;
        }

        private void xButtonClear_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0)
                return;

            var selectedRow = dataGridView1.SelectedRows[0];
            string id = selectedRow.Cells["id"].Value?.ToString();
            string user = selectedRow.Cells["user"].Value?.ToString() ?? "";
            string name = selectedRow.Cells["name"].Value?.ToString() ?? "";
            if (MessageBox.ShowQuestion(
                LANG.Lang.formatText(this, "DeleteRecordConfirm", "Are you sure you want to delete the selected record?\r\nNAME: {0}\r\nUSERNAME: {1}", name, user)
                ) == DialogResult.Yes)
            {
                // The remaining rows are not renumbered here; see enumIDs.
                this.dataGridView1.Rows.Remove(selectedRow);
                changed = true;
                this.label_ile.Text = this.dataGridView1.Rows.Count.ToString() + " " + LANG.Lang.OF + " 100";
            }
        }

        private void xButtonClearAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.ShowQuestion(
                LANG.Lang.getText(this, "DeleteAllConfirm", "Are you sure you want to delete all records?")
                ) == DialogResult.Yes)
            {
                // Empties only the grid; the store is emptied when OK runs xButtonOK_Click.
                this.dataGridView1.Rows.Clear();
                changed = true;
                this.label_ile.Text = this.dataGridView1.Rows.Count.ToString() + " " + LANG.Lang.OF + " 100";
            }
        }

        private void xButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The store is emptied first and then rebuilt from the grid in row order. The grid
                // is the only source of truth on save, an empty grid included.
                this.my.cred.Clear();
                // With no rows the empty store is still saved, so clear-all followed by OK
                // persists an empty list.
                if (dataGridView1.Rows.Count == 0)
                {
                    my.cred.SAVE();
                    changed = false;
                    this.DialogResult = DialogResult.OK;
                    return;
                }

                foreach (DataGridViewRow row in this.dataGridView1.Rows)
                {
                    string user = row.Cells["user"].Value?.ToString() ?? "";
                    string password = row.Cells["password"].Value?.ToString() ?? "";
                    string mac = row.Cells["mac"].Value?.ToString() ?? "";
                    string name = row.Cells["name"].Value?.ToString() ?? "";

                    // Rows are added in their current grid order, which may differ from load order
                    // if the user sorted or reordered them.
                    this.my.cred.Add(name, user, password, mac, true);
                }
                my.cred.SAVE();

                changed = false;
                // Setting DialogResult closes the form when it is shown modally; when called from
                // FormClosing, the close is already under way.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                MessageBox.ShowError(ex.Message);
                // Keeping changed true makes FormClosing cancel the close after a failed
                // save-and-close.
                changed = true;
            }
        }

        private void xButtonCancel_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which asks about unsaved changes when changed is set.
            this.Close();
        }
    }
}
