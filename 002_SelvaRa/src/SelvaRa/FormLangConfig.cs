/*
 * A modal dialog that lets the user choose between the built-in interface language and an external
 * language file (*.ini) in the folder built from PROCKI.exePathB and LANG.Lang.subFolder. The
 * constructor records the language active on entry, lists the .ini file names in the combo box and
 * preselects the current one. On OK the choice is written to the shared LANG.Lang state, saved and
 * reinitialised. setLangDialogBox then compares that state with the recorded starting values to
 * tell the caller whether anything changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SelvaRa
{
    public class FormLangConfig : BaseForm
    {
        /// <summary>
        /// Result of setLangDialogBox, telling the caller whether the active language differs from
        /// the one in use when the dialog was built.
        /// </summary>
        public enum LangChangeResult
        {
            noChange = 0,
            changed
        }

        /// <summary>
        /// Snapshot of the language state taken in the constructor, before any edit, and compared
        /// in setLangDialogBox.
        /// </summary>
        string startLang = "";
        bool startBuildInLang = false;
        LangHelper langHelper = new LangHelper();
        /// <summary>
        /// Caption for the built-in option given by the caller, put back after the dialog's texts
        /// are translated or restored.
        /// </summary>
        string defBuildInLangText = "";
        /// <summary>
        /// Stays true until Load finishes, so the built-in radio handler ignores the Checked
        /// assignments made in the constructor.
        /// </summary>
        bool loading = true;
        Form? f = null;
        private IContainer components;
        public FormLangConfig( System.Windows.Forms.Form f, string buildInLangText, Icon icon)
        {
            
           
            this.f = f;
            InitializeComponent();
            Icon = icon;
            radioButtonDefaultLanguage.Text = defBuildInLangText = buildInLangText;

            // Must run before setLang translates the controls, so that RestoreDefaultLangValues
            // later has the untranslated texts.
            langHelper.CollectDefaultLangValues(this);
            startBuildInLang = LANG.Lang.isBuildInLanguage;
            startLang = LANG.Lang.currentLanguage;
            FontSizes.setFormFontSize(this, components);
            setLang();
            dir = PROCKI.exePathB + LANG.Lang.subFolder;
            // Creating the folder lets GetFiles below return an empty list instead of failing on a
            // missing directory.
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            var files = Directory.GetFiles(dir, "*.ini");

            comboBoxSelectLang.Items.Clear();
            // The combo is cleared and filled in file order, so i is also the item's combo index.
            // The match with the current language is case-sensitive here.
            for (int i = 0; i < files.Length; i++)
            {
                string name = Path.GetFileNameWithoutExtension(files[i]);
                comboBoxSelectLang.Items.Add(name);
                if (name == LANG.Lang.currentLanguage)
                {
                    comboBoxSelectLang.SelectedIndex = i;
                }
            }

            // Setting Checked raises CheckedChanged. The external handler still runs and may call
            // setLang.
            radioButtonDefaultLanguage.Checked = LANG.Lang.isBuildInLanguage;
            radioButtonExternalLanguage.Checked = !LANG.Lang.isBuildInLanguage;
           
        }

        private void setLang()
        {
            LANG.Lang.setLanguage(this,components);

            xButtonOK.Text = LANG.Lang.OK;
            xButtonCancel.Text = LANG.Lang.CANCEL;


        }
        /// <summary>
        /// Returns changed only after OK and only if the built-in flag differs or the language name
        /// differs ignoring case. For example, a start of "de-DE" and a choice of "DE-de" gives
        /// noChange.
        /// </summary>
        public LangChangeResult setLangDialogBox(Form Owner)
        {
            if (ShowDialog(Owner) == DialogResult.OK)
            {
                if (this.startBuildInLang != LANG.Lang.isBuildInLanguage || String.Compare(this.startLang, LANG.Lang.currentLanguage, StringComparison.OrdinalIgnoreCase) != 0
                    )
                {
                    return LangChangeResult.changed;
                }
            }
            return LangChangeResult.noChange;
        }

        string? dir = null;
        private void XFormLangConfig_Load(object sender, EventArgs e)
        {
            // The designer size becomes the smallest size the user can shrink the form to.
            this.MinimumSize = new Size(Width, Height);
            miniWidth = Width;
            miniHeight = Height;
            PROCKI.loadFormSizeAndLog(this, Log.Event.LOAD, "", this.f);
            VisualStyles.setDefaultDarkScheme(this, VisualStyles.DARK_MODE);
            loading = false;
        }

        private void XFormLangConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            PROCKI.saveFormSizeAndLog(this, Log.Event.CLOSE);
        }

        private void xButtonOK_Click(object sender, EventArgs e)
        {
            errorProvider1.Clear();
            if (radioButtonDefaultLanguage.Checked)
            {
                // The built-in path saves the choice and reinitialises with an empty language name
                // and no conversion.
                LANG.Lang.isBuildInLanguage = true;
                LANG.Lang.langConvertType = LANG.internalLangConvertType.none;
                LANG.Lang.SAVE_cfg();
                LANG.Lang.InitLang("",LANG.internalLangConvertType.none);
                DialogResult= DialogResult.OK;
                Close();
            }
            if (radioButtonExternalLanguage.Checked)
            {
                if (comboBoxSelectLang.SelectedIndex < 0)
                {
                    errorProvider1.SetError(comboBoxSelectLang, LANG.Lang.getText(this, "SelectLanguage", "ERROR. Select Language first"));
                    return;
                }

                // Combo items are names without extension, so "pl-PL" becomes the file pl-PL.ini
                // inside dir.
                string file = PROCKI.addFolderSeparator(dir) + comboBoxSelectLang.Text;

                if (!file.EndsWith(".ini", StringComparison.OrdinalIgnoreCase))
                {
                    file = file + ".ini";
                }

                // The file may have been removed after the list was filled, so it is checked again
                // before the choice is saved.
                if (!File.Exists(file))
                {
                    errorProvider1.SetError(comboBoxSelectLang, LANG.Lang.getText(this, "NoLanguage", "ERROR. Selected Language no exists"));
                    return;
                }
                LANG.Lang.isBuildInLanguage = false;
                LANG.Lang.currentLanguage = comboBoxSelectLang.Text;

                // "pl-PL" gets its own conversion type, an empty name gets none, and any other
                // name gets other. This type is saved and passed to InitLang.
                if (!LANG.Lang.isBuildInLanguage && LANG.Lang.currentLanguage.Equals("pl-PL", StringComparison.OrdinalIgnoreCase))
                {
                    LANG.Lang.langConvertType = LANG.internalLangConvertType.plPL;
                }
                else if (String.IsNullOrEmpty(LANG.Lang.currentLanguage))
                {
                    LANG.Lang.langConvertType = LANG.internalLangConvertType.none;
                }
                else
                {
                    LANG.Lang.langConvertType = LANG.internalLangConvertType.other;
                }
               
                LANG.Lang.SAVE_cfg();
                LANG.Lang.InitLang(LANG.Lang.currentLanguage, LANG.Lang.langConvertType);
                DialogResult = DialogResult.OK;
                Close();

            }
        }

        private void radioButtonDefaultLanguage_CheckedChanged(object sender, EventArgs e)
        {
            if (loading) return;
            if (radioButtonDefaultLanguage.Checked)
            {

                // Shows the untranslated default texts while the built-in option is selected. The
                // combo is disabled because it does not apply.
                langHelper.RestoreDefaultLangValues(this);

                comboBoxSelectLang.Enabled = false;
                radioButtonDefaultLanguage.Text = defBuildInLangText;

            }
        }

        private void radioButtonExternalLanguage_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonExternalLanguage.Checked)
            {
                comboBoxSelectLang.Enabled = true;
                // The dialog's texts are translated again only when the listed language is the one
                // already active.
                if (comboBoxSelectLang.Text.Equals(LANG.Lang.currentLanguage, StringComparison.OrdinalIgnoreCase))
                {
                    setLang();
                    radioButtonDefaultLanguage.Text = defBuildInLangText;
                }
            }
        }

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


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            labelTitle = new XLabel2();
            labelRestart = new XLabel2();
            comboBoxSelectLang = new ComboBox();
            radioButtonExternalLanguage = new XRadioButton();
            radioButtonDefaultLanguage = new XRadioButton();
            xButtonCancel = new XButton();
            xButtonOK = new XButton();
            errorProvider1 = new ErrorProvider(components);
            ((ISupportInitialize)errorProvider1).BeginInit();
            SuspendLayout();
            // 
            // labelTitle
            // 
            labelTitle.AutoSize = true;
            labelTitle.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, 238);
            labelTitle.ForeColor = Color.FromArgb(255, 255, 192);
            labelTitle.Location = new Point(37, 14);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new Size(153, 22);
            labelTitle.TabIndex = 1;
            labelTitle.Text = "Select Language";
            // 
            // labelRestart
            // 
            labelRestart.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelRestart.AutoSize = true;
            labelRestart.ForeColor = Color.FromArgb(255, 192, 192);
            labelRestart.Location = new Point(3, 234);
            labelRestart.Name = "labelRestart";
            labelRestart.Size = new Size(374, 22);
            labelRestart.TabIndex = 112;
            labelRestart.Text = "After selecting the language, restart the program";
            // 
            // comboBoxSelectLang
            // 
            comboBoxSelectLang.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxSelectLang.FormattingEnabled = true;
            comboBoxSelectLang.Location = new Point(328, 111);
            comboBoxSelectLang.Name = "comboBoxSelectLang";
            comboBoxSelectLang.Size = new Size(318, 28);
            comboBoxSelectLang.TabIndex = 111;
            // 
            // radioButtonExternalLanguage
            // 
            radioButtonExternalLanguage.DisabledColor = Color.FromArgb(100, 100, 100);
            radioButtonExternalLanguage.Location = new Point(88, 115);
            radioButtonExternalLanguage.Name = "radioButtonExternalLanguage";
            radioButtonExternalLanguage.Size = new Size(225, 27);
            radioButtonExternalLanguage.TabIndex = 110;
            radioButtonExternalLanguage.TabStop = true;
            radioButtonExternalLanguage.Text = "Select external language:";
            radioButtonExternalLanguage.UseVisualStyleBackColor = true;
            radioButtonExternalLanguage.CheckedChanged += radioButtonExternalLanguage_CheckedChanged;
            // 
            // radioButtonDefaultLanguage
            // 
            radioButtonDefaultLanguage.DisabledColor = Color.FromArgb(100, 100, 100);
            radioButtonDefaultLanguage.Location = new Point(88, 57);
            radioButtonDefaultLanguage.Name = "radioButtonDefaultLanguage";
            radioButtonDefaultLanguage.Size = new Size(214, 27);
            radioButtonDefaultLanguage.TabIndex = 109;
            radioButtonDefaultLanguage.TabStop = true;
            radioButtonDefaultLanguage.Text = "Select buildIn language ";
            radioButtonDefaultLanguage.UseVisualStyleBackColor = true;
            radioButtonDefaultLanguage.CheckedChanged += radioButtonDefaultLanguage_CheckedChanged;
            // 
            // xButtonCancel
            // 
            xButtonCancel.DialogResult = DialogResult.Cancel;
            xButtonCancel.ForeColor = Color.FromArgb(224, 224, 224);
            xButtonCancel.Location = new Point(397, 176);
            xButtonCancel.Name = "xButtonCancel";
            xButtonCancel.Size = new Size(145, 46);
            xButtonCancel.SmallFont = new Font("Microsoft Sans Serif", 7.8F);
            xButtonCancel.TabIndex = 108;
            xButtonCancel.Text = "Cancel";
            xButtonCancel.TextLarge = "Cancel";
            xButtonCancel.TextSmall = "";
            xButtonCancel.UseVisualStyleBackColor = true;
            // 
            // xButtonOK
            // 
            xButtonOK.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, 238);
            xButtonOK.ForeColor = Color.FromArgb(255, 192, 192);
            xButtonOK.IgnoreForeColorChange = true;
            xButtonOK.Location = new Point(180, 176);
            xButtonOK.Name = "xButtonOK";
            xButtonOK.Size = new Size(145, 46);
            xButtonOK.SmallFont = new Font("Microsoft Sans Serif", 7.8F);
            xButtonOK.TabIndex = 107;
            xButtonOK.Text = "OK";
            xButtonOK.TextLarge = "OK";
            xButtonOK.TextSmall = "";
            xButtonOK.UseVisualStyleBackColor = true;
            xButtonOK.Click += xButtonOK_Click;
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // FormLangConfig
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(32, 32, 32);
            ClientSize = new Size(717, 256);
            Controls.Add(labelTitle);
            Controls.Add(labelRestart);
            Controls.Add(comboBoxSelectLang);
            Controls.Add(xButtonOK);
            Controls.Add(radioButtonExternalLanguage);
            Controls.Add(xButtonCancel);
            Controls.Add(radioButtonDefaultLanguage);
            Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 238);
            ForeColor = Color.FromArgb(224, 224, 224);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormLangConfig";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Select Language";
            FormClosing += XFormLangConfig_FormClosing;
            Load += XFormLangConfig_Load;
            ((ISupportInitialize)errorProvider1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion


        XLabel2 labelTitle;
        XRadioButton radioButtonExternalLanguage;
        XRadioButton radioButtonDefaultLanguage;
        XButton xButtonCancel;
        XButton xButtonOK;
        private ComboBox comboBoxSelectLang;
        private ErrorProvider errorProvider1;
        XLabel2 labelRestart;
    }
}
