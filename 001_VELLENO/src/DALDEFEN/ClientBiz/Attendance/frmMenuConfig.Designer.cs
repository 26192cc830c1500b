namespace DALDEFEN.ClientBiz.Attendance
{
    partial class frmMenuConfig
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

        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txt5a3 = new System.Windows.Forms.TextBox();
            this.txt5a2 = new System.Windows.Forms.TextBox();
            this.txt5a1 = new System.Windows.Forms.TextBox();
            this.txt4a3 = new System.Windows.Forms.TextBox();
            this.txt4a2 = new System.Windows.Forms.TextBox();
            this.txt4a1 = new System.Windows.Forms.TextBox();
            this.txt3a3 = new System.Windows.Forms.TextBox();
            this.txt3a2 = new System.Windows.Forms.TextBox();
            this.txt3a1 = new System.Windows.Forms.TextBox();
            this.txt2a3 = new System.Windows.Forms.TextBox();
            this.txt2a2 = new System.Windows.Forms.TextBox();
            this.txt2a1 = new System.Windows.Forms.TextBox();
            this.txt1a3 = new System.Windows.Forms.TextBox();
            this.txt1a2 = new System.Windows.Forms.TextBox();
            this.txt1a1 = new System.Windows.Forms.TextBox();
            this.txt5s4 = new System.Windows.Forms.TextBox();
            this.txt5s3 = new System.Windows.Forms.TextBox();
            this.txt5s2 = new System.Windows.Forms.TextBox();
            this.txt5s1 = new System.Windows.Forms.TextBox();
            this.txt4s4 = new System.Windows.Forms.TextBox();
            this.txt4s3 = new System.Windows.Forms.TextBox();
            this.txt4s2 = new System.Windows.Forms.TextBox();
            this.txt4s1 = new System.Windows.Forms.TextBox();
            this.txt3s4 = new System.Windows.Forms.TextBox();
            this.txt3s3 = new System.Windows.Forms.TextBox();
            this.txt3s2 = new System.Windows.Forms.TextBox();
            this.txt3s1 = new System.Windows.Forms.TextBox();
            this.txt2s4 = new System.Windows.Forms.TextBox();
            this.txt2s3 = new System.Windows.Forms.TextBox();
            this.txt2s2 = new System.Windows.Forms.TextBox();
            this.txt2s1 = new System.Windows.Forms.TextBox();
            this.txt5l4 = new System.Windows.Forms.TextBox();
            this.txt5l3 = new System.Windows.Forms.TextBox();
            this.txt5l2 = new System.Windows.Forms.TextBox();
            this.txt5l1 = new System.Windows.Forms.TextBox();
            this.txt4l4 = new System.Windows.Forms.TextBox();
            this.txt4l3 = new System.Windows.Forms.TextBox();
            this.txt4l2 = new System.Windows.Forms.TextBox();
            this.txt4l1 = new System.Windows.Forms.TextBox();
            this.txt3l4 = new System.Windows.Forms.TextBox();
            this.txt3l3 = new System.Windows.Forms.TextBox();
            this.txt3l2 = new System.Windows.Forms.TextBox();
            this.txt3l1 = new System.Windows.Forms.TextBox();
            this.txt2l4 = new System.Windows.Forms.TextBox();
            this.txt2l3 = new System.Windows.Forms.TextBox();
            this.txt2l2 = new System.Windows.Forms.TextBox();
            this.txt2l1 = new System.Windows.Forms.TextBox();
            this.txt5b3 = new System.Windows.Forms.TextBox();
            this.txt5b2 = new System.Windows.Forms.TextBox();
            this.txt5b1 = new System.Windows.Forms.TextBox();
            this.txt4b3 = new System.Windows.Forms.TextBox();
            this.txt4b2 = new System.Windows.Forms.TextBox();
            this.txt4b1 = new System.Windows.Forms.TextBox();
            this.txt3b3 = new System.Windows.Forms.TextBox();
            this.txt3b2 = new System.Windows.Forms.TextBox();
            this.txt3b1 = new System.Windows.Forms.TextBox();
            this.txt2b3 = new System.Windows.Forms.TextBox();
            this.txt2b2 = new System.Windows.Forms.TextBox();
            this.txt2b1 = new System.Windows.Forms.TextBox();
            this.txt1s4 = new System.Windows.Forms.TextBox();
            this.txt1s3 = new System.Windows.Forms.TextBox();
            this.txt1s2 = new System.Windows.Forms.TextBox();
            this.txt1s1 = new System.Windows.Forms.TextBox();
            this.txt1l4 = new System.Windows.Forms.TextBox();
            this.txt1l3 = new System.Windows.Forms.TextBox();
            this.txt1l2 = new System.Windows.Forms.TextBox();
            this.txt1l1 = new System.Windows.Forms.TextBox();
            this.txt1b3 = new System.Windows.Forms.TextBox();
            this.txt1b2 = new System.Windows.Forms.TextBox();
            this.txt1b1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(274, 534);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 55;
            this.btnOK.Text = "保存";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(534, 534);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 56;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = VELLENO.Client.Properties.Resources.食谱2;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.txt5a3);
            this.panel1.Controls.Add(this.txt5a2);
            this.panel1.Controls.Add(this.txt5a1);
            this.panel1.Controls.Add(this.txt4a3);
            this.panel1.Controls.Add(this.txt4a2);
            this.panel1.Controls.Add(this.txt4a1);
            this.panel1.Controls.Add(this.txt3a3);
            this.panel1.Controls.Add(this.txt3a2);
            this.panel1.Controls.Add(this.txt3a1);
            this.panel1.Controls.Add(this.txt2a3);
            this.panel1.Controls.Add(this.txt2a2);
            this.panel1.Controls.Add(this.txt2a1);
            this.panel1.Controls.Add(this.txt1a3);
            this.panel1.Controls.Add(this.txt1a2);
            this.panel1.Controls.Add(this.txt1a1);
            this.panel1.Controls.Add(this.txt5s4);
            this.panel1.Controls.Add(this.txt5s3);
            this.panel1.Controls.Add(this.txt5s2);
            this.panel1.Controls.Add(this.txt5s1);
            this.panel1.Controls.Add(this.txt4s4);
            this.panel1.Controls.Add(this.txt4s3);
            this.panel1.Controls.Add(this.txt4s2);
            this.panel1.Controls.Add(this.txt4s1);
            this.panel1.Controls.Add(this.txt3s4);
            this.panel1.Controls.Add(this.txt3s3);
            this.panel1.Controls.Add(this.txt3s2);
            this.panel1.Controls.Add(this.txt3s1);
            this.panel1.Controls.Add(this.txt2s4);
            this.panel1.Controls.Add(this.txt2s3);
            this.panel1.Controls.Add(this.txt2s2);
            this.panel1.Controls.Add(this.txt2s1);
            this.panel1.Controls.Add(this.txt5l4);
            this.panel1.Controls.Add(this.txt5l3);
            this.panel1.Controls.Add(this.txt5l2);
            this.panel1.Controls.Add(this.txt5l1);
            this.panel1.Controls.Add(this.txt4l4);
            this.panel1.Controls.Add(this.txt4l3);
            this.panel1.Controls.Add(this.txt4l2);
            this.panel1.Controls.Add(this.txt4l1);
            this.panel1.Controls.Add(this.txt3l4);
            this.panel1.Controls.Add(this.txt3l3);
            this.panel1.Controls.Add(this.txt3l2);
            this.panel1.Controls.Add(this.txt3l1);
            this.panel1.Controls.Add(this.txt2l4);
            this.panel1.Controls.Add(this.txt2l3);
            this.panel1.Controls.Add(this.txt2l2);
            this.panel1.Controls.Add(this.txt2l1);
            this.panel1.Controls.Add(this.txt5b3);
            this.panel1.Controls.Add(this.txt5b2);
            this.panel1.Controls.Add(this.txt5b1);
            this.panel1.Controls.Add(this.txt4b3);
            this.panel1.Controls.Add(this.txt4b2);
            this.panel1.Controls.Add(this.txt4b1);
            this.panel1.Controls.Add(this.txt3b3);
            this.panel1.Controls.Add(this.txt3b2);
            this.panel1.Controls.Add(this.txt3b1);
            this.panel1.Controls.Add(this.txt2b3);
            this.panel1.Controls.Add(this.txt2b2);
            this.panel1.Controls.Add(this.txt2b1);
            this.panel1.Controls.Add(this.txt1s4);
            this.panel1.Controls.Add(this.txt1s3);
            this.panel1.Controls.Add(this.txt1s2);
            this.panel1.Controls.Add(this.txt1s1);
            this.panel1.Controls.Add(this.txt1l4);
            this.panel1.Controls.Add(this.txt1l3);
            this.panel1.Controls.Add(this.txt1l2);
            this.panel1.Controls.Add(this.txt1l1);
            this.panel1.Controls.Add(this.txt1b3);
            this.panel1.Controls.Add(this.txt1b2);
            this.panel1.Controls.Add(this.txt1b1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(890, 528);
            this.panel1.TabIndex = 0;
            // 
            // txt5a3
            // 
            this.txt5a3.Location = new System.Drawing.Point(701, 367);
            this.txt5a3.Name = "txt5a3";
            this.txt5a3.Size = new System.Drawing.Size(100, 21);
            this.txt5a3.TabIndex = 69;
            // 
            // txt5a2
            // 
            this.txt5a2.Location = new System.Drawing.Point(701, 344);
            this.txt5a2.Name = "txt5a2";
            this.txt5a2.Size = new System.Drawing.Size(100, 21);
            this.txt5a2.TabIndex = 68;
            // 
            // txt5a1
            // 
            this.txt5a1.Location = new System.Drawing.Point(701, 321);
            this.txt5a1.Name = "txt5a1";
            this.txt5a1.Size = new System.Drawing.Size(100, 21);
            this.txt5a1.TabIndex = 67;
            // 
            // txt4a3
            // 
            this.txt4a3.Location = new System.Drawing.Point(574, 367);
            this.txt4a3.Name = "txt4a3";
            this.txt4a3.Size = new System.Drawing.Size(100, 21);
            this.txt4a3.TabIndex = 66;
            // 
            // txt4a2
            // 
            this.txt4a2.Location = new System.Drawing.Point(574, 344);
            this.txt4a2.Name = "txt4a2";
            this.txt4a2.Size = new System.Drawing.Size(100, 21);
            this.txt4a2.TabIndex = 65;
            // 
            // txt4a1
            // 
            this.txt4a1.Location = new System.Drawing.Point(574, 321);
            this.txt4a1.Name = "txt4a1";
            this.txt4a1.Size = new System.Drawing.Size(100, 21);
            this.txt4a1.TabIndex = 64;
            // 
            // txt3a3
            // 
            this.txt3a3.Location = new System.Drawing.Point(449, 367);
            this.txt3a3.Name = "txt3a3";
            this.txt3a3.Size = new System.Drawing.Size(100, 21);
            this.txt3a3.TabIndex = 63;
            // 
            // txt3a2
            // 
            this.txt3a2.Location = new System.Drawing.Point(449, 344);
            this.txt3a2.Name = "txt3a2";
            this.txt3a2.Size = new System.Drawing.Size(100, 21);
            this.txt3a2.TabIndex = 62;
            // 
            // txt3a1
            // 
            this.txt3a1.Location = new System.Drawing.Point(449, 321);
            this.txt3a1.Name = "txt3a1";
            this.txt3a1.Size = new System.Drawing.Size(100, 21);
            this.txt3a1.TabIndex = 61;
            // 
            // txt2a3
            // 
            this.txt2a3.Location = new System.Drawing.Point(324, 367);
            this.txt2a3.Name = "txt2a3";
            this.txt2a3.Size = new System.Drawing.Size(100, 21);
            this.txt2a3.TabIndex = 60;
            // 
            // txt2a2
            // 
            this.txt2a2.Location = new System.Drawing.Point(324, 344);
            this.txt2a2.Name = "txt2a2";
            this.txt2a2.Size = new System.Drawing.Size(100, 21);
            this.txt2a2.TabIndex = 59;
            // 
            // txt2a1
            // 
            this.txt2a1.Location = new System.Drawing.Point(324, 321);
            this.txt2a1.Name = "txt2a1";
            this.txt2a1.Size = new System.Drawing.Size(100, 21);
            this.txt2a1.TabIndex = 58;
            // 
            // txt1a3
            // 
            this.txt1a3.Location = new System.Drawing.Point(201, 367);
            this.txt1a3.Name = "txt1a3";
            this.txt1a3.Size = new System.Drawing.Size(100, 21);
            this.txt1a3.TabIndex = 57;
            // 
            // txt1a2
            // 
            this.txt1a2.Location = new System.Drawing.Point(201, 344);
            this.txt1a2.Name = "txt1a2";
            this.txt1a2.Size = new System.Drawing.Size(100, 21);
            this.txt1a2.TabIndex = 56;
            // 
            // txt1a1
            // 
            this.txt1a1.Location = new System.Drawing.Point(201, 321);
            this.txt1a1.Name = "txt1a1";
            this.txt1a1.Size = new System.Drawing.Size(100, 21);
            this.txt1a1.TabIndex = 55;
            // 
            // txt5s4
            // 
            this.txt5s4.Location = new System.Drawing.Point(701, 471);
            this.txt5s4.Name = "txt5s4";
            this.txt5s4.Size = new System.Drawing.Size(100, 21);
            this.txt5s4.TabIndex = 54;
            // 
            // txt5s3
            // 
            this.txt5s3.Location = new System.Drawing.Point(701, 449);
            this.txt5s3.Name = "txt5s3";
            this.txt5s3.Size = new System.Drawing.Size(100, 21);
            this.txt5s3.TabIndex = 53;
            // 
            // txt5s2
            // 
            this.txt5s2.Location = new System.Drawing.Point(701, 428);
            this.txt5s2.Name = "txt5s2";
            this.txt5s2.Size = new System.Drawing.Size(100, 21);
            this.txt5s2.TabIndex = 52;
            // 
            // txt5s1
            // 
            this.txt5s1.Location = new System.Drawing.Point(701, 406);
            this.txt5s1.Name = "txt5s1";
            this.txt5s1.Size = new System.Drawing.Size(100, 21);
            this.txt5s1.TabIndex = 51;
            // 
            // txt4s4
            // 
            this.txt4s4.Location = new System.Drawing.Point(574, 471);
            this.txt4s4.Name = "txt4s4";
            this.txt4s4.Size = new System.Drawing.Size(100, 21);
            this.txt4s4.TabIndex = 43;
            // 
            // txt4s3
            // 
            this.txt4s3.Location = new System.Drawing.Point(574, 449);
            this.txt4s3.Name = "txt4s3";
            this.txt4s3.Size = new System.Drawing.Size(100, 21);
            this.txt4s3.TabIndex = 42;
            // 
            // txt4s2
            // 
            this.txt4s2.Location = new System.Drawing.Point(574, 428);
            this.txt4s2.Name = "txt4s2";
            this.txt4s2.Size = new System.Drawing.Size(100, 21);
            this.txt4s2.TabIndex = 41;
            // 
            // txt4s1
            // 
            this.txt4s1.Location = new System.Drawing.Point(574, 406);
            this.txt4s1.Name = "txt4s1";
            this.txt4s1.Size = new System.Drawing.Size(100, 21);
            this.txt4s1.TabIndex = 40;
            // 
            // txt3s4
            // 
            this.txt3s4.Location = new System.Drawing.Point(449, 471);
            this.txt3s4.Name = "txt3s4";
            this.txt3s4.Size = new System.Drawing.Size(100, 21);
            this.txt3s4.TabIndex = 32;
            // 
            // txt3s3
            // 
            this.txt3s3.Location = new System.Drawing.Point(449, 449);
            this.txt3s3.Name = "txt3s3";
            this.txt3s3.Size = new System.Drawing.Size(100, 21);
            this.txt3s3.TabIndex = 31;
            // 
            // txt3s2
            // 
            this.txt3s2.Location = new System.Drawing.Point(449, 428);
            this.txt3s2.Name = "txt3s2";
            this.txt3s2.Size = new System.Drawing.Size(100, 21);
            this.txt3s2.TabIndex = 30;
            // 
            // txt3s1
            // 
            this.txt3s1.Location = new System.Drawing.Point(449, 406);
            this.txt3s1.Name = "txt3s1";
            this.txt3s1.Size = new System.Drawing.Size(100, 21);
            this.txt3s1.TabIndex = 29;
            // 
            // txt2s4
            // 
            this.txt2s4.Location = new System.Drawing.Point(324, 471);
            this.txt2s4.Name = "txt2s4";
            this.txt2s4.Size = new System.Drawing.Size(100, 21);
            this.txt2s4.TabIndex = 21;
            // 
            // txt2s3
            // 
            this.txt2s3.Location = new System.Drawing.Point(324, 449);
            this.txt2s3.Name = "txt2s3";
            this.txt2s3.Size = new System.Drawing.Size(100, 21);
            this.txt2s3.TabIndex = 20;
            // 
            // txt2s2
            // 
            this.txt2s2.Location = new System.Drawing.Point(324, 428);
            this.txt2s2.Name = "txt2s2";
            this.txt2s2.Size = new System.Drawing.Size(100, 21);
            this.txt2s2.TabIndex = 19;
            // 
            // txt2s1
            // 
            this.txt2s1.Location = new System.Drawing.Point(324, 406);
            this.txt2s1.Name = "txt2s1";
            this.txt2s1.Size = new System.Drawing.Size(100, 21);
            this.txt2s1.TabIndex = 18;
            // 
            // txt5l4
            // 
            this.txt5l4.Location = new System.Drawing.Point(701, 294);
            this.txt5l4.Name = "txt5l4";
            this.txt5l4.Size = new System.Drawing.Size(100, 21);
            this.txt5l4.TabIndex = 50;
            // 
            // txt5l3
            // 
            this.txt5l3.Location = new System.Drawing.Point(701, 272);
            this.txt5l3.Name = "txt5l3";
            this.txt5l3.Size = new System.Drawing.Size(100, 21);
            this.txt5l3.TabIndex = 49;
            // 
            // txt5l2
            // 
            this.txt5l2.Location = new System.Drawing.Point(701, 251);
            this.txt5l2.Name = "txt5l2";
            this.txt5l2.Size = new System.Drawing.Size(100, 21);
            this.txt5l2.TabIndex = 48;
            // 
            // txt5l1
            // 
            this.txt5l1.Location = new System.Drawing.Point(701, 229);
            this.txt5l1.Name = "txt5l1";
            this.txt5l1.Size = new System.Drawing.Size(100, 21);
            this.txt5l1.TabIndex = 47;
            // 
            // txt4l4
            // 
            this.txt4l4.Location = new System.Drawing.Point(574, 294);
            this.txt4l4.Name = "txt4l4";
            this.txt4l4.Size = new System.Drawing.Size(100, 21);
            this.txt4l4.TabIndex = 39;
            // 
            // txt4l3
            // 
            this.txt4l3.Location = new System.Drawing.Point(574, 272);
            this.txt4l3.Name = "txt4l3";
            this.txt4l3.Size = new System.Drawing.Size(100, 21);
            this.txt4l3.TabIndex = 38;
            // 
            // txt4l2
            // 
            this.txt4l2.Location = new System.Drawing.Point(574, 251);
            this.txt4l2.Name = "txt4l2";
            this.txt4l2.Size = new System.Drawing.Size(100, 21);
            this.txt4l2.TabIndex = 37;
            // 
            // txt4l1
            // 
            this.txt4l1.Location = new System.Drawing.Point(574, 229);
            this.txt4l1.Name = "txt4l1";
            this.txt4l1.Size = new System.Drawing.Size(100, 21);
            this.txt4l1.TabIndex = 36;
            // 
            // txt3l4
            // 
            this.txt3l4.Location = new System.Drawing.Point(449, 294);
            this.txt3l4.Name = "txt3l4";
            this.txt3l4.Size = new System.Drawing.Size(100, 21);
            this.txt3l4.TabIndex = 28;
            // 
            // txt3l3
            // 
            this.txt3l3.Location = new System.Drawing.Point(449, 272);
            this.txt3l3.Name = "txt3l3";
            this.txt3l3.Size = new System.Drawing.Size(100, 21);
            this.txt3l3.TabIndex = 27;
            // 
            // txt3l2
            // 
            this.txt3l2.Location = new System.Drawing.Point(449, 251);
            this.txt3l2.Name = "txt3l2";
            this.txt3l2.Size = new System.Drawing.Size(100, 21);
            this.txt3l2.TabIndex = 26;
            // 
            // txt3l1
            // 
            this.txt3l1.Location = new System.Drawing.Point(449, 229);
            this.txt3l1.Name = "txt3l1";
            this.txt3l1.Size = new System.Drawing.Size(100, 21);
            this.txt3l1.TabIndex = 25;
            // 
            // txt2l4
            // 
            this.txt2l4.Location = new System.Drawing.Point(324, 294);
            this.txt2l4.Name = "txt2l4";
            this.txt2l4.Size = new System.Drawing.Size(100, 21);
            this.txt2l4.TabIndex = 17;
            // 
            // txt2l3
            // 
            this.txt2l3.Location = new System.Drawing.Point(324, 272);
            this.txt2l3.Name = "txt2l3";
            this.txt2l3.Size = new System.Drawing.Size(100, 21);
            this.txt2l3.TabIndex = 16;
            // 
            // txt2l2
            // 
            this.txt2l2.Location = new System.Drawing.Point(324, 251);
            this.txt2l2.Name = "txt2l2";
            this.txt2l2.Size = new System.Drawing.Size(100, 21);
            this.txt2l2.TabIndex = 15;
            // 
            // txt2l1
            // 
            this.txt2l1.Location = new System.Drawing.Point(324, 229);
            this.txt2l1.Name = "txt2l1";
            this.txt2l1.Size = new System.Drawing.Size(100, 21);
            this.txt2l1.TabIndex = 14;
            // 
            // txt5b3
            // 
            this.txt5b3.Location = new System.Drawing.Point(701, 189);
            this.txt5b3.Name = "txt5b3";
            this.txt5b3.Size = new System.Drawing.Size(100, 21);
            this.txt5b3.TabIndex = 46;
            // 
            // txt5b2
            // 
            this.txt5b2.Location = new System.Drawing.Point(701, 166);
            this.txt5b2.Name = "txt5b2";
            this.txt5b2.Size = new System.Drawing.Size(100, 21);
            this.txt5b2.TabIndex = 45;
            // 
            // txt5b1
            // 
            this.txt5b1.Location = new System.Drawing.Point(701, 143);
            this.txt5b1.Name = "txt5b1";
            this.txt5b1.Size = new System.Drawing.Size(100, 21);
            this.txt5b1.TabIndex = 44;
            // 
            // txt4b3
            // 
            this.txt4b3.Location = new System.Drawing.Point(574, 189);
            this.txt4b3.Name = "txt4b3";
            this.txt4b3.Size = new System.Drawing.Size(100, 21);
            this.txt4b3.TabIndex = 35;
            // 
            // txt4b2
            // 
            this.txt4b2.Location = new System.Drawing.Point(574, 166);
            this.txt4b2.Name = "txt4b2";
            this.txt4b2.Size = new System.Drawing.Size(100, 21);
            this.txt4b2.TabIndex = 34;
            // 
            // txt4b1
            // 
            this.txt4b1.Location = new System.Drawing.Point(574, 143);
            this.txt4b1.Name = "txt4b1";
            this.txt4b1.Size = new System.Drawing.Size(100, 21);
            this.txt4b1.TabIndex = 33;
            // 
            // txt3b3
            // 
            this.txt3b3.Location = new System.Drawing.Point(449, 189);
            this.txt3b3.Name = "txt3b3";
            this.txt3b3.Size = new System.Drawing.Size(100, 21);
            this.txt3b3.TabIndex = 24;
            // 
            // txt3b2
            // 
            this.txt3b2.Location = new System.Drawing.Point(449, 166);
            this.txt3b2.Name = "txt3b2";
            this.txt3b2.Size = new System.Drawing.Size(100, 21);
            this.txt3b2.TabIndex = 23;
            // 
            // txt3b1
            // 
            this.txt3b1.Location = new System.Drawing.Point(449, 143);
            this.txt3b1.Name = "txt3b1";
            this.txt3b1.Size = new System.Drawing.Size(100, 21);
            this.txt3b1.TabIndex = 22;
            // 
            // txt2b3
            // 
            this.txt2b3.Location = new System.Drawing.Point(324, 189);
            this.txt2b3.Name = "txt2b3";
            this.txt2b3.Size = new System.Drawing.Size(100, 21);
            this.txt2b3.TabIndex = 13;
            // 
            // txt2b2
            // 
            this.txt2b2.Location = new System.Drawing.Point(324, 166);
            this.txt2b2.Name = "txt2b2";
            this.txt2b2.Size = new System.Drawing.Size(100, 21);
            this.txt2b2.TabIndex = 12;
            // 
            // txt2b1
            // 
            this.txt2b1.Location = new System.Drawing.Point(324, 143);
            this.txt2b1.Name = "txt2b1";
            this.txt2b1.Size = new System.Drawing.Size(100, 21);
            this.txt2b1.TabIndex = 11;
            // 
            // txt1s4
            // 
            this.txt1s4.Location = new System.Drawing.Point(201, 471);
            this.txt1s4.Name = "txt1s4";
            this.txt1s4.Size = new System.Drawing.Size(100, 21);
            this.txt1s4.TabIndex = 10;
            // 
            // txt1s3
            // 
            this.txt1s3.Location = new System.Drawing.Point(201, 449);
            this.txt1s3.Name = "txt1s3";
            this.txt1s3.Size = new System.Drawing.Size(100, 21);
            this.txt1s3.TabIndex = 9;
            // 
            // txt1s2
            // 
            this.txt1s2.Location = new System.Drawing.Point(201, 428);
            this.txt1s2.Name = "txt1s2";
            this.txt1s2.Size = new System.Drawing.Size(100, 21);
            this.txt1s2.TabIndex = 8;
            // 
            // txt1s1
            // 
            this.txt1s1.Location = new System.Drawing.Point(201, 406);
            this.txt1s1.Name = "txt1s1";
            this.txt1s1.Size = new System.Drawing.Size(100, 21);
            this.txt1s1.TabIndex = 7;
            // 
            // txt1l4
            // 
            this.txt1l4.Location = new System.Drawing.Point(201, 294);
            this.txt1l4.Name = "txt1l4";
            this.txt1l4.Size = new System.Drawing.Size(100, 21);
            this.txt1l4.TabIndex = 6;
            // 
            // txt1l3
            // 
            this.txt1l3.Location = new System.Drawing.Point(201, 272);
            this.txt1l3.Name = "txt1l3";
            this.txt1l3.Size = new System.Drawing.Size(100, 21);
            this.txt1l3.TabIndex = 5;
            // 
            // txt1l2
            // 
            this.txt1l2.Location = new System.Drawing.Point(201, 251);
            this.txt1l2.Name = "txt1l2";
            this.txt1l2.Size = new System.Drawing.Size(100, 21);
            this.txt1l2.TabIndex = 4;
            // 
            // txt1l1
            // 
            this.txt1l1.Location = new System.Drawing.Point(201, 229);
            this.txt1l1.Name = "txt1l1";
            this.txt1l1.Size = new System.Drawing.Size(100, 21);
            this.txt1l1.TabIndex = 3;
            // 
            // txt1b3
            // 
            this.txt1b3.Location = new System.Drawing.Point(201, 189);
            this.txt1b3.Name = "txt1b3";
            this.txt1b3.Size = new System.Drawing.Size(100, 21);
            this.txt1b3.TabIndex = 2;
            // 
            // txt1b2
            // 
            this.txt1b2.Location = new System.Drawing.Point(201, 166);
            this.txt1b2.Name = "txt1b2";
            this.txt1b2.Size = new System.Drawing.Size(100, 21);
            this.txt1b2.TabIndex = 1;
            // 
            // txt1b1
            // 
            this.txt1b1.Location = new System.Drawing.Point(201, 143);
            this.txt1b1.Name = "txt1b1";
            this.txt1b1.Size = new System.Drawing.Size(100, 21);
            this.txt1b1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(401, 534);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 57;
            this.button1.Text = "清空";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // frmMenuConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(890, 564);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.panel1);
            this.Name = "frmMenuConfig";
            this.Text = "食谱菜单";
            this.Load += new System.EventHandler(this.frmMenu_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txt4s4;
        private System.Windows.Forms.TextBox txt4s3;
        private System.Windows.Forms.TextBox txt4s2;
        private System.Windows.Forms.TextBox txt4s1;
        private System.Windows.Forms.TextBox txt3s4;
        private System.Windows.Forms.TextBox txt3s3;
        private System.Windows.Forms.TextBox txt3s2;
        private System.Windows.Forms.TextBox txt3s1;
        private System.Windows.Forms.TextBox txt2s4;
        private System.Windows.Forms.TextBox txt2s3;
        private System.Windows.Forms.TextBox txt2s2;
        private System.Windows.Forms.TextBox txt2s1;
        private System.Windows.Forms.TextBox txt5l4;
        private System.Windows.Forms.TextBox txt5l3;
        private System.Windows.Forms.TextBox txt5l2;
        private System.Windows.Forms.TextBox txt5l1;
        private System.Windows.Forms.TextBox txt4l4;
        private System.Windows.Forms.TextBox txt4l3;
        private System.Windows.Forms.TextBox txt4l2;
        private System.Windows.Forms.TextBox txt4l1;
        private System.Windows.Forms.TextBox txt3l4;
        private System.Windows.Forms.TextBox txt3l3;
        private System.Windows.Forms.TextBox txt3l2;
        private System.Windows.Forms.TextBox txt3l1;
        private System.Windows.Forms.TextBox txt2l4;
        private System.Windows.Forms.TextBox txt2l3;
        private System.Windows.Forms.TextBox txt2l2;
        private System.Windows.Forms.TextBox txt2l1;
        private System.Windows.Forms.TextBox txt5b3;
        private System.Windows.Forms.TextBox txt5b2;
        private System.Windows.Forms.TextBox txt5b1;
        private System.Windows.Forms.TextBox txt4b3;
        private System.Windows.Forms.TextBox txt4b2;
        private System.Windows.Forms.TextBox txt4b1;
        private System.Windows.Forms.TextBox txt3b3;
        private System.Windows.Forms.TextBox txt3b2;
        private System.Windows.Forms.TextBox txt3b1;
        private System.Windows.Forms.TextBox txt2b3;
        private System.Windows.Forms.TextBox txt2b2;
        private System.Windows.Forms.TextBox txt2b1;
        private System.Windows.Forms.TextBox txt1s4;
        private System.Windows.Forms.TextBox txt1s3;
        private System.Windows.Forms.TextBox txt1s2;
        private System.Windows.Forms.TextBox txt1s1;
        private System.Windows.Forms.TextBox txt1l4;
        private System.Windows.Forms.TextBox txt1l3;
        private System.Windows.Forms.TextBox txt1l2;
        private System.Windows.Forms.TextBox txt1l1;
        private System.Windows.Forms.TextBox txt1b3;
        private System.Windows.Forms.TextBox txt1b2;
        private System.Windows.Forms.TextBox txt1b1;
        private System.Windows.Forms.TextBox txt5s4;
        private System.Windows.Forms.TextBox txt5s3;
        private System.Windows.Forms.TextBox txt5s2;
        private System.Windows.Forms.TextBox txt5s1;
        private System.Windows.Forms.TextBox txt1a3;
        private System.Windows.Forms.TextBox txt1a2;
        private System.Windows.Forms.TextBox txt1a1;
        private System.Windows.Forms.TextBox txt5a3;
        private System.Windows.Forms.TextBox txt5a2;
        private System.Windows.Forms.TextBox txt5a1;
        private System.Windows.Forms.TextBox txt4a3;
        private System.Windows.Forms.TextBox txt4a2;
        private System.Windows.Forms.TextBox txt4a1;
        private System.Windows.Forms.TextBox txt3a3;
        private System.Windows.Forms.TextBox txt3a2;
        private System.Windows.Forms.TextBox txt3a1;
        private System.Windows.Forms.TextBox txt2a3;
        private System.Windows.Forms.TextBox txt2a2;
        private System.Windows.Forms.TextBox txt2a1;
        private System.Windows.Forms.Button button1;
    }
}
