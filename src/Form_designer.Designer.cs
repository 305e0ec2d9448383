namespace Dashboard_dll
{
    partial class Form_designer
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gb_conf = new System.Windows.Forms.GroupBox();
            this.lbl_server = new System.Windows.Forms.Label();
            this.txt_server = new System.Windows.Forms.TextBox();
            this.lbl_porta = new System.Windows.Forms.Label();
            this.txt_porta = new System.Windows.Forms.TextBox();
            this.lbl_db = new System.Windows.Forms.Label();
            this.txt_db = new System.Windows.Forms.TextBox();
            this.lbl_iddip = new System.Windows.Forms.Label();
            this.txt_iddip = new System.Windows.Forms.TextBox();
            this.lbl_idcentro = new System.Windows.Forms.Label();
            this.txt_idcentro = new System.Windows.Forms.TextBox();
            this.lbl_dal = new System.Windows.Forms.Label();
            this.TXT_DAL = new System.Windows.Forms.TextBox();
            this.lbl_al = new System.Windows.Forms.Label();
            this.txt_al = new System.Windows.Forms.TextBox();
            this.lbl_iddashboard = new System.Windows.Forms.Label();
            this.txt_iddashboard = new System.Windows.Forms.TextBox();
            this.bt_scarica_xml_dll = new System.Windows.Forms.Button();
            this.bt_reset = new System.Windows.Forms.Button();
            this.bt_nascondi_pannello = new System.Windows.Forms.Button();
            this.lbl_path = new System.Windows.Forms.Label();
            this.TXT_PATH = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.lbl_nomequery = new System.Windows.Forms.Label();
            this.lbl_query = new System.Windows.Forms.Label();
            this.lbl_datasource = new System.Windows.Forms.Label();
            this.txt_nomequery1 = new System.Windows.Forms.TextBox();
            this.txt_query1 = new System.Windows.Forms.TextBox();
            this.txt_nome_datasource1 = new System.Windows.Forms.TextBox();
            this.txt_nomequery2 = new System.Windows.Forms.TextBox();
            this.txt_query2 = new System.Windows.Forms.TextBox();
            this.txt_nome_datasource2 = new System.Windows.Forms.TextBox();
            this.txt_nomequery3 = new System.Windows.Forms.TextBox();
            this.txt_query3 = new System.Windows.Forms.TextBox();
            this.txt_nome_datasource3 = new System.Windows.Forms.TextBox();
            this.txt_nomequery4 = new System.Windows.Forms.TextBox();
            this.txt_query4 = new System.Windows.Forms.TextBox();
            this.txt_nome_datasource4 = new System.Windows.Forms.TextBox();
            this.txt_nomequery5 = new System.Windows.Forms.TextBox();
            this.txt_query5 = new System.Windows.Forms.TextBox();
            this.txt_nome_datasource5 = new System.Windows.Forms.TextBox();
            this.bt_visualizza_pannello = new System.Windows.Forms.Button();
            this.dashboardDesigner1 = new DevExpress.DashboardWin.DashboardDesigner();
            this.gb_conf.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_conf
            // 
            this.gb_conf.Controls.Add(this.lbl_server);
            this.gb_conf.Controls.Add(this.txt_server);
            this.gb_conf.Controls.Add(this.lbl_porta);
            this.gb_conf.Controls.Add(this.txt_porta);
            this.gb_conf.Controls.Add(this.lbl_db);
            this.gb_conf.Controls.Add(this.txt_db);
            this.gb_conf.Controls.Add(this.lbl_iddip);
            this.gb_conf.Controls.Add(this.txt_iddip);
            this.gb_conf.Controls.Add(this.lbl_idcentro);
            this.gb_conf.Controls.Add(this.txt_idcentro);
            this.gb_conf.Controls.Add(this.lbl_dal);
            this.gb_conf.Controls.Add(this.TXT_DAL);
            this.gb_conf.Controls.Add(this.lbl_al);
            this.gb_conf.Controls.Add(this.txt_al);
            this.gb_conf.Controls.Add(this.lbl_iddashboard);
            this.gb_conf.Controls.Add(this.txt_iddashboard);
            this.gb_conf.Controls.Add(this.bt_scarica_xml_dll);
            this.gb_conf.Controls.Add(this.bt_reset);
            this.gb_conf.Controls.Add(this.bt_nascondi_pannello);
            this.gb_conf.Controls.Add(this.lbl_path);
            this.gb_conf.Controls.Add(this.TXT_PATH);
            this.gb_conf.Controls.Add(this.button1);
            this.gb_conf.Controls.Add(this.lbl_nomequery);
            this.gb_conf.Controls.Add(this.lbl_query);
            this.gb_conf.Controls.Add(this.lbl_datasource);
            this.gb_conf.Controls.Add(this.txt_nomequery1);
            this.gb_conf.Controls.Add(this.txt_query1);
            this.gb_conf.Controls.Add(this.txt_nome_datasource1);
            this.gb_conf.Controls.Add(this.txt_nomequery2);
            this.gb_conf.Controls.Add(this.txt_query2);
            this.gb_conf.Controls.Add(this.txt_nome_datasource2);
            this.gb_conf.Controls.Add(this.txt_nomequery3);
            this.gb_conf.Controls.Add(this.txt_query3);
            this.gb_conf.Controls.Add(this.txt_nome_datasource3);
            this.gb_conf.Controls.Add(this.txt_nomequery4);
            this.gb_conf.Controls.Add(this.txt_query4);
            this.gb_conf.Controls.Add(this.txt_nome_datasource4);
            this.gb_conf.Controls.Add(this.txt_nomequery5);
            this.gb_conf.Controls.Add(this.txt_query5);
            this.gb_conf.Controls.Add(this.txt_nome_datasource5);
            this.gb_conf.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_conf.Location = new System.Drawing.Point(0, 23);
            this.gb_conf.Name = "gb_conf";
            this.gb_conf.Size = new System.Drawing.Size(1084, 250);
            this.gb_conf.TabIndex = 1;
            this.gb_conf.TabStop = false;
            this.gb_conf.Text = "CONFIGURAZIONE";
            // 
            // lbl_server
            // 
            this.lbl_server.AutoSize = true;
            this.lbl_server.Location = new System.Drawing.Point(6, 25);
            this.lbl_server.Name = "lbl_server";
            this.lbl_server.TabIndex = 0;
            this.lbl_server.Text = "SERVER";
            // 
            // txt_server
            // 
            this.txt_server.Location = new System.Drawing.Point(76, 22);
            this.txt_server.Name = "txt_server";
            this.txt_server.Size = new System.Drawing.Size(120, 20);
            this.txt_server.TabIndex = 1;
            // 
            // lbl_porta
            // 
            this.lbl_porta.AutoSize = true;
            this.lbl_porta.Location = new System.Drawing.Point(206, 25);
            this.lbl_porta.Name = "lbl_porta";
            this.lbl_porta.TabIndex = 2;
            this.lbl_porta.Text = "PORTA";
            // 
            // txt_porta
            // 
            this.txt_porta.Location = new System.Drawing.Point(256, 22);
            this.txt_porta.Name = "txt_porta";
            this.txt_porta.Size = new System.Drawing.Size(50, 20);
            this.txt_porta.TabIndex = 3;
            // 
            // lbl_db
            // 
            this.lbl_db.AutoSize = true;
            this.lbl_db.Location = new System.Drawing.Point(316, 25);
            this.lbl_db.Name = "lbl_db";
            this.lbl_db.TabIndex = 4;
            this.lbl_db.Text = "DATABASE";
            // 
            // txt_db
            // 
            this.txt_db.Location = new System.Drawing.Point(386, 22);
            this.txt_db.Name = "txt_db";
            this.txt_db.Size = new System.Drawing.Size(120, 20);
            this.txt_db.TabIndex = 5;
            // 
            // lbl_iddip
            // 
            this.lbl_iddip.AutoSize = true;
            this.lbl_iddip.Location = new System.Drawing.Point(516, 25);
            this.lbl_iddip.Name = "lbl_iddip";
            this.lbl_iddip.TabIndex = 6;
            this.lbl_iddip.Text = "ID DIP";
            // 
            // txt_iddip
            // 
            this.txt_iddip.Location = new System.Drawing.Point(566, 22);
            this.txt_iddip.Name = "txt_iddip";
            this.txt_iddip.Size = new System.Drawing.Size(55, 20);
            this.txt_iddip.TabIndex = 7;
            // 
            // lbl_idcentro
            // 
            this.lbl_idcentro.AutoSize = true;
            this.lbl_idcentro.Location = new System.Drawing.Point(631, 25);
            this.lbl_idcentro.Name = "lbl_idcentro";
            this.lbl_idcentro.TabIndex = 8;
            this.lbl_idcentro.Text = "ID CENTRO";
            // 
            // txt_idcentro
            // 
            this.txt_idcentro.Location = new System.Drawing.Point(706, 22);
            this.txt_idcentro.Name = "txt_idcentro";
            this.txt_idcentro.Size = new System.Drawing.Size(55, 20);
            this.txt_idcentro.TabIndex = 9;
            // 
            // lbl_dal
            // 
            this.lbl_dal.AutoSize = true;
            this.lbl_dal.Location = new System.Drawing.Point(771, 25);
            this.lbl_dal.Name = "lbl_dal";
            this.lbl_dal.TabIndex = 10;
            this.lbl_dal.Text = "DAL";
            // 
            // TXT_DAL
            // 
            this.TXT_DAL.Location = new System.Drawing.Point(806, 22);
            this.TXT_DAL.Name = "TXT_DAL";
            this.TXT_DAL.Size = new System.Drawing.Size(75, 20);
            this.TXT_DAL.TabIndex = 11;
            // 
            // lbl_al
            // 
            this.lbl_al.AutoSize = true;
            this.lbl_al.Location = new System.Drawing.Point(891, 25);
            this.lbl_al.Name = "lbl_al";
            this.lbl_al.TabIndex = 12;
            this.lbl_al.Text = "AL";
            // 
            // txt_al
            // 
            this.txt_al.Location = new System.Drawing.Point(921, 22);
            this.txt_al.Name = "txt_al";
            this.txt_al.Size = new System.Drawing.Size(75, 20);
            this.txt_al.TabIndex = 13;
            // 
            // lbl_iddashboard
            // 
            this.lbl_iddashboard.AutoSize = true;
            this.lbl_iddashboard.Location = new System.Drawing.Point(6, 56);
            this.lbl_iddashboard.Name = "lbl_iddashboard";
            this.lbl_iddashboard.TabIndex = 14;
            this.lbl_iddashboard.Text = "ID DASHBOARD";
            // 
            // txt_iddashboard
            // 
            this.txt_iddashboard.Location = new System.Drawing.Point(106, 53);
            this.txt_iddashboard.Name = "txt_iddashboard";
            this.txt_iddashboard.Size = new System.Drawing.Size(60, 20);
            this.txt_iddashboard.TabIndex = 15;
            // 
            // bt_scarica_xml_dll
            // 
            this.bt_scarica_xml_dll.Location = new System.Drawing.Point(176, 51);
            this.bt_scarica_xml_dll.Name = "bt_scarica_xml_dll";
            this.bt_scarica_xml_dll.Size = new System.Drawing.Size(140, 24);
            this.bt_scarica_xml_dll.TabIndex = 16;
            this.bt_scarica_xml_dll.Text = "SCARICA DASHBOARD";
            this.bt_scarica_xml_dll.UseVisualStyleBackColor = true;
            this.bt_scarica_xml_dll.Click += new System.EventHandler(this.bt_scarica_xml_dll_Click);
            // 
            // bt_reset
            // 
            this.bt_reset.Location = new System.Drawing.Point(326, 51);
            this.bt_reset.Name = "bt_reset";
            this.bt_reset.Size = new System.Drawing.Size(80, 24);
            this.bt_reset.TabIndex = 17;
            this.bt_reset.Text = "RESET";
            this.bt_reset.UseVisualStyleBackColor = true;
            this.bt_reset.Click += new System.EventHandler(this.bt_reset_Click);
            // 
            // bt_nascondi_pannello
            // 
            this.bt_nascondi_pannello.Location = new System.Drawing.Point(416, 51);
            this.bt_nascondi_pannello.Name = "bt_nascondi_pannello";
            this.bt_nascondi_pannello.Size = new System.Drawing.Size(140, 24);
            this.bt_nascondi_pannello.TabIndex = 18;
            this.bt_nascondi_pannello.Text = "NASCONDI PANNELLO";
            this.bt_nascondi_pannello.UseVisualStyleBackColor = true;
            this.bt_nascondi_pannello.Click += new System.EventHandler(this.bt_nascondi_pannello_Click);
            // 
            // lbl_path
            // 
            this.lbl_path.AutoSize = true;
            this.lbl_path.Location = new System.Drawing.Point(566, 56);
            this.lbl_path.Name = "lbl_path";
            this.lbl_path.TabIndex = 19;
            this.lbl_path.Text = "FILE SALVATO";
            // 
            // TXT_PATH
            // 
            this.TXT_PATH.Location = new System.Drawing.Point(656, 53);
            this.TXT_PATH.Name = "TXT_PATH";
            this.TXT_PATH.ReadOnly = true;
            this.TXT_PATH.Size = new System.Drawing.Size(250, 20);
            this.TXT_PATH.TabIndex = 20;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(916, 51);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(160, 24);
            this.button1.TabIndex = 21;
            this.button1.Text = "SOSTITUISCI DASHBOARD";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lbl_nomequery
            // 
            this.lbl_nomequery.AutoSize = true;
            this.lbl_nomequery.Location = new System.Drawing.Point(6, 88);
            this.lbl_nomequery.Name = "lbl_nomequery";
            this.lbl_nomequery.TabIndex = 22;
            this.lbl_nomequery.Text = "NOME QUERY";
            // 
            // lbl_query
            // 
            this.lbl_query.AutoSize = true;
            this.lbl_query.Location = new System.Drawing.Point(176, 88);
            this.lbl_query.Name = "lbl_query";
            this.lbl_query.TabIndex = 23;
            this.lbl_query.Text = "QUERY";
            // 
            // lbl_datasource
            // 
            this.lbl_datasource.AutoSize = true;
            this.lbl_datasource.Location = new System.Drawing.Point(916, 88);
            this.lbl_datasource.Name = "lbl_datasource";
            this.lbl_datasource.TabIndex = 24;
            this.lbl_datasource.Text = "DATASOURCE";
            // 
            // txt_nomequery1
            // 
            this.txt_nomequery1.Location = new System.Drawing.Point(6, 106);
            this.txt_nomequery1.Name = "txt_nomequery1";
            this.txt_nomequery1.Size = new System.Drawing.Size(160, 20);
            this.txt_nomequery1.TabIndex = 25;
            // 
            // txt_query1
            // 
            this.txt_query1.Location = new System.Drawing.Point(176, 106);
            this.txt_query1.Name = "txt_query1";
            this.txt_query1.Size = new System.Drawing.Size(730, 20);
            this.txt_query1.TabIndex = 26;
            // 
            // txt_nome_datasource1
            // 
            this.txt_nome_datasource1.Location = new System.Drawing.Point(916, 106);
            this.txt_nome_datasource1.Name = "txt_nome_datasource1";
            this.txt_nome_datasource1.Size = new System.Drawing.Size(160, 20);
            this.txt_nome_datasource1.TabIndex = 27;
            // 
            // txt_nomequery2
            // 
            this.txt_nomequery2.Location = new System.Drawing.Point(6, 134);
            this.txt_nomequery2.Name = "txt_nomequery2";
            this.txt_nomequery2.Size = new System.Drawing.Size(160, 20);
            this.txt_nomequery2.TabIndex = 28;
            // 
            // txt_query2
            // 
            this.txt_query2.Location = new System.Drawing.Point(176, 134);
            this.txt_query2.Name = "txt_query2";
            this.txt_query2.Size = new System.Drawing.Size(730, 20);
            this.txt_query2.TabIndex = 29;
            // 
            // txt_nome_datasource2
            // 
            this.txt_nome_datasource2.Location = new System.Drawing.Point(916, 134);
            this.txt_nome_datasource2.Name = "txt_nome_datasource2";
            this.txt_nome_datasource2.Size = new System.Drawing.Size(160, 20);
            this.txt_nome_datasource2.TabIndex = 30;
            // 
            // txt_nomequery3
            // 
            this.txt_nomequery3.Location = new System.Drawing.Point(6, 162);
            this.txt_nomequery3.Name = "txt_nomequery3";
            this.txt_nomequery3.Size = new System.Drawing.Size(160, 20);
            this.txt_nomequery3.TabIndex = 31;
            // 
            // txt_query3
            // 
            this.txt_query3.Location = new System.Drawing.Point(176, 162);
            this.txt_query3.Name = "txt_query3";
            this.txt_query3.Size = new System.Drawing.Size(730, 20);
            this.txt_query3.TabIndex = 32;
            // 
            // txt_nome_datasource3
            // 
            this.txt_nome_datasource3.Location = new System.Drawing.Point(916, 162);
            this.txt_nome_datasource3.Name = "txt_nome_datasource3";
            this.txt_nome_datasource3.Size = new System.Drawing.Size(160, 20);
            this.txt_nome_datasource3.TabIndex = 33;
            // 
            // txt_nomequery4
            // 
            this.txt_nomequery4.Location = new System.Drawing.Point(6, 190);
            this.txt_nomequery4.Name = "txt_nomequery4";
            this.txt_nomequery4.Size = new System.Drawing.Size(160, 20);
            this.txt_nomequery4.TabIndex = 34;
            // 
            // txt_query4
            // 
            this.txt_query4.Location = new System.Drawing.Point(176, 190);
            this.txt_query4.Name = "txt_query4";
            this.txt_query4.Size = new System.Drawing.Size(730, 20);
            this.txt_query4.TabIndex = 35;
            // 
            // txt_nome_datasource4
            // 
            this.txt_nome_datasource4.Location = new System.Drawing.Point(916, 190);
            this.txt_nome_datasource4.Name = "txt_nome_datasource4";
            this.txt_nome_datasource4.Size = new System.Drawing.Size(160, 20);
            this.txt_nome_datasource4.TabIndex = 36;
            // 
            // txt_nomequery5
            // 
            this.txt_nomequery5.Location = new System.Drawing.Point(6, 218);
            this.txt_nomequery5.Name = "txt_nomequery5";
            this.txt_nomequery5.Size = new System.Drawing.Size(160, 20);
            this.txt_nomequery5.TabIndex = 37;
            // 
            // txt_query5
            // 
            this.txt_query5.Location = new System.Drawing.Point(176, 218);
            this.txt_query5.Name = "txt_query5";
            this.txt_query5.Size = new System.Drawing.Size(730, 20);
            this.txt_query5.TabIndex = 38;
            // 
            // txt_nome_datasource5
            // 
            this.txt_nome_datasource5.Location = new System.Drawing.Point(916, 218);
            this.txt_nome_datasource5.Name = "txt_nome_datasource5";
            this.txt_nome_datasource5.Size = new System.Drawing.Size(160, 20);
            this.txt_nome_datasource5.TabIndex = 39;
            // 
            // bt_visualizza_pannello
            // 
            this.bt_visualizza_pannello.Dock = System.Windows.Forms.DockStyle.Top;
            this.bt_visualizza_pannello.Location = new System.Drawing.Point(0, 0);
            this.bt_visualizza_pannello.Name = "bt_visualizza_pannello";
            this.bt_visualizza_pannello.Size = new System.Drawing.Size(1084, 23);
            this.bt_visualizza_pannello.TabIndex = 0;
            this.bt_visualizza_pannello.Text = "VISUALIZZA PANNELLO";
            this.bt_visualizza_pannello.UseVisualStyleBackColor = true;
            this.bt_visualizza_pannello.Click += new System.EventHandler(this.bt_visualizza_pannello_Click);
            // 
            // dashboardDesigner1
            // 
            this.dashboardDesigner1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dashboardDesigner1.Location = new System.Drawing.Point(0, 273);
            this.dashboardDesigner1.Name = "dashboardDesigner1";
            this.dashboardDesigner1.Size = new System.Drawing.Size(1084, 388);
            this.dashboardDesigner1.TabIndex = 2;
            this.dashboardDesigner1.ConfigureDataConnection += new System.EventHandler<DevExpress.DashboardCommon.DashboardConfigureDataConnectionEventArgs>(this.dashboardDesigner1_ConfigureDataConnection);
            this.dashboardDesigner1.DashboardSaved += new System.EventHandler<DevExpress.DashboardWin.DashboardSavedEventArgs>(this.dashboardDesigner1_DashboardSaved);
            // 
            // Form_designer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 661);
            this.Controls.Add(this.dashboardDesigner1);
            this.Controls.Add(this.gb_conf);
            this.Controls.Add(this.bt_visualizza_pannello);
            this.Name = "Form_designer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DESIGNER DASHBOARD";
            this.gb_conf.ResumeLayout(false);
            this.gb_conf.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_conf;
        private System.Windows.Forms.Label lbl_server;
        private System.Windows.Forms.TextBox txt_server;
        private System.Windows.Forms.Label lbl_porta;
        private System.Windows.Forms.TextBox txt_porta;
        private System.Windows.Forms.Label lbl_db;
        private System.Windows.Forms.TextBox txt_db;
        private System.Windows.Forms.Label lbl_iddip;
        private System.Windows.Forms.TextBox txt_iddip;
        private System.Windows.Forms.Label lbl_idcentro;
        private System.Windows.Forms.TextBox txt_idcentro;
        private System.Windows.Forms.Label lbl_dal;
        private System.Windows.Forms.TextBox TXT_DAL;
        private System.Windows.Forms.Label lbl_al;
        private System.Windows.Forms.TextBox txt_al;
        private System.Windows.Forms.Label lbl_iddashboard;
        private System.Windows.Forms.TextBox txt_iddashboard;
        private System.Windows.Forms.Button bt_scarica_xml_dll;
        private System.Windows.Forms.Button bt_reset;
        private System.Windows.Forms.Button bt_nascondi_pannello;
        private System.Windows.Forms.Label lbl_path;
        private System.Windows.Forms.TextBox TXT_PATH;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lbl_nomequery;
        private System.Windows.Forms.Label lbl_query;
        private System.Windows.Forms.Label lbl_datasource;
        private System.Windows.Forms.TextBox txt_nomequery1;
        private System.Windows.Forms.TextBox txt_query1;
        private System.Windows.Forms.TextBox txt_nome_datasource1;
        private System.Windows.Forms.TextBox txt_nomequery2;
        private System.Windows.Forms.TextBox txt_query2;
        private System.Windows.Forms.TextBox txt_nome_datasource2;
        private System.Windows.Forms.TextBox txt_nomequery3;
        private System.Windows.Forms.TextBox txt_query3;
        private System.Windows.Forms.TextBox txt_nome_datasource3;
        private System.Windows.Forms.TextBox txt_nomequery4;
        private System.Windows.Forms.TextBox txt_query4;
        private System.Windows.Forms.TextBox txt_nome_datasource4;
        private System.Windows.Forms.TextBox txt_nomequery5;
        private System.Windows.Forms.TextBox txt_query5;
        private System.Windows.Forms.TextBox txt_nome_datasource5;
        private System.Windows.Forms.Button bt_visualizza_pannello;
        private DevExpress.DashboardWin.DashboardDesigner dashboardDesigner1;
    }
}
