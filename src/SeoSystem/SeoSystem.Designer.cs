namespace SeoSystem
{
    partial class SeoSystem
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSite = new System.Windows.Forms.TextBox();
            this.txtPartner = new System.Windows.Forms.TextBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "网址：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(250, 15);
            this.label2.Name = "label2";
            this.label2.Text = "对方网址：";
            // 
            // txtSite
            // 
            this.txtSite.Location = new System.Drawing.Point(60, 12);
            this.txtSite.Name = "txtSite";
            this.txtSite.Size = new System.Drawing.Size(170, 21);
            this.txtSite.TabIndex = 0;
            // 
            // txtPartner
            // 
            this.txtPartner.Location = new System.Drawing.Point(320, 12);
            this.txtPartner.Name = "txtPartner";
            this.txtPartner.Size = new System.Drawing.Size(170, 21);
            this.txtPartner.TabIndex = 1;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(510, 10);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 2;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            new System.Windows.Forms.ColumnHeader { Text = "网址", Width = 110 },
            new System.Windows.Forms.ColumnHeader { Text = "百度权重", Width = 60 },
            new System.Windows.Forms.ColumnHeader { Text = "关键词", Width = 130 },
            new System.Windows.Forms.ColumnHeader { Text = "收录", Width = 45 },
            new System.Windows.Forms.ColumnHeader { Text = "快照", Width = 75 },
            new System.Windows.Forms.ColumnHeader { Text = "首页位置", Width = 60 },
            new System.Windows.Forms.ColumnHeader { Text = "友链数", Width = 50 },
            new System.Windows.Forms.ColumnHeader { Text = "二级域名", Width = 60 },
            new System.Windows.Forms.ColumnHeader { Text = "排名", Width = 160 },
            new System.Windows.Forms.ColumnHeader { Text = "链接关键词", Width = 80 }});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(12, 45);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(860, 300);
            this.listView1.TabIndex = 3;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // SeoSystem
            // 
            this.AcceptButton = this.btnQuery;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 357);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.txtPartner);
            this.Controls.Add(this.txtSite);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "SeoSystem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "酷链宝友情链接工具";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SeoSystem_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSite;
        private System.Windows.Forms.TextBox txtPartner;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.ListView listView1;
    }
}
