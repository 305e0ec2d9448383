using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.DashboardWin;

namespace Dashboard_dll
{
    /// <summary>
    /// Finestra che mostra una dashboard: all'apertura chiede a Dashboard il documento con le query
    /// già compilate, lo carica nel viewer e imposta i filtri iniziali. Se non arriva nessun
    /// documento lo dice all'utente e si chiude.
    /// </summary>
    public class Form_dashboard : Form
    {
        string data_dal = "";
        string data_al = "";
        string idcentro = "";
        string iddip = "";
        string id_dashboard = "";
        Dashboard dashboard = null;

        private DashboardViewer dashboardViewer1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Form_dashboard(string ip_server, DataTable elenco_negozi, DataTable elenco_negozi_tutti, string titolo, string data_dal, string data_al, string idcentro, string iddip, string id_dashboard, Dashboard dashboard)
        {
            InitializeComponent();
            this.Text = titolo;
            this.data_dal = data_dal;
            this.data_al = data_al;
            this.idcentro = idcentro;
            this.iddip = iddip;
            this.id_dashboard = id_dashboard;
            this.dashboard = dashboard;
        }

        private void Form_dashboard_Load(object sender, EventArgs e)
        {
            XDocument oDoc = dashboard.dammi_documento_xml(id_dashboard, data_dal, data_al, iddip, idcentro);
            if (oDoc == null)
            {
                MessageBox.Show("DASHBOARD CON ID " + id_dashboard + " NON TROVATA.", "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Close();
                return;
            }
            // Save lascia lo stream alla fine: senza riportarlo a 0 il viewer non leggerebbe nulla.
            Stream stream = new MemoryStream();
            oDoc.Save(stream);
            stream.Position = 0;
            dashboardViewer1.LoadDashboard(stream);
            dashboard.setta_filtri_iniziali(id_dashboard, dashboardViewer1, data_dal, data_al, iddip, idcentro);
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
            this.dashboardViewer1 = new DevExpress.DashboardWin.DashboardViewer();
            this.SuspendLayout();
            // 
            // dashboardViewer1
            // 
            this.dashboardViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dashboardViewer1.Location = new System.Drawing.Point(0, 0);
            this.dashboardViewer1.Name = "dashboardViewer1";
            this.dashboardViewer1.Size = new System.Drawing.Size(984, 661);
            this.dashboardViewer1.TabIndex = 0;
            // 
            // Form_dashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.Controls.Add(this.dashboardViewer1);
            this.Name = "Form_dashboard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form_dashboard_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
