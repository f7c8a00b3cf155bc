namespace SharedChests
{
    partial class MainForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox _lstChests;
        private System.Windows.Forms.Panel _pnlActions;
        private System.Windows.Forms.Button _btnRename;
        private System.Windows.Forms.Button _btnDelete;
        private System.Windows.Forms.Button _btnCopy;
        private System.Windows.Forms.Button _btnApply;
        private System.Windows.Forms.LinkLabel _lnkCopyright;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox _cmbLanguage;
        private System.Windows.Forms.Button _btnUpdate;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this._lstChests = new System.Windows.Forms.ListBox();
            this._pnlActions = new System.Windows.Forms.Panel();
            this._btnUpdate = new System.Windows.Forms.Button();
            this._btnApply = new System.Windows.Forms.Button();
            this._btnRename = new System.Windows.Forms.Button();
            this._btnDelete = new System.Windows.Forms.Button();
            this._btnCopy = new System.Windows.Forms.Button();
            this._lnkCopyright = new System.Windows.Forms.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this._cmbLanguage = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this._pnlActions.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lstChests
            // 
            resources.ApplyResources(this._lstChests, "_lstChests");
            this._lstChests.FormattingEnabled = true;
            this._lstChests.Name = "_lstChests";
            this._lstChests.SelectedIndexChanged += new System.EventHandler(this._lstChests_SelectedIndexChanged);
            // 
            // _pnlActions
            // 
            this._pnlActions.Controls.Add(this._btnUpdate);
            this._pnlActions.Controls.Add(this._btnApply);
            this._pnlActions.Controls.Add(this._btnRename);
            this._pnlActions.Controls.Add(this._btnDelete);
            this._pnlActions.Controls.Add(this._btnCopy);
            resources.ApplyResources(this._pnlActions, "_pnlActions");
            this._pnlActions.Name = "_pnlActions";
            // 
            // _btnUpdate
            // 
            resources.ApplyResources(this._btnUpdate, "_btnUpdate");
            this._btnUpdate.Name = "_btnUpdate";
            this._btnUpdate.UseVisualStyleBackColor = true;
            this._btnUpdate.Click += new System.EventHandler(this._btnUpdate_Click);
            // 
            // _btnApply
            // 
            resources.ApplyResources(this._btnApply, "_btnApply");
            this._btnApply.Name = "_btnApply";
            this._btnApply.UseVisualStyleBackColor = true;
            this._btnApply.Click += new System.EventHandler(this._btnApply_Click);
            // 
            // _btnRename
            // 
            resources.ApplyResources(this._btnRename, "_btnRename");
            this._btnRename.Name = "_btnRename";
            this._btnRename.UseVisualStyleBackColor = true;
            this._btnRename.Click += new System.EventHandler(this._btnRename_Click);
            // 
            // _btnDelete
            // 
            resources.ApplyResources(this._btnDelete, "_btnDelete");
            this._btnDelete.Name = "_btnDelete";
            this._btnDelete.UseVisualStyleBackColor = true;
            this._btnDelete.Click += new System.EventHandler(this._btnDelete_Click);
            // 
            // _btnCopy
            // 
            resources.ApplyResources(this._btnCopy, "_btnCopy");
            this._btnCopy.Name = "_btnCopy";
            this._btnCopy.UseVisualStyleBackColor = true;
            this._btnCopy.Click += new System.EventHandler(this._btnCopy_Click);
            // 
            // _lnkCopyright
            // 
            resources.ApplyResources(this._lnkCopyright, "_lnkCopyright");
            this._lnkCopyright.Name = "_lnkCopyright";
            this._lnkCopyright.TabStop = true;
            this._lnkCopyright.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._lnkCopyright_LinkClicked);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._cmbLanguage);
            this.panel1.Controls.Add(this._lnkCopyright);
            this.panel1.Controls.Add(this.label1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // _cmbLanguage
            // 
            this._cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbLanguage.FormattingEnabled = true;
            this._cmbLanguage.Items.AddRange(new object[] {
            resources.GetString("_cmbLanguage.Items"),
            resources.GetString("_cmbLanguage.Items1"),
            resources.GetString("_cmbLanguage.Items2")});
            resources.ApplyResources(this._cmbLanguage, "_cmbLanguage");
            this._cmbLanguage.Name = "_cmbLanguage";
            this._cmbLanguage.SelectedIndexChanged += new System.EventHandler(this._cmbLanguage_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pnlActions);
            this.Controls.Add(this._lstChests);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this._pnlActions.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
