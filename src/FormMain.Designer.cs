using System.Windows.Forms;

namespace TrafikverketKamera
{
    partial class FormMain
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            TrafikKameraPictureBox = new PictureBox();
            TrafikbildButton = new Button();
            label1 = new Label();
            LocationComboBox = new ComboBox();
            OrterListBox = new ListBox();
            UpdateKameraButton = new Button();
            LocationLabel = new Label();
            KopMigEnKoppKaffeLabel = new LinkLabel();
            AuthorLinkLabel = new LinkLabel();
            label2 = new Label();
            ((System.ComponentModel.ISupportInitialize)TrafikKameraPictureBox).BeginInit();
            SuspendLayout();
            // 
            // TrafikKameraPictureBox
            // 
            TrafikKameraPictureBox.Location = new Point(444, 91);
            TrafikKameraPictureBox.Name = "TrafikKameraPictureBox";
            TrafikKameraPictureBox.Size = new Size(399, 273);
            TrafikKameraPictureBox.TabIndex = 0;
            TrafikKameraPictureBox.TabStop = false;
            // 
            // TrafikbildButton
            // 
            TrafikbildButton.Location = new Point(412, 33);
            TrafikbildButton.Name = "TrafikbildButton";
            TrafikbildButton.Size = new Size(190, 22);
            TrafikbildButton.TabIndex = 1;
            TrafikbildButton.Text = "Hämta kameror för valt län";
            TrafikbildButton.UseVisualStyleBackColor = true;
            TrafikbildButton.Click += TrafikbildButton_Click;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(21, 37);
            label1.Name = "label1";
            label1.Size = new Size(58, 14);
            label1.TabIndex = 3;
            label1.Text = "Välj län:";
            // 
            // LocationComboBox
            // 
            LocationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            LocationComboBox.FormattingEnabled = true;
            LocationComboBox.Location = new Point(85, 33);
            LocationComboBox.Name = "LocationComboBox";
            LocationComboBox.Size = new Size(321, 22);
            LocationComboBox.TabIndex = 4;
            // 
            // OrterListBox
            // 
            OrterListBox.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            OrterListBox.FormattingEnabled = true;
            OrterListBox.ItemHeight = 15;
            OrterListBox.Location = new Point(21, 91);
            OrterListBox.Name = "OrterListBox";
            OrterListBox.Size = new Size(400, 274);
            OrterListBox.TabIndex = 5;
            OrterListBox.SelectedIndexChanged += OrterListBox_SelectedIndexChanged;
            // 
            // UpdateKameraButton
            // 
            UpdateKameraButton.Location = new Point(716, 32);
            UpdateKameraButton.Name = "UpdateKameraButton";
            UpdateKameraButton.Size = new Size(127, 22);
            UpdateKameraButton.TabIndex = 6;
            UpdateKameraButton.Text = "Uppdatera bild";
            UpdateKameraButton.UseVisualStyleBackColor = true;
            UpdateKameraButton.Click += UpdateKameraButton_Click;
            // 
            // LocationLabel
            // 
            LocationLabel.BorderStyle = BorderStyle.FixedSingle;
            LocationLabel.Location = new Point(21, 71);
            LocationLabel.Name = "LocationLabel";
            LocationLabel.Size = new Size(822, 18);
            LocationLabel.TabIndex = 7;
            // 
            // KopMigEnKoppKaffeLabel
            // 
            KopMigEnKoppKaffeLabel.AutoSize = true;
            KopMigEnKoppKaffeLabel.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            KopMigEnKoppKaffeLabel.Location = new Point(696, 9);
            KopMigEnKoppKaffeLabel.Name = "KopMigEnKoppKaffeLabel";
            KopMigEnKoppKaffeLabel.Size = new Size(147, 14);
            KopMigEnKoppKaffeLabel.TabIndex = 8;
            KopMigEnKoppKaffeLabel.TabStop = true;
            KopMigEnKoppKaffeLabel.Text = "Köp mig en kopp kaffe";
            KopMigEnKoppKaffeLabel.LinkClicked += KopMigEnKoppKaffeLabel_LinkClicked;
            // 
            // AuthorLinkLabel
            // 
            AuthorLinkLabel.AutoSize = true;
            AuthorLinkLabel.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            AuthorLinkLabel.Location = new Point(85, 9);
            AuthorLinkLabel.Name = "AuthorLinkLabel";
            AuthorLinkLabel.Size = new Size(157, 14);
            AuthorLinkLabel.TabIndex = 9;
            AuthorLinkLabel.TabStop = true;
            AuthorLinkLabel.Text = "kontakt@support.example";
            AuthorLinkLabel.LinkClicked += AuthorLinkLabel_LinkClicked;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(6, 9);
            label2.Name = "label2";
            label2.Size = new Size(73, 14);
            label2.TabIndex = 10;
            label2.Text = "Vid frågor:";
            // 
            // FormMain
            // 
            AutoScaleDimensions = new SizeF(8F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(850, 375);
            Controls.Add(label2);
            Controls.Add(AuthorLinkLabel);
            Controls.Add(KopMigEnKoppKaffeLabel);
            Controls.Add(LocationLabel);
            Controls.Add(UpdateKameraButton);
            Controls.Add(OrterListBox);
            Controls.Add(LocationComboBox);
            Controls.Add(label1);
            Controls.Add(TrafikbildButton);
            Controls.Add(TrafikKameraPictureBox);
            Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "FormMain";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Data från Trafikverkets Öppna Data - Väglag och trafikflöde";
            Load += FormMain_Load;
            ((System.ComponentModel.ISupportInitialize)TrafikKameraPictureBox).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private Label label1;
        private ComboBox LocationComboBox;
        private ListBox OrterListBox;
        private Button UpdateKameraButton;
        private Label LocationLabel;
        private LinkLabel KopMigEnKoppKaffeLabel;
        private LinkLabel AuthorLinkLabel;
        private Label label2;
        private PictureBox TrafikKameraPictureBox;
        private Button button1;
        private Button TrafikbildButton;
    }
}
