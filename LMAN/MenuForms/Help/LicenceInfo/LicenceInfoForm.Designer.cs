using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LMAN.MenuForms.Help.LicenceInfo
{
    partial class LicenceInfoForm
    {
        private IContainer components;
        private Label centerText;
        private Label nameValue;
        private Label nameText;
        private Label emailText;
        private Label emailValue;
        private Label useText;
        private Label expriceText;
        private Label useValue;
        private Label expriceValue;
        private Label totalValue;
        private Label totalText;
        private Panel panel1;
        private PictureBox pictureBox4;
        private PictureBox pictureBox3;
        private Panel panel2;
        private TableLayoutPanel tableLayoutPanel1;
        private Label company;
        private Label companyValue;
        private LinkLabel linkLabel1;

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
            this.nameValue = new Label();
            this.nameText = new Label();
            this.emailText = new Label();
            this.emailValue = new Label();
            this.useText = new Label();
            this.expriceText = new Label();
            this.useValue = new Label();
            this.expriceValue = new Label();
            this.totalValue = new Label();
            this.totalText = new Label();
            this.centerText = new Label();
            this.panel1 = new Panel();
            this.linkLabel1 = new LinkLabel();
            this.pictureBox4 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.panel2 = new Panel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.company = new Label();
            this.companyValue = new Label();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // nameValue
            // 
            this.nameValue.AutoSize = true;
            this.nameValue.Dock = DockStyle.Fill;
            this.nameValue.Location = new Point(119, 0);
            this.nameValue.Name = "nameValue";
            this.nameValue.Size = new Size(220, 28);
            this.nameValue.TabIndex = 5;
            this.nameValue.Text = "nameValue";
            this.nameValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nameText
            // 
            this.nameText.AutoSize = true;
            this.nameText.Dock = DockStyle.Fill;
            this.nameText.Location = new Point(3, 0);
            this.nameText.Name = "nameText";
            this.nameText.Size = new Size(110, 28);
            this.nameText.TabIndex = 0;
            this.nameText.Text = "name";
            this.nameText.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // emailText
            // 
            this.emailText.AutoSize = true;
            this.emailText.Dock = DockStyle.Fill;
            this.emailText.Location = new Point(3, 61);
            this.emailText.Name = "emailText";
            this.emailText.Size = new Size(110, 36);
            this.emailText.TabIndex = 1;
            this.emailText.Text = "email";
            this.emailText.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // emailValue
            // 
            this.emailValue.AutoSize = true;
            this.emailValue.Dock = DockStyle.Fill;
            this.emailValue.Location = new Point(119, 61);
            this.emailValue.Name = "emailValue";
            this.emailValue.Size = new Size(220, 36);
            this.emailValue.TabIndex = 6;
            this.emailValue.Text = "emailvalue";
            this.emailValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // useText
            // 
            this.useText.AutoSize = true;
            this.useText.Dock = DockStyle.Fill;
            this.useText.Location = new Point(3, 167);
            this.useText.Name = "useText";
            this.useText.Size = new Size(110, 25);
            this.useText.TabIndex = 3;
            this.useText.Text = "use";
            this.useText.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // expriceText
            // 
            this.expriceText.AutoSize = true;
            this.expriceText.Dock = DockStyle.Fill;
            this.expriceText.Location = new Point(3, 97);
            this.expriceText.Name = "expriceText";
            this.expriceText.Size = new Size(110, 43);
            this.expriceText.TabIndex = 2;
            this.expriceText.Text = "exprice";
            this.expriceText.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // useValue
            // 
            this.useValue.AutoSize = true;
            this.useValue.Dock = DockStyle.Fill;
            this.useValue.Location = new Point(119, 167);
            this.useValue.Name = "useValue";
            this.useValue.Size = new Size(220, 25);
            this.useValue.TabIndex = 9;
            this.useValue.Text = "useValue";
            this.useValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // expriceValue
            // 
            this.expriceValue.AutoSize = true;
            this.expriceValue.Dock = DockStyle.Fill;
            this.expriceValue.Location = new Point(119, 97);
            this.expriceValue.Name = "expriceValue";
            this.expriceValue.Size = new Size(220, 43);
            this.expriceValue.TabIndex = 7;
            this.expriceValue.Text = "expriceValue";
            this.expriceValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // totalValue
            // 
            this.totalValue.AutoSize = true;
            this.totalValue.Dock = DockStyle.Fill;
            this.totalValue.Location = new Point(119, 140);
            this.totalValue.Name = "totalValue";
            this.totalValue.Size = new Size(220, 27);
            this.totalValue.TabIndex = 8;
            this.totalValue.Text = "totalValue";
            this.totalValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // totalText
            // 
            this.totalText.AutoSize = true;
            this.totalText.Dock = DockStyle.Fill;
            this.totalText.Location = new Point(3, 140);
            this.totalText.Name = "totalText";
            this.totalText.Size = new Size(110, 27);
            this.totalText.TabIndex = 4;
            this.totalText.Text = "total";
            this.totalText.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // centerText
            // 
            this.centerText.AutoSize = true;
            this.centerText.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.centerText.Location = new Point(121, 10);
            this.centerText.Name = "centerText";
            this.centerText.Size = new Size(128, 25);
            this.centerText.TabIndex = 0;
            this.centerText.Text = "CenterText";
            this.centerText.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.linkLabel1);
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Location = new Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(200, 264);
            this.panel1.TabIndex = 1;
            // 
            // linkLabel1
            // 
            this.linkLabel1.ActiveLinkColor = Color.Black;
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.linkLabel1.LinkBehavior = LinkBehavior.NeverUnderline;
            this.linkLabel1.LinkColor = Color.Black;
            this.linkLabel1.Location = new Point(35, 218);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(125, 16);
            this.linkLabel1.TabIndex = 19;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "www.solrarix.com.tr";
            this.linkLabel1.VisitedLinkColor = Color.Black;
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::LMAN.Properties.Resources._2015_Calvenex_Logo_250_63;
            this.pictureBox4.Location = new Point(18, 132);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(162, 64);
            this.pictureBox4.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 2;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::LMAN.Properties.Resources.solrarix;
            this.pictureBox3.Location = new Point(19, 23);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(160, 92);
            this.pictureBox3.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 0;
            this.pictureBox3.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            this.panel2.Controls.Add(this.centerText);
            this.panel2.Location = new Point(218, 12);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(360, 264);
            this.panel2.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34.12322F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65.87678F));
            this.tableLayoutPanel1.Controls.Add(this.useValue, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.emailValue, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.totalValue, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.expriceValue, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.nameValue, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.nameText, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.emailText, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.useText, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.company, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.expriceText, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.totalText, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.companyValue, 1, 1);
            this.tableLayoutPanel1.GrowStyle = TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel1.Location = new Point(4, 51);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 45.90164F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 54.09836F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 43F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.tableLayoutPanel1.Size = new Size(342, 192);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // company
            // 
            this.company.AutoSize = true;
            this.company.Dock = DockStyle.Fill;
            this.company.Location = new Point(3, 28);
            this.company.Name = "company";
            this.company.Size = new Size(110, 33);
            this.company.TabIndex = 2;
            this.company.Text = "company";
            this.company.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // companyValue
            // 
            this.companyValue.AutoSize = true;
            this.companyValue.Dock = DockStyle.Fill;
            this.companyValue.Location = new Point(119, 28);
            this.companyValue.Name = "companyValue";
            this.companyValue.Size = new Size(220, 33);
            this.companyValue.TabIndex = 10;
            this.companyValue.Text = "companyValue";
            this.companyValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LicenceInfoForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(590, 280);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "LicenceInfoForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "LicenceInfoForm";
            this.Load += new System.EventHandler(this.LicenceInfoForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.pictureBox4)).EndInit();
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
