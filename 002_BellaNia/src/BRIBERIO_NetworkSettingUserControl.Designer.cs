using System;
using System.Windows.Forms;
using System.Drawing;

namespace BellaNia
{
    public class BRIBERIO_NetworkSettingUserControl : UserControl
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.GeneralSettingGroupBox = new System.Windows.Forms.GroupBox();
            this.OptionSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.GeneralSettingsDataGridView = new System.Windows.Forms.DataGridView();
            this.SelectAllGeneralSettingCheckBox = new System.Windows.Forms.CheckBox();
            this.DHCPOptionButton = new System.Windows.Forms.Button();
            this.OptionSettingsDataGridView = new System.Windows.Forms.DataGridView();
            this.OptionSettingsCheckBox = new System.Windows.Forms.CheckBox();
            this.GeneralSettingGroupBox.SuspendLayout();
            this.OptionSettingsGroupBox.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSettingsDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionSettingsDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // GeneralSettingGroupBox
            // 
            this.GeneralSettingGroupBox.Controls.Add(this.DHCPOptionButton);
            this.GeneralSettingGroupBox.Controls.Add(this.SelectAllGeneralSettingCheckBox);
            this.GeneralSettingGroupBox.Controls.Add(this.GeneralSettingsDataGridView);
            this.GeneralSettingGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GeneralSettingGroupBox.Location = new System.Drawing.Point(0, 0);
            this.GeneralSettingGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.GeneralSettingGroupBox.Name = "GeneralSettingGroupBox";
            this.GeneralSettingGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.GeneralSettingGroupBox.Size = new System.Drawing.Size(851, 342);
            this.GeneralSettingGroupBox.TabIndex = 0;
            this.GeneralSettingGroupBox.TabStop = false;
            this.GeneralSettingGroupBox.Text = "General Settings";
            // 
            // OptionSettingsGroupBox
            // 
            this.OptionSettingsGroupBox.Controls.Add(this.OptionSettingsCheckBox);
            this.OptionSettingsGroupBox.Controls.Add(this.OptionSettingsDataGridView);
            this.OptionSettingsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OptionSettingsGroupBox.Location = new System.Drawing.Point(0, 0);
            this.OptionSettingsGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.OptionSettingsGroupBox.Name = "OptionSettingsGroupBox";
            this.OptionSettingsGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.OptionSettingsGroupBox.Size = new System.Drawing.Size(851, 211);
            this.OptionSettingsGroupBox.TabIndex = 1;
            this.OptionSettingsGroupBox.TabStop = false;
            this.OptionSettingsGroupBox.Text = "Option Settings";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.GeneralSettingGroupBox);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.OptionSettingsGroupBox);
            this.splitContainer1.Size = new System.Drawing.Size(851, 558);
            this.splitContainer1.SplitterDistance = 342;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 2;
            // 
            // GeneralSettingsDataGridView
            // 
            this.GeneralSettingsDataGridView.AllowUserToAddRows = false;
            this.GeneralSettingsDataGridView.AllowUserToDeleteRows = false;
            this.GeneralSettingsDataGridView.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightGray;
            this.GeneralSettingsDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.GeneralSettingsDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GeneralSettingsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.GeneralSettingsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GeneralSettingsDataGridView.Location = new System.Drawing.Point(7, 22);
            this.GeneralSettingsDataGridView.Name = "GeneralSettingsDataGridView";
            this.GeneralSettingsDataGridView.RowTemplate.Height = 24;
            this.GeneralSettingsDataGridView.Size = new System.Drawing.Size(807, 278);
            this.GeneralSettingsDataGridView.TabIndex = 1;
            this.GeneralSettingsDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GeneralSettingsDataGridView_CellContentClick);
            this.GeneralSettingsDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.GeneralSettingsDataGridView_CellValueChanged);
            // 
            // SelectAllGeneralSettingCheckBox
            // 
            this.SelectAllGeneralSettingCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SelectAllGeneralSettingCheckBox.AutoSize = true;
            this.SelectAllGeneralSettingCheckBox.Location = new System.Drawing.Point(7, 306);
            this.SelectAllGeneralSettingCheckBox.Name = "SelectAllGeneralSettingCheckBox";
            this.SelectAllGeneralSettingCheckBox.Size = new System.Drawing.Size(84, 21);
            this.SelectAllGeneralSettingCheckBox.TabIndex = 2;
            this.SelectAllGeneralSettingCheckBox.Text = "SelectAll";
            this.SelectAllGeneralSettingCheckBox.UseVisualStyleBackColor = true;
            this.SelectAllGeneralSettingCheckBox.CheckedChanged += new System.EventHandler(this.SelectAllGeneralSettingCheckBox_CheckedChanged);
            // 
            // DHCPOptionButton
            // 
            this.DHCPOptionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.DHCPOptionButton.Image = global::BellaNia.Properties.Resources.Input;
            this.DHCPOptionButton.Location = new System.Drawing.Point(573, 306);
            this.DHCPOptionButton.Margin = new System.Windows.Forms.Padding(4);
            this.DHCPOptionButton.Name = "DHCPOptionButton";
            this.DHCPOptionButton.Size = new System.Drawing.Size(241, 28);
            this.DHCPOptionButton.TabIndex = 4;
            this.DHCPOptionButton.Text = "User Class Option For DHCP...";
            this.DHCPOptionButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.DHCPOptionButton.UseVisualStyleBackColor = true;
            this.DHCPOptionButton.Visible = false;
            this.DHCPOptionButton.Click += new System.EventHandler(this.DHCPOptionButton_Click);
            // 
            // OptionSettingsDataGridView
            // 
            this.OptionSettingsDataGridView.AllowUserToAddRows = false;
            this.OptionSettingsDataGridView.AllowUserToDeleteRows = false;
            this.OptionSettingsDataGridView.AllowUserToOrderColumns = true;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightGray;
            this.OptionSettingsDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.OptionSettingsDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.OptionSettingsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.OptionSettingsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.OptionSettingsDataGridView.Location = new System.Drawing.Point(7, 22);
            this.OptionSettingsDataGridView.Name = "OptionSettingsDataGridView";
            this.OptionSettingsDataGridView.RowTemplate.Height = 24;
            this.OptionSettingsDataGridView.Size = new System.Drawing.Size(807, 147);
            this.OptionSettingsDataGridView.TabIndex = 1;
            this.OptionSettingsDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OptionSettingsDataGridView_CellContentClick);
            this.OptionSettingsDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.OptionSettingsDataGridView_CellValueChanged);
            // 
            // OptionSettingsCheckBox
            // 
            this.OptionSettingsCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OptionSettingsCheckBox.AutoSize = true;
            this.OptionSettingsCheckBox.Location = new System.Drawing.Point(7, 175);
            this.OptionSettingsCheckBox.Name = "OptionSettingsCheckBox";
            this.OptionSettingsCheckBox.Size = new System.Drawing.Size(84, 21);
            this.OptionSettingsCheckBox.TabIndex = 2;
            this.OptionSettingsCheckBox.Text = "SelectAll";
            this.OptionSettingsCheckBox.UseVisualStyleBackColor = true;
            this.OptionSettingsCheckBox.CheckedChanged += new System.EventHandler(this.OptionSettingsCheckBox_CheckedChanged);
            // 
            // BRIBERIO_NetworkSettingUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "BRIBERIO_NetworkSettingUserControl";
            this.Size = new System.Drawing.Size(851, 558);
            this.GeneralSettingGroupBox.ResumeLayout(false);
            this.GeneralSettingGroupBox.PerformLayout();
            this.OptionSettingsGroupBox.ResumeLayout(false);
            this.OptionSettingsGroupBox.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSettingsDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionSettingsDataGridView)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        
        public delegate void CellValueChanged(Object sender, DataGridViewCellEventArgs e);

        public CellValueChanged m_CellValueChangedMethod;

        public BRIBERIO_NetworkSettingUserControl()
        {
            InitializeComponent();
        }

        private GroupBox GeneralSettingGroupBox;

        public GroupBox OptionSettingsGroupBox;
        
        private SplitContainer splitContainer1;

        private CheckBox SelectAllGeneralSettingCheckBox;

        private void SelectAllGeneralSettingCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in GeneralSettingsDataGridView.Rows)
            {
                if (row.ReadOnly)
                    continue;

                CommandAttribute attri = row.Tag as CommandAttribute;
                attri.Binclude = SelectAllGeneralSettingCheckBox.Checked;
                row.Cells["Include-Column"].Value = attri.Binclude;
            }
        }

        public DataGridView GeneralSettingsDataGridView;

        public Button DHCPOptionButton;

        void CellContentClickHandler(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;
           
            if (dataGridView.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn &&
                e.RowIndex != -1 && dataGridView.Rows[e.RowIndex].ReadOnly == false)
            {
                CommandAttribute bindAttri = dataGridView.Rows[e.RowIndex].Tag as CommandAttribute;
                bindAttri.Binclude = !bindAttri.Binclude; 
            }
        }

        private void GeneralSettingsDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            CellContentClickHandler(sender, e);
        }


        void CellValueChangedHandler(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;

            if (dataGridView.Columns[e.ColumnIndex] is BRIBERIODataGridViewComboBoxColumn && e.RowIndex != -1)
            {
                CommandAttribute commandAttri = dataGridView.Rows[e.RowIndex].Tag as CommandAttribute;
                commandAttri.NewValue = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();

                DataGridViewImageCell iconCell = (DataGridViewImageCell)dataGridView.Rows[e.RowIndex].Cells["Status-Column"];
                iconCell.ValueIsIcon = true;
                iconCell.Value = (commandAttri.NewValue == commandAttri.Value) ?
                    BRIBERIO.MainForm.g_SameIcon : BRIBERIO.MainForm.g_DiffIcon;

                dataGridView.Rows[e.RowIndex].Cells["Include-Column"].Value = (commandAttri.NewValue != commandAttri.Value);
                commandAttri.Binclude = commandAttri.NewValue != commandAttri.Value;

                if (m_CellValueChangedMethod != null)
                {
                    m_CellValueChangedMethod(sender, e);
                }
            }
        }

        private void GeneralSettingsDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            CellValueChangedHandler(sender, e);
        }

        private void DHCPOptionButton_Click(object sender, EventArgs e)
        {

            BRIBERIO_UserClassOptionForDHCPForm form = new BRIBERIO_UserClassOptionForDHCPForm();

            if (form.ShowDialog() == DialogResult.Cancel)
                return; 

            foreach (DataGridViewRow row in GeneralSettingsDataGridView.Rows)
            {
                if (row.Cells["Name-Column"].Value.ToString().CompareTo(BRIBERIO_DPL_PrinterObject.DHCP_OPTION_COLUMN_NAME_STR) == 0)
                {
                    CommandAttribute attri = row.Tag as CommandAttribute;

                    attri.NewValue = form.GetDataForDHCPOption();

                    row.Cells["New-Value-Column"].Value = attri.NewValue;

                    ((DataGridViewImageCell)row.Cells["Status-Column"]).Value =
                        (attri.NewValue == attri.Value) ?
                            BRIBERIO.MainForm.g_SameIcon : BRIBERIO.MainForm.g_DiffIcon;                
                }
            }
        }

        private CheckBox OptionSettingsCheckBox;

        public DataGridView OptionSettingsDataGridView;

        private void OptionSettingsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in OptionSettingsDataGridView.Rows)
            {
                if (row.ReadOnly)
                    continue;

                CommandAttribute attri = row.Tag as CommandAttribute;
                attri.Binclude = OptionSettingsCheckBox.Checked;
                row.Cells["Include-Column"].Value = attri.Binclude;
            }
        }

        private void OptionSettingsDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            CellContentClickHandler(sender, e);
        }

        private void OptionSettingsDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            CellValueChangedHandler(sender, e);
        }
    }
}
