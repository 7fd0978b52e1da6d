/*
 * A window that shows one forecast period, taken from a shared list of Time entries at a stored
 * index. The constructor builds the controls, then stores the list and index, and only then calls
 * setData to fill the labels and the symbol picture. The "Neste" menu item moves forward by
 * opening a new window for the next index and closing this one, while "Lukk" just closes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace yr
{
    public class VisTime : System.Windows.Forms.Form
    {
        private List<Time> timeListe;
        /// <summary>
        /// Index of the shown entry in timeListe; setData indexes the list directly, so it must be
        /// within the list's range.
        /// </summary>
        private int iterator = 0;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Label labelDato;
        private System.Windows.Forms.Label labelTid;
        private System.Windows.Forms.Label labelVind;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelTemp;
        private System.Windows.Forms.Label labelLufttrykk;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.Label dato;
        private System.Windows.Forms.Label tidspunkt;
        private System.Windows.Forms.Label vind;
        private System.Windows.Forms.Label lufttrykk;
        private System.ComponentModel.IContainer components = null;

        public VisTime(List<Time> liste, int i)
        {
            InitializeComponent();
            iterator = i;
            timeListe = liste;
            setData();
        }

        public void setData()
        {
            Time t = timeListe[iterator];
            labelTemp.Text = t.Temperature + "°C";
            dato.Text = t.From;
            // Shows the text after the first 'T' in From; with no 'T', IndexOf returns -1, so the
            // whole string appears, and a null From leaves the label empty.
            tidspunkt.Text = t.From?.Substring(t.From.IndexOf('T') + 1);
            lufttrykk.Text = t.Pressure;
            vind.Text = t.WindDirectionName + ", " + t.WindSpeedName;
            string sNumber = t.SymbolNumber.ToString();

            // Pads single-digit symbols so file names match, for example 3 becomes "03".
            if (sNumber.Length == 1) { sNumber = "0" + sNumber; }

            string n = "";
            // Suffix for the fallback icon name: for example, symbol 3 in period 1 tries "03.png",
            // then "03d.png".
            if (t.Period == 0 || t.Period == 3) { n = "n"; }
            else { n = "d"; }

            try
            {
                // If the first file cannot be loaded, the suffixed name is tried; if both fail,
                // the picture box is left unchanged.
                this.pictureBox1.Image = new Bitmap(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ikoner", sNumber + ".png"));
            }
            catch (Exception)
            {
                try
                {
                    this.pictureBox1.Image = new Bitmap(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ikoner", sNumber + n + ".png"));

                }
                catch (Exception)
                {
                }
            }
        }

        private void exitMenuItem_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void pictureBox1_Click(object sender, System.EventArgs e)
        {
        }

        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Cursor.Show();

            // Advancing needs a following entry; otherwise the window stays open on the current period.
            if (timeListe.Count > (iterator + 1))
            {
                // Each step builds a fresh window at the next index instead of reusing this one
                // through setData.
                var form = new VisTime(timeListe, iterator + 1);
                form.Show();
                this.Close();
            }
            Cursor.Current = Cursors.Default;
            Cursor.Hide();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.labelDato = new System.Windows.Forms.Label();
            this.labelTid = new System.Windows.Forms.Label();
            this.labelVind = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelTemp = new System.Windows.Forms.Label();
            this.labelLufttrykk = new System.Windows.Forms.Label();
            this.dato = new System.Windows.Forms.Label();
            this.tidspunkt = new System.Windows.Forms.Label();
            this.vind = new System.Windows.Forms.Label();
            this.lufttrykk = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Lukk";
            this.menuItem1.Click += new System.EventHandler(this.exitMenuItem_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "Neste";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // labelDato
            // 
            this.labelDato.Font = new System.Drawing.Font("Segoe Condensed", 9F, System.Drawing.FontStyle.Regular);
            this.labelDato.Location = new System.Drawing.Point(4, 117);
            this.labelDato.Name = "labelDato";
            this.labelDato.Size = new System.Drawing.Size(64, 27);
            this.labelDato.Text = "Dato";
            // 
            // labelTid
            // 
            this.labelTid.Font = new System.Drawing.Font("Segoe Condensed", 9F, System.Drawing.FontStyle.Regular);
            this.labelTid.Location = new System.Drawing.Point(4, 144);
            this.labelTid.Name = "labelTid";
            this.labelTid.Size = new System.Drawing.Size(64, 27);
            this.labelTid.Text = "Tid";
            //
            // labelVind
            // 
            this.labelVind.Font = new System.Drawing.Font("Segoe Condensed", 9F, System.Drawing.FontStyle.Regular);
            this.labelVind.Location = new System.Drawing.Point(4, 184);
            this.labelVind.Name = "labelVind";
            this.labelVind.Size = new System.Drawing.Size(64, 27);
            this.labelVind.Text = "Vind";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(4, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 100);
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // labelTemp
            // 
            this.labelTemp.Font = new System.Drawing.Font("Segoe Condensed", 20F, System.Drawing.FontStyle.Bold);
            this.labelTemp.Location = new System.Drawing.Point(110, 37);
            this.labelTemp.Name = "labelTemp";
            this.labelTemp.Size = new System.Drawing.Size(127, 67);
            this.labelTemp.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelLufttrykk
            // 
            this.labelLufttrykk.Font = new System.Drawing.Font("Segoe Condensed", 9F, System.Drawing.FontStyle.Regular);
            this.labelLufttrykk.Location = new System.Drawing.Point(4, 211);
            this.labelLufttrykk.Name = "labelLufttrykk";
            this.labelLufttrykk.Size = new System.Drawing.Size(64, 27);
            this.labelLufttrykk.Text = "Lufttrykk";
            // 
            // dato
            // 
            this.dato.Font = new System.Drawing.Font("Segoe Condensed", 9F, System.Drawing.FontStyle.Bold);
            this.dato.Location = new System.Drawing.Point(74, 117);
            this.dato.Name = "dato";
            this.dato.Size = new System.Drawing.Size(163, 27);
            // 
            // tidspunkt
            // 
            this.tidspunkt.Font = new System.Drawing.Font("Segoe Condensed", 9F, System.Drawing.FontStyle.Bold);
            this.tidspunkt.Location = new System.Drawing.Point(74, 144);
            this.tidspunkt.Name = "tidspunkt";
            this.tidspunkt.Size = new System.Drawing.Size(163, 27);
            // 
            // vind
            // 
            this.vind.Font = new System.Drawing.Font("Segoe Condensed", 9F, System.Drawing.FontStyle.Bold);
            this.vind.Location = new System.Drawing.Point(74, 184);
            this.vind.Name = "vind";
            this.vind.Size = new System.Drawing.Size(163, 27);
            // 
            // lufttrykk
            // 
            this.lufttrykk.Font = new System.Drawing.Font("Segoe Condensed", 9F, System.Drawing.FontStyle.Bold);
            this.lufttrykk.Location = new System.Drawing.Point(74, 211);
            this.lufttrykk.Name = "lufttrykk";
            this.lufttrykk.Size = new System.Drawing.Size(163, 27);
            // 
            // VisTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(131F, 131F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 266);
            this.Controls.Add(this.lufttrykk);
            this.Controls.Add(this.vind);
            this.Controls.Add(this.tidspunkt);
            this.Controls.Add(this.dato);
            this.Controls.Add(this.labelLufttrykk);
            this.Controls.Add(this.labelTemp);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelVind);
            this.Controls.Add(this.labelTid);
            this.Controls.Add(this.labelDato);
            this.Menu = this.mainMenu1;
            this.Name = "VisTime";
            this.Text = "yr.no";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
