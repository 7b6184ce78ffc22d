/*
 * A small dialog for choosing menu language files and appending each one as a row to a grid owned
 * by the caller. The path is entered through Browse or by typing with file-system autocomplete.
 * AutoValidate is disabled, so the path is checked only when Add calls ValidateChildren. Done
 * skips validation and simply closes with OK. Each Add appends one more row, even if the same file
 * is added again.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

using ValleVo;

namespace BellaNia
{
    public class BRIBERIO_SelectMenuLanguageFileForm : Form
    {
        DataGridView dataGridView;

        private System.ComponentModel.IContainer components = null;
        private ErrorProvider AddMenuLanguageFileErrorProvider;
        private Button AddButton;
        private Button DoneButton;
        private TextBox MenuLanguageFileTB;
        private Label label1;
        private Panel panel1;
        private Button BrowseButton;
        private OpenFileDialog SelectMenuLanguageFileOpenFileDialog;

        public BRIBERIO_SelectMenuLanguageFileForm(DataGridView dataGridView)
        {
            InitializeComponent();
            // Rows are added directly to the caller's grid, not to a copy.
            this.dataGridView = dataGridView;
            // This prompt text is not a path, so it fails validation until a real file is chosen.
            MenuLanguageFileTB.Text = "<Click Browse Button to Select a Menu Language File>";
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            DialogResult result = SelectMenuLanguageFileOpenFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                MenuLanguageFileTB.Text = SelectMenuLanguageFileOpenFileDialog.FileName;
            }
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            // ValidateChildren raises MenuLanguageFileTB_Validating. A cancel there makes this
            // return false, and no row is added.
            if (this.ValidateChildren() == false)
            {
                MessageBox.Show(BRIBERIO.GetTextFromResource("BRIBERIO_INVALID_INPUT_DATA_ON_FORM"),
                            ((Button)sender).Text.ToString(),
                             MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            // 1. add the information to left data UI DataGridView
            string[] row = { false.ToString(), MenuLanguageFileTB.Text };
            // Rows.Add returns the new row's index, which is used to attach the file context to
            // that row.
            int r = dataGridView.Rows.Add(row);

            dataGridView.Rows[r].Tag = new DO_MenuLanguageFileContext(MenuLanguageFileTB.Text);
        }

        private void MenuLanguageFileTB_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string InputText = (sender as TextBox).Text;
            string ErrorStr = "";
            // A path is rejected when it is empty or when File.Exists is false for it.
            if (InputText.Length == 0 || (File.Exists(InputText) == false))
            {
                ErrorStr = BRIBERIO.GetTextFromResource("BRIBERIO_MENU_LANGUAGE_FILE_INVALID_FILE");
                ErrorStr = String.Format(ErrorStr, "\n");
                e.Cancel = true;
            }

            // Passing an empty string clears the error icon once the path is valid.
            AddMenuLanguageFileErrorProvider.SetError((sender as TextBox), ErrorStr);
        }

        /****
        * Clean up any resources being used.
        ****/
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /****
        * Designer layout of the form.
        ****/
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRIBERIO_SelectMenuLanguageFileForm));
            this.AddMenuLanguageFileErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.AddButton = new System.Windows.Forms.Button();
            this.DoneButton = new System.Windows.Forms.Button();
            this.SelectMenuLanguageFileOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.MenuLanguageFileTB = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.BrowseButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.AddMenuLanguageFileErrorProvider)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // AddMenuLanguageFileErrorProvider
            // 
            this.AddMenuLanguageFileErrorProvider.ContainerControl = this;
            // 
            // AddButton
            // 
            this.AddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AddButton.Image = global::BellaNia.Properties.Resources.add;
            this.AddButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.AddButton.Location = new System.Drawing.Point(569, 6);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(84, 55);
            this.AddButton.TabIndex = 33;
            this.AddButton.Text = "Add to New Files List";
            this.AddButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.AddButton.UseVisualStyleBackColor = true;
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // DoneButton
            // 
            this.DoneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DoneButton.CausesValidation = false;
            this.DoneButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.DoneButton.Image = global::BellaNia.Properties.Resources.accept;
            this.DoneButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DoneButton.Location = new System.Drawing.Point(569, 64);
            this.DoneButton.Name = "DoneButton";
            this.DoneButton.Size = new System.Drawing.Size(84, 23);
            this.DoneButton.TabIndex = 32;
            this.DoneButton.Text = "Done";
            this.DoneButton.UseVisualStyleBackColor = true;
            // 
            // SelectMenuLanguageFileOpenFileDialog
            // 
            this.SelectMenuLanguageFileOpenFileDialog.Filter = "All files|*.*";
            this.SelectMenuLanguageFileOpenFileDialog.Title = "Select a Menu Language File";
            // 
            // MenuLanguageFileTB
            // 
            this.MenuLanguageFileTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.MenuLanguageFileTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.MenuLanguageFileTB.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.MenuLanguageFileTB.Location = new System.Drawing.Point(125, 12);
            this.MenuLanguageFileTB.Name = "MenuLanguageFileTB";
            this.MenuLanguageFileTB.Size = new System.Drawing.Size(338, 20);
            this.MenuLanguageFileTB.TabIndex = 26;
            this.MenuLanguageFileTB.Validating += new System.ComponentModel.CancelEventHandler(this.MenuLanguageFileTB_Validating);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "Menu Language File:";
            // 
            // BrowseButton
            // 
            this.BrowseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BrowseButton.Image = global::BellaNia.Properties.Resources.browse;
            this.BrowseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BrowseButton.Location = new System.Drawing.Point(462, 3);
            this.BrowseButton.Name = "BrowseButton";
            this.BrowseButton.Size = new System.Drawing.Size(84, 23);
            this.BrowseButton.TabIndex = 1;
            this.BrowseButton.Text = "Browse...";
            this.BrowseButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BrowseButton.UseVisualStyleBackColor = true;
            this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.BrowseButton);
            this.panel1.Location = new System.Drawing.Point(5, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(558, 81);
            this.panel1.TabIndex = 31;
            // 
            // BRIBERIO_SelectMenuLanguageFileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.ClientSize = new System.Drawing.Size(660, 103);
            this.Controls.Add(this.AddButton);
            this.Controls.Add(this.DoneButton);
            this.Controls.Add(this.MenuLanguageFileTB);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(676, 139);
            this.Name = "BRIBERIOSelectMenuLanguageFileForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select a Menu Languagel File to be downloaded to printer.";
            ((System.ComponentModel.ISupportInitialize)(this.AddMenuLanguageFileErrorProvider)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    } // end of BRIBERIOSelectMenuLanguageFileForm class
}
