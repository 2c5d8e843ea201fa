/*
 * An OK-only dialog whose label shows the product name and the Version value read from the current
 * user's registry key for the launcher.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using ComponentFactory.Krypton.Toolkit;

namespace ArmA_2_Launcher
{
    public class about : KryptonForm
    {
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton button1;

        private void InitializeComponent()
        {
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.button1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonLabel1.Location = new System.Drawing.Point(12, 12);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel1.Size = new System.Drawing.Size(260, 36);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            // 
            // button1
            // 
            this.button1.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(186, 60);
            this.button1.Name = "button1";
            this.button1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.button1.Size = new System.Drawing.Size(86, 24);
            this.button1.TabIndex = 1;
            this.button1.Values.Text = "OK";
            // 
            // about
            // 
            this.AcceptButton = this.button1;
            this.ClientSize = new System.Drawing.Size(284, 96);
            this.Controls.Add(this.kryptonLabel1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "about";
            this.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public about()
        {
            InitializeComponent();

            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher");
            // The version comes from the registry, not the assembly, so it shows whatever Version
            // the key holds when the dialog is built.
            this.kryptonLabel1.Values.Text = "Northwind ArmA II Launcher\r\nVersion " + (string)regKey.GetValue(@"Version");
        }
    }
}
