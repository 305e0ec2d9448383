/*
 * A Windows Forms dialog that uploads a new dashboard XML file to the database, replaces an
 * existing dashboard with another file, or saves a stored dashboard as an XML file. On load,
 * carica_dashboard fetches the dashboard list through XMLDashboard.dammi_dashboard and keeps it in
 * elenco_dashboard. It puts a "Seleziona" placeholder row first, binds the table to the replace
 * combo, and binds a copy to the download combo. Upload and replace build an XMLDashboard from the
 * server, database name, chosen file and the two shop tables, then call scrivi_dashboard_db.
 * Download builds a Dashboard and saves the XDocument it returns. Both combo selection handlers
 * look up the chosen id in elenco_dashboard to show its "classificazione" value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Dashboard_dll
{
    /// <summary>
    /// In both dashboard combos index 0 is the placeholder row, and every handler treats an index
    /// of 0 or less as no choice made.
    /// </summary>
    public class Form_config : Form
    {

        #region DICHIARAZIONI

        /// <summary>
        /// Server and database name, passed unchanged to each XMLDashboard and Dashboard built by
        /// this form.
        /// </summary>
        string ipserver = "";
        string nomedb = "";
        /// <summary>
        /// The constructor replaces these empty tables with the callers' tables, which are then
        /// passed through to every XMLDashboard built here.
        /// </summary>
        DataTable elenco_negozi = new DataTable();
        DataTable elenco_negozi_tutti = new DataTable();
        /// <summary>
        /// Table bound to cmbDashboards, placeholder row included; both selection handlers search
        /// it by id.
        /// </summary>
        DataTable elenco_dashboard = new DataTable();

        #endregion

        #region CONTROLLI

        private ComboBox cmbDashboards;
        private Label lbl_dash;
        private Button bt_sostituisci;
        private Button btCarica;
        private TextBox txt_titolo;
        private Label lbl_titolo;
        private GroupBox gb_carica;
        private GroupBox gb_modifica;
        private Button bt_file_carica;
        private Label lbl_file_carica;
        private TextBox txt_file_carica;
        private Button button1;
        private Label label1;
        private TextBox txt_file_modifica;
        private OpenFileDialog ofd_carica;
        private OpenFileDialog ofd_modifica;
        private Label label2;
        private ComboBox combo_tipo;
        private Label label3;
        private TextBox txt_tipo;
        private GroupBox gb_scarica;
        private Label label4;
        private TextBox txt_tipo_scarica;
        private Button bt_scarica;
        private ComboBox cmb_scarica_dashboard;
        private Label label6;
        private SaveFileDialog saveFileDialog;
        private CheckBox chk_custom;


        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because it creates the controls. The fields are set
        /// before Load fires, so carica_dashboard sees them.
        /// </summary>
        public Form_config(string ipserver, string nomedb, DataTable elenco_negozi, DataTable elenco_negozi_tutti)
        {
            InitializeComponent();

            this.ipserver = ipserver;
            this.nomedb = nomedb;
            this.elenco_negozi = elenco_negozi;
            this.elenco_negozi_tutti = elenco_negozi_tutti;

        }

        private void Form_config_Load(object sender, EventArgs e)
        {


            carica_dashboard();


        }


        private void carica_dashboard()
        {



            // The file path is empty because this instance is only used to list dashboards.
            XMLDashboard xmldashboard = new XMLDashboard(ipserver, nomedb, "", elenco_negozi, elenco_negozi_tutti);
            // This local shadows the field. The field is set to the same table below so the
            // selection handlers search what the combo shows.
            DataTable elenco_dashboard = new DataTable();




            elenco_dashboard = xmldashboard.dammi_dashboard("", "");
            this.elenco_dashboard = elenco_dashboard;

            // The placeholder goes in at position 0, so real dashboards start at index 1. It needs
            // "titolo" and "id" columns in the returned table.
            DataRow riga_0 = elenco_dashboard.NewRow();
            riga_0["titolo"] = "Seleziona";
            riga_0["id"] = "-1";
            elenco_dashboard.Rows.InsertAt(riga_0, 0);





            // Binding the data source can raise SelectedIndexChanged, and the field is already
            // assigned by then, so the handler's lookup has a table.
            cmbDashboards.DataSource = elenco_dashboard;
            cmbDashboards.DisplayMember = "titolo";
            cmbDashboards.ValueMember = "id";
            cmbDashboards.BindingContext = this.BindingContext;

            // A copy is bound because two combos on the same table and the same BindingContext
            // would share one position, and choosing in one would move the other. The copy is
            // taken after the placeholder insert, so ids and indexes match elenco_dashboard.
            DataTable elenco_dashboard_scarica = elenco_dashboard.Copy();
            cmb_scarica_dashboard.DataSource = elenco_dashboard_scarica;
            cmb_scarica_dashboard.DisplayMember = "titolo";
            cmb_scarica_dashboard.ValueMember = "id";
            cmb_scarica_dashboard.BindingContext = this.BindingContext;






        }

        private void btCarica_Click(object sender, EventArgs e)
        {
            // combo_tipo is a drop-down list, so Text is empty while nothing is selected and the
            // check below catches it.
            string tipo = combo_tipo.Text;

            // Button2 makes "No" the default answer.
            DialogResult risposta = MessageBox.Show("PROCEDERE CON IL CARICAMENTO DELLA NUOVA DASHBOARD?", "PROCEDERE?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            if (risposta == DialogResult.Yes)
            {



                // Checks run in order: file and type first, then title, then title uniqueness in
                // the database, and only then the write.
                if (!txt_file_carica.Text.Equals("") && !tipo.Equals(""))
                {

                    if (!txt_titolo.Text.Equals(""))
                    {

                        XMLDashboard xmldashboard = new XMLDashboard(ipserver, nomedb, txt_file_carica.Text, elenco_negozi, elenco_negozi_tutti);
                        if (!xmldashboard.verifica_esistenza_titolo_dashboard(txt_titolo.Text))
                        {

                            try
                            {
                                // Here the fourth argument is false and the fifth true.
                                // Replacement passes the checkbox value and false instead.
                                string id_caricato = xmldashboard.scrivi_dashboard_db(txt_file_carica.Text, txt_titolo.Text, tipo, false, true, "");

                                MessageBox.Show("Nuova Dashboard caricata con ID: " + id_caricato, "INFO", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);


                                // The lists are reloaded so both combos include the new dashboard.
                                // The type combo is then cleared, so the next upload needs a type
                                // picked again.
                                carica_dashboard();
                                txt_titolo.Text = "";
                                combo_tipo.SelectedIndex = -1;
                                txt_file_carica.Text = "";
                            }
                            catch (Exception ex)
                            {

                                // This catches failures from both the write and the list reload,
                                // and shows the full exception text.
                                MessageBox.Show("Si è verificato il seguente errore durante l'inserimento della dashboard: " + ex.ToString(), "ERRORE", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            }




                        }
                        else
                        {
                            MessageBox.Show("E' presente già una Dashboard sul Database con il titolo " + txt_titolo.Text + ". Cambiare il titolo della dashboard da inserire!", "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }







                    }
                    else
                    {
                        MessageBox.Show("E' necessario inserire il titolo della dashboard che si vuole inserire!", "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }


                }
                else
                {
                    MessageBox.Show("E' necessario selezionare un file XML da caricare e la tipologia della dashboard", "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }



        }

        private void bt_sostituisci_Click(object sender, EventArgs e)
        {



            // The combo text, which is the dashboard title, is used both in this prompt and as the
            // title passed to scrivi_dashboard_db.
            DialogResult risposta = MessageBox.Show("PROCEDERE CON LA SOSTITUZIONE DELLA DASHBOARD " + cmbDashboards.Text + "?", "PROCEDERE?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            if (risposta == DialogResult.Yes)
            {


                // Index 0 is the "Seleziona" placeholder.
                if (!cmbDashboards.SelectedIndex.Equals(0))
                {


                    if (!txt_file_modifica.Text.Equals(""))
                    {

                        // The type comes from txt_tipo, which the selection handler fills from the
                        // chosen row's "classificazione".
                        XMLDashboard xmldashboard = new XMLDashboard(ipserver, nomedb, txt_file_modifica.Text, elenco_negozi, elenco_negozi_tutti);

                        bool custom = false;
                        if(chk_custom.Checked)
                        {
                            custom = true;
                        }


                        string id_caricato = xmldashboard.scrivi_dashboard_db(txt_file_modifica.Text, cmbDashboards.Text, txt_tipo.Text, custom, false, "");

                        MessageBox.Show("Dashboard con ID: " + id_caricato + " è stata sostituita correttamente!", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        // Going back to index 0 raises the selection handler, which also clears
                        // txt_tipo.
                        cmbDashboards.SelectedIndex = 0;
                        txt_tipo.Text = "";
                        txt_file_modifica.Text = "";
                        ofd_modifica.FileName = "";
                        // The checkbox is set back to checked, its state as built by the designer.
                        chk_custom.Checked = true;
                    }
                    else
                    {
                        MessageBox.Show("E' necessario selezionare il file XML da sostituire!", "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }


                }
                else
                {
                    MessageBox.Show("E' necessario selezionare una dashboard da sostituire!", "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }


        }

        private void bt_file_carica_Click(object sender, EventArgs e)
        {


            // The path boxes are read-only, so this dialog is the only way to set the upload path.
            if (ofd_carica.ShowDialog() == DialogResult.OK)
            {
                txt_file_carica.Text = ofd_carica.FileName;
            }


        }

        private void button1_Click(object sender, EventArgs e)
        {


            // Same as the upload picker, but for the replacement file.
            if (ofd_modifica.ShowDialog() == DialogResult.OK)
            {
                txt_file_modifica.Text = ofd_modifica.FileName;
            }


        }

        /// <summary>
        /// Shows the chosen dashboard's type in txt_tipo, which replacement then sends to the
        /// database.
        /// </summary>
        private void cmbDashboards_SelectedIndexChanged(object sender, EventArgs e)
        {


            if (cmbDashboards.SelectedIndex > 0)
            {
                // SelectedValue is the row's "id" column, as set by ValueMember.
                String ID_selected = (String)cmbDashboards.SelectedValue?.ToString() ?? "";
                // The filter string is built by concatenation. For example, id 42 gives "id='42'".
                DataRow[] results = elenco_dashboard.Select("id='" + ID_selected + "'");
                if(results.Length > 0)
                {
                    // A DBNull value turns into an empty string through ToString.
                    string tipo = results[0]["classificazione"]?.ToString() ?? "";
                    txt_tipo.Text = tipo;
                }

            }
            else txt_tipo.Text = "";

        }

        private void bt_scarica_Click(object sender, EventArgs e)
        {


            // Index 0 is the placeholder and has no stored dashboard behind it.
            if(cmb_scarica_dashboard.SelectedIndex > 0)
            {
                scarica_dashboard();
            }
            else
            {

                MessageBox.Show("E' NECESSARIO SELEZIONARE UNA DASHBOARD PER PROCEDERE AL DOWNLOAD!", "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }

        }


        private void scarica_dashboard()
        {

                // The dialog result is ignored. Cancelling is detected by FileName staying empty,
                // which is why it is cleared first.
                saveFileDialog.Filter = "XML files (*.xml)|*.xml";
                saveFileDialog.FileName = "";
                saveFileDialog.ShowDialog();

                if (!saveFileDialog.FileName.Equals(""))
                {

                    String ID_selected = (String)cmb_scarica_dashboard.SelectedValue?.ToString() ?? "";


                    // The third argument is empty because only the stored document is read, not a
                    // file.
                    Dashboard db = new Dashboard(ipserver, nomedb, "", elenco_negozi);
                    // The document is fetched by the chosen id, with the four other arguments left
                    // empty.
                    XDocument doc_xml = db.dammi_documento_xml(ID_selected, "", "", "", "");
                    doc_xml.Save(saveFileDialog.FileName);


                    MessageBox.Show("DASHBOARD SALVATA", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    // Resetting to the placeholder raises the selection handler, which clears the
                    // type box as well.
                    cmb_scarica_dashboard.SelectedIndex = 0;
                    txt_tipo_scarica.Text = "";
                }
                else
                {

                    MessageBox.Show("DOWNLOAD ANNULLATO", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }


        }



        /// <summary>
        /// Reads from elenco_dashboard rather than the copy bound to this combo. Both hold the same
        /// rows and ids because the copy was taken after the placeholder insert.
        /// </summary>
        private void cmb_scarica_dashboard_SelectedIndexChanged(object sender, EventArgs e)
        {


            if (cmb_scarica_dashboard.SelectedIndex > 0)
            {
                String ID_selected = (String)cmb_scarica_dashboard.SelectedValue?.ToString() ?? "";

                DataRow[] results = elenco_dashboard.Select("id='" + ID_selected + "'");
                if (results.Length > 0)
                {
                    string tipo = results[0]["classificazione"]?.ToString() ?? "";
                    txt_tipo_scarica.Text = tipo;
                }


            }
            else txt_tipo_scarica.Text = "";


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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_config));
            this.cmbDashboards = new System.Windows.Forms.ComboBox();
            this.lbl_dash = new System.Windows.Forms.Label();
            this.bt_sostituisci = new System.Windows.Forms.Button();
            this.btCarica = new System.Windows.Forms.Button();
            this.txt_titolo = new System.Windows.Forms.TextBox();
            this.lbl_titolo = new System.Windows.Forms.Label();
            this.gb_carica = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.combo_tipo = new System.Windows.Forms.ComboBox();
            this.bt_file_carica = new System.Windows.Forms.Button();
            this.lbl_file_carica = new System.Windows.Forms.Label();
            this.txt_file_carica = new System.Windows.Forms.TextBox();
            this.gb_modifica = new System.Windows.Forms.GroupBox();
            this.chk_custom = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_tipo = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_file_modifica = new System.Windows.Forms.TextBox();
            this.ofd_carica = new System.Windows.Forms.OpenFileDialog();
            this.ofd_modifica = new System.Windows.Forms.OpenFileDialog();
            this.gb_scarica = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_tipo_scarica = new System.Windows.Forms.TextBox();
            this.bt_scarica = new System.Windows.Forms.Button();
            this.cmb_scarica_dashboard = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.gb_carica.SuspendLayout();
            this.gb_modifica.SuspendLayout();
            this.gb_scarica.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbDashboards
            // 
            this.cmbDashboards.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDashboards.Font = new System.Drawing.Font("Arial", 9F);
            this.cmbDashboards.FormattingEnabled = true;
            this.cmbDashboards.Location = new System.Drawing.Point(101, 26);
            this.cmbDashboards.Margin = new System.Windows.Forms.Padding(2);
            this.cmbDashboards.Name = "cmbDashboards";
            this.cmbDashboards.Size = new System.Drawing.Size(227, 23);
            this.cmbDashboards.TabIndex = 0;
            this.cmbDashboards.SelectedIndexChanged += new System.EventHandler(this.cmbDashboards_SelectedIndexChanged);
            // 
            // lbl_dash
            // 
            this.lbl_dash.AutoSize = true;
            this.lbl_dash.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_dash.Location = new System.Drawing.Point(4, 28);
            this.lbl_dash.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_dash.Name = "lbl_dash";
            this.lbl_dash.Size = new System.Drawing.Size(88, 15);
            this.lbl_dash.TabIndex = 1;
            this.lbl_dash.Text = "DASHBOARDS";
            // 
            // bt_sostituisci
            // 
            this.bt_sostituisci.Font = new System.Drawing.Font("Arial", 9F);
            this.bt_sostituisci.Location = new System.Drawing.Point(387, 116);
            this.bt_sostituisci.Margin = new System.Windows.Forms.Padding(2);
            this.bt_sostituisci.Name = "bt_sostituisci";
            this.bt_sostituisci.Size = new System.Drawing.Size(108, 50);
            this.bt_sostituisci.TabIndex = 2;
            this.bt_sostituisci.Text = "SOSTITUISCI DASHBOARD";
            this.bt_sostituisci.UseVisualStyleBackColor = true;
            this.bt_sostituisci.Click += new System.EventHandler(this.bt_sostituisci_Click);
            // 
            // btCarica
            // 
            this.btCarica.Font = new System.Drawing.Font("Arial", 9F);
            this.btCarica.Location = new System.Drawing.Point(387, 102);
            this.btCarica.Margin = new System.Windows.Forms.Padding(2);
            this.btCarica.Name = "btCarica";
            this.btCarica.Size = new System.Drawing.Size(108, 50);
            this.btCarica.TabIndex = 3;
            this.btCarica.Text = "CARICA NUOVA DASHBOARD";
            this.btCarica.UseVisualStyleBackColor = true;
            this.btCarica.Click += new System.EventHandler(this.btCarica_Click);
            // 
            // txt_titolo
            // 
            this.txt_titolo.Font = new System.Drawing.Font("Arial", 9F);
            this.txt_titolo.Location = new System.Drawing.Point(101, 32);
            this.txt_titolo.Margin = new System.Windows.Forms.Padding(2);
            this.txt_titolo.Name = "txt_titolo";
            this.txt_titolo.Size = new System.Drawing.Size(227, 21);
            this.txt_titolo.TabIndex = 4;
            // 
            // lbl_titolo
            // 
            this.lbl_titolo.AutoSize = true;
            this.lbl_titolo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_titolo.Location = new System.Drawing.Point(4, 32);
            this.lbl_titolo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_titolo.Name = "lbl_titolo";
            this.lbl_titolo.Size = new System.Drawing.Size(49, 15);
            this.lbl_titolo.TabIndex = 5;
            this.lbl_titolo.Text = "TITOLO";
            // 
            // gb_carica
            // 
            this.gb_carica.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_carica.Controls.Add(this.label2);
            this.gb_carica.Controls.Add(this.combo_tipo);
            this.gb_carica.Controls.Add(this.bt_file_carica);
            this.gb_carica.Controls.Add(this.lbl_file_carica);
            this.gb_carica.Controls.Add(this.txt_file_carica);
            this.gb_carica.Controls.Add(this.txt_titolo);
            this.gb_carica.Controls.Add(this.lbl_titolo);
            this.gb_carica.Controls.Add(this.btCarica);
            this.gb_carica.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.gb_carica.Location = new System.Drawing.Point(9, 10);
            this.gb_carica.Margin = new System.Windows.Forms.Padding(2);
            this.gb_carica.Name = "gb_carica";
            this.gb_carica.Padding = new System.Windows.Forms.Padding(2);
            this.gb_carica.Size = new System.Drawing.Size(513, 157);
            this.gb_carica.TabIndex = 6;
            this.gb_carica.TabStop = false;
            this.gb_carica.Text = "CARICA NUOVA DASHBOARD";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(332, 32);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 15);
            this.label2.TabIndex = 10;
            this.label2.Text = "TIPO";
            // 
            // combo_tipo
            // 
            this.combo_tipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_tipo.Font = new System.Drawing.Font("Arial", 9F);
            this.combo_tipo.FormattingEnabled = true;
            this.combo_tipo.Items.AddRange(new object[] {
            "G",
            "P",
            "T",
            "W",
            "A",
            "H",
            "C"});
            this.combo_tipo.Location = new System.Drawing.Point(387, 32);
            this.combo_tipo.Margin = new System.Windows.Forms.Padding(2);
            this.combo_tipo.Name = "combo_tipo";
            this.combo_tipo.Size = new System.Drawing.Size(70, 23);
            this.combo_tipo.TabIndex = 9;
            // 
            // bt_file_carica
            // 
            this.bt_file_carica.Font = new System.Drawing.Font("Arial", 9F);
            this.bt_file_carica.Location = new System.Drawing.Point(461, 57);
            this.bt_file_carica.Margin = new System.Windows.Forms.Padding(2);
            this.bt_file_carica.Name = "bt_file_carica";
            this.bt_file_carica.Size = new System.Drawing.Size(34, 20);
            this.bt_file_carica.TabIndex = 8;
            this.bt_file_carica.Text = "...";
            this.bt_file_carica.UseVisualStyleBackColor = true;
            this.bt_file_carica.Click += new System.EventHandler(this.bt_file_carica_Click);
            // 
            // lbl_file_carica
            // 
            this.lbl_file_carica.AutoSize = true;
            this.lbl_file_carica.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_file_carica.Location = new System.Drawing.Point(4, 59);
            this.lbl_file_carica.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_file_carica.Name = "lbl_file_carica";
            this.lbl_file_carica.Size = new System.Drawing.Size(58, 15);
            this.lbl_file_carica.TabIndex = 7;
            this.lbl_file_carica.Text = "FILE XML";
            // 
            // txt_file_carica
            // 
            this.txt_file_carica.Font = new System.Drawing.Font("Arial", 9F);
            this.txt_file_carica.Location = new System.Drawing.Point(101, 57);
            this.txt_file_carica.Margin = new System.Windows.Forms.Padding(2);
            this.txt_file_carica.Name = "txt_file_carica";
            this.txt_file_carica.ReadOnly = true;
            this.txt_file_carica.Size = new System.Drawing.Size(356, 21);
            this.txt_file_carica.TabIndex = 6;
            // 
            // gb_modifica
            // 
            this.gb_modifica.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_modifica.Controls.Add(this.chk_custom);
            this.gb_modifica.Controls.Add(this.label3);
            this.gb_modifica.Controls.Add(this.txt_tipo);
            this.gb_modifica.Controls.Add(this.button1);
            this.gb_modifica.Controls.Add(this.label1);
            this.gb_modifica.Controls.Add(this.txt_file_modifica);
            this.gb_modifica.Controls.Add(this.bt_sostituisci);
            this.gb_modifica.Controls.Add(this.cmbDashboards);
            this.gb_modifica.Controls.Add(this.lbl_dash);
            this.gb_modifica.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.gb_modifica.Location = new System.Drawing.Point(9, 171);
            this.gb_modifica.Margin = new System.Windows.Forms.Padding(2);
            this.gb_modifica.Name = "gb_modifica";
            this.gb_modifica.Padding = new System.Windows.Forms.Padding(2);
            this.gb_modifica.Size = new System.Drawing.Size(513, 171);
            this.gb_modifica.TabIndex = 7;
            this.gb_modifica.TabStop = false;
            this.gb_modifica.Text = "MODIFICA DASHBOARD";
            // 
            // chk_custom
            // 
            this.chk_custom.AutoSize = true;
            this.chk_custom.Checked = true;
            this.chk_custom.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_custom.Location = new System.Drawing.Point(7, 94);
            this.chk_custom.Name = "chk_custom";
            this.chk_custom.Size = new System.Drawing.Size(76, 19);
            this.chk_custom.TabIndex = 14;
            this.chk_custom.Text = "CUSTOM";
            this.chk_custom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chk_custom.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(332, 29);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 15);
            this.label3.TabIndex = 13;
            this.label3.Text = "TIPO";
            // 
            // txt_tipo
            // 
            this.txt_tipo.Font = new System.Drawing.Font("Arial", 9F);
            this.txt_tipo.Location = new System.Drawing.Point(387, 29);
            this.txt_tipo.Margin = new System.Windows.Forms.Padding(2);
            this.txt_tipo.Name = "txt_tipo";
            this.txt_tipo.ReadOnly = true;
            this.txt_tipo.Size = new System.Drawing.Size(40, 21);
            this.txt_tipo.TabIndex = 12;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Arial", 9F);
            this.button1.Location = new System.Drawing.Point(461, 58);
            this.button1.Margin = new System.Windows.Forms.Padding(2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(34, 20);
            this.button1.TabIndex = 11;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(4, 61);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 15);
            this.label1.TabIndex = 10;
            this.label1.Text = "FILE XML";
            // 
            // txt_file_modifica
            // 
            this.txt_file_modifica.Font = new System.Drawing.Font("Arial", 9F);
            this.txt_file_modifica.Location = new System.Drawing.Point(101, 58);
            this.txt_file_modifica.Margin = new System.Windows.Forms.Padding(2);
            this.txt_file_modifica.Name = "txt_file_modifica";
            this.txt_file_modifica.ReadOnly = true;
            this.txt_file_modifica.Size = new System.Drawing.Size(356, 21);
            this.txt_file_modifica.TabIndex = 9;
            // 
            // ofd_carica
            // 
            this.ofd_carica.DefaultExt = "xml";
            this.ofd_carica.Filter = "File XML|*.xml";
            // 
            // ofd_modifica
            // 
            this.ofd_modifica.DefaultExt = "xml";
            this.ofd_modifica.Filter = "File XML|*.xml";
            // 
            // gb_scarica
            // 
            this.gb_scarica.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_scarica.Controls.Add(this.label4);
            this.gb_scarica.Controls.Add(this.txt_tipo_scarica);
            this.gb_scarica.Controls.Add(this.bt_scarica);
            this.gb_scarica.Controls.Add(this.cmb_scarica_dashboard);
            this.gb_scarica.Controls.Add(this.label6);
            this.gb_scarica.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.gb_scarica.Location = new System.Drawing.Point(9, 346);
            this.gb_scarica.Margin = new System.Windows.Forms.Padding(2);
            this.gb_scarica.Name = "gb_scarica";
            this.gb_scarica.Padding = new System.Windows.Forms.Padding(2);
            this.gb_scarica.Size = new System.Drawing.Size(513, 142);
            this.gb_scarica.TabIndex = 8;
            this.gb_scarica.TabStop = false;
            this.gb_scarica.Text = "SCARICA DASHBOARD";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(332, 29);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 15);
            this.label4.TabIndex = 13;
            this.label4.Text = "TIPO";
            // 
            // txt_tipo_scarica
            // 
            this.txt_tipo_scarica.Font = new System.Drawing.Font("Arial", 9F);
            this.txt_tipo_scarica.Location = new System.Drawing.Point(387, 29);
            this.txt_tipo_scarica.Margin = new System.Windows.Forms.Padding(2);
            this.txt_tipo_scarica.Name = "txt_tipo_scarica";
            this.txt_tipo_scarica.ReadOnly = true;
            this.txt_tipo_scarica.Size = new System.Drawing.Size(40, 21);
            this.txt_tipo_scarica.TabIndex = 12;
            // 
            // bt_scarica
            // 
            this.bt_scarica.Font = new System.Drawing.Font("Arial", 9F);
            this.bt_scarica.Location = new System.Drawing.Point(387, 80);
            this.bt_scarica.Margin = new System.Windows.Forms.Padding(2);
            this.bt_scarica.Name = "bt_scarica";
            this.bt_scarica.Size = new System.Drawing.Size(108, 50);
            this.bt_scarica.TabIndex = 2;
            this.bt_scarica.Text = "SCARICA DASHBOARD";
            this.bt_scarica.UseVisualStyleBackColor = true;
            this.bt_scarica.Click += new System.EventHandler(this.bt_scarica_Click);
            // 
            // cmb_scarica_dashboard
            // 
            this.cmb_scarica_dashboard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_scarica_dashboard.Font = new System.Drawing.Font("Arial", 9F);
            this.cmb_scarica_dashboard.FormattingEnabled = true;
            this.cmb_scarica_dashboard.Location = new System.Drawing.Point(101, 26);
            this.cmb_scarica_dashboard.Margin = new System.Windows.Forms.Padding(2);
            this.cmb_scarica_dashboard.Name = "cmb_scarica_dashboard";
            this.cmb_scarica_dashboard.Size = new System.Drawing.Size(227, 23);
            this.cmb_scarica_dashboard.TabIndex = 0;
            this.cmb_scarica_dashboard.SelectedIndexChanged += new System.EventHandler(this.cmb_scarica_dashboard_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(4, 28);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 15);
            this.label6.TabIndex = 1;
            this.label6.Text = "DASHBOARDS";
            // 
            // Form_config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(531, 496);
            this.Controls.Add(this.gb_scarica);
            this.Controls.Add(this.gb_modifica);
            this.Controls.Add(this.gb_carica);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "Form_config";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CONFIGURATORE DASHBOARD";
            this.Load += new System.EventHandler(this.Form_config_Load);
            this.gb_carica.ResumeLayout(false);
            this.gb_carica.PerformLayout();
            this.gb_modifica.ResumeLayout(false);
            this.gb_modifica.PerformLayout();
            this.gb_scarica.ResumeLayout(false);
            this.gb_scarica.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
