/*
 * Launches a game executable with command-line switches chosen in one Windows Forms window, and
 * keeps every choice in a per-user registry key. Each checkbox and text box writes its own
 * registry value as soon as it changes. The constructor reads those values back after
 * InitializeComponent has attached the handlers, so restoring a control also rewrites the same
 * value. Folders whose names start with '@' fill a checked mod list, whose checked indices are
 * kept separately in application settings. The launch and preview buttons build the same argument
 * string, and a worker thread compares the installed version number with one downloaded from a
 * server and can hand off to an external updater.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Security;
using System.Security.Permissions;
using System.Diagnostics;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Net;
using System.Threading;
using System.Globalization;
using ComponentFactory.Krypton.Toolkit;

namespace ArmA_2_Launcher
{
    /// <summary>
    /// Main window and entry point. It derives from the Krypton toolkit form so the palette
    /// settings on the controls apply, and it owns the tray icon, whose menu forwards to the same
    /// handlers as the buttons.
    /// </summary>
    public class Form1 : KryptonForm
    {        
        /// <summary>
        /// Holds the tooltip, tray icon and context menu created in InitializeComponent; Dispose
        /// releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Hidden box that holds " -mod=" only when at least one mod is checked, so the switch is
        /// left out entirely when none are.
        /// </summary>
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem visitBeldeviaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton button3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton button4;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox11;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox miniMize;
        private ComponentFactory.Krypton.Toolkit.KryptonButton button1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton button8;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge1;
        /// <summary>
        /// Read-only output area showing the last assembled command line or the missing-executable
        /// error.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton button6;
        private ComponentFactory.Krypton.Toolkit.KryptonButton button7;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox2;
        /// <summary>
        /// Lists the '@' folders of the install path without their '@'. The list is sorted, so the
        /// indices saved in settings refer to alphabetical order and shift when folders are added
        /// or removed.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox checkedListBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox7;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox9;
        /// <summary>
        /// Its four items map by index to core counts 2, 4, 6 and 8; comboBox1_SelectedIndexChanged
        /// and the constructor both depend on that order.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton button5;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox10;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox3;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox4;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox5;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox12;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox6;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox8;
        private ComponentFactory.Krypton.Toolkit.KryptonButton button2;
        /// <summary>
        /// Memory value passed to -maxmem; it is enabled only while checkBox7 is checked.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox4;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox6;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox8;
        /// <summary>
        /// Server address for -connect; launch adds it only when the port box, textBox8, also has
        /// text.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox5;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel linkLabel1;

        /// <summary>
        /// Standard designer disposal: the component container is released only on explicit
        /// disposal, then the base form tears down its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout that also sets the starting states the rest of the code relies
        /// on. The mod list, memory box, core combo and the three connect boxes begin disabled and
        /// are enabled by their checkboxes. textBox3 and textBox7 are hidden, and the output box is
        /// read-only. All change handlers are attached here, so any property set after this call,
        /// as the constructor does, fires them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBox1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.button5 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.checkBox3 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBox10 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBox4 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBox1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBox5 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBox12 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBox8 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBox6 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkedListBox1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox();
            this.checkBox2 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.button7 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.textBox4 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.comboBox1 = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.checkBox9 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBox7 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.textBox6 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBox8 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBox5 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.button2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.visitBeldeviaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.button3 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.button4 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.checkBox11 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.miniMize = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.button1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.button8 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.textBox2 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.button6 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.linkLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.groupBox2.Controls.Add(this.textBox1);
            this.groupBox2.Controls.Add(this.button5);
            this.groupBox2.Controls.Add(this.kryptonLabel2);
            this.groupBox2.Controls.Add(this.kryptonLabel1);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox2.ForeColor = System.Drawing.Color.Black;
            this.groupBox2.Location = new System.Drawing.Point(4, 307);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(295, 66);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Installation Info";
            // 
            // textBox1
            // 
            this.textBox1.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.textBox1.Location = new System.Drawing.Point(39, 19);
            this.textBox1.Name = "textBox1";
            this.textBox1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.textBox1.Size = new System.Drawing.Size(192, 20);
            this.textBox1.TabIndex = 11;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // button5
            // 
            this.button5.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.button5.Location = new System.Drawing.Point(233, 17);
            this.button5.Name = "button5";
            this.button5.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.button5.Size = new System.Drawing.Size(56, 24);
            this.button5.StateCommon.Back.ImageAlign = ComponentFactory.Krypton.Toolkit.PaletteRectangleAlign.Local;
            this.button5.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.TileFlipXY;
            this.button5.StateDisabled.Back.ImageAlign = ComponentFactory.Krypton.Toolkit.PaletteRectangleAlign.Local;
            this.button5.StateDisabled.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.TileFlipXY;
            this.button5.StateNormal.Back.ImageAlign = ComponentFactory.Krypton.Toolkit.PaletteRectangleAlign.Local;
            this.button5.StateNormal.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.TileFlipXY;
            this.button5.StatePressed.Back.ImageAlign = ComponentFactory.Krypton.Toolkit.PaletteRectangleAlign.Local;
            this.button5.StatePressed.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.TileFlipXY;
            this.button5.StateTracking.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterRight;
            this.button5.TabIndex = 9;
            this.button5.Text = "Open";
            this.button5.Values.ExtraText = "";
            this.button5.Values.Image = null;
            this.button5.Values.ImageStates.ImageCheckedNormal = null;
            this.button5.Values.ImageStates.ImageCheckedPressed = null;
            this.button5.Values.ImageStates.ImageCheckedTracking = null;
            this.button5.Values.Text = "Open";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonLabel2.Location = new System.Drawing.Point(3, 19);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel2.Size = new System.Drawing.Size(38, 20);
            this.kryptonLabel2.TabIndex = 11;
            this.kryptonLabel2.Text = "Path:";
            this.kryptonLabel2.Values.ExtraText = "";
            this.kryptonLabel2.Values.Image = null;
            this.kryptonLabel2.Values.Text = "Path:";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonLabel1.Location = new System.Drawing.Point(6, 27);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.kryptonLabel1.Size = new System.Drawing.Size(277, 36);
            this.kryptonLabel1.TabIndex = 8;
            this.kryptonLabel1.Text = "\r\nYour Installation Path will be Saved automatically";
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            this.kryptonLabel1.Values.Text = "\r\nYour Installation Path will be Saved automatically";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(152, 98);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(13, 20);
            this.textBox3.TabIndex = 9;
            this.textBox3.Visible = false;
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.Description = "Choose the Path to your \"Armed Assault II\" Installation:";
            this.folderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.MyComputer;
            this.folderBrowserDialog1.HelpRequest += new System.EventHandler(this.folderBrowserDialog1_HelpRequest);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // toolTip1
            // 
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "Info";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = Properties.Resources.LB;
            this.pictureBox1.Location = new System.Drawing.Point(558, 408);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(202, 59);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox1, "Click here to visit \r\nNorthwind Multigaming Community");
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // checkBox3
            // 
            this.checkBox3.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBox3.Location = new System.Drawing.Point(218, 38);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.checkBox3.Size = new System.Drawing.Size(95, 20);
            this.checkBox3.TabIndex = 45;
            this.checkBox3.Text = "WinXP Mode";
            this.toolTip1.SetToolTip(this.checkBox3, "Windows XP Mode\r\n-----------------------------------------\r\nCommandline: -winxp");
            this.checkBox3.Values.ExtraText = "";
            this.checkBox3.Values.Image = null;
            this.checkBox3.Values.Text = "WinXP Mode";
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // checkBox10
            // 
            this.checkBox10.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBox10.Location = new System.Drawing.Point(218, 14);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.checkBox10.Size = new System.Drawing.Size(106, 20);
            this.checkBox10.TabIndex = 44;
            this.checkBox10.Text = "Force DirectX 9";
            this.toolTip1.SetToolTip(this.checkBox10, "Forces DirectX 9 Mode\r\n-----------------------------------------\r\nCommandline: -forcedirectdx9");
            this.checkBox10.Values.ExtraText = "";
            this.checkBox10.Values.Image = null;
            this.checkBox10.Values.Text = "Force DirectX 9";
            this.checkBox10.CheckedChanged += new System.EventHandler(this.checkBox10_CheckedChanged);
            // 
            // checkBox4
            // 
            this.checkBox4.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBox4.Location = new System.Drawing.Point(324, 14);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.checkBox4.Size = new System.Drawing.Size(78, 20);
            this.checkBox4.TabIndex = 46;
            this.checkBox4.Text = "No Sound";
            this.toolTip1.SetToolTip(this.checkBox4, "No sound output\r\n-----------------------------------------\r\nCommandline: -nosound");
            this.checkBox4.Values.ExtraText = "";
            this.checkBox4.Values.Image = null;
            this.checkBox4.Values.Text = "No Sound";
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBox1.Location = new System.Drawing.Point(324, 38);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.checkBox1.Size = new System.Drawing.Size(69, 20);
            this.checkBox1.TabIndex = 47;
            this.checkBox1.Text = "No Intro";
            this.toolTip1.SetToolTip(this.checkBox1, "Disables the Intro Movies\r\n-----------------------------------------\r\nCommandline: -nosplash\r\n");
            this.checkBox1.Values.ExtraText = "";
            this.checkBox1.Values.Image = null;
            this.checkBox1.Values.Text = "No Intro";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox5
            // 
            this.checkBox5.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBox5.Location = new System.Drawing.Point(404, 14);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.checkBox5.Size = new System.Drawing.Size(82, 20);
            this.checkBox5.TabIndex = 48;
            this.checkBox5.Text = "Windowed";
            this.toolTip1.SetToolTip(this.checkBox5, "Runs ArmA II in Windowed Mode\r\n-----------------------------------------\r\nCommandline: -window\r\n");
            this.checkBox5.Values.ExtraText = "";
            this.checkBox5.Values.Image = null;
            this.checkBox5.Values.Text = "Windowed";
            this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
            // 
            // checkBox12
            // 
            this.checkBox12.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBox12.Location = new System.Drawing.Point(404, 38);
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.checkBox12.Size = new System.Drawing.Size(77, 20);
            this.checkBox12.TabIndex = 49;
            this.checkBox12.Text = "No World";
            this.toolTip1.SetToolTip(this.checkBox12, "Disables the Background World by Startup\r\ne.g. the Big Carrier in Serverlist.\r\n-----------------------------------------\r\nCommandline: -world=empty\r\n\r\n");
            this.checkBox12.Values.ExtraText = "";
            this.checkBox12.Values.Image = null;
            this.checkBox12.Values.Text = "No World";
            this.checkBox12.CheckedChanged += new System.EventHandler(this.checkBox12_CheckedChanged);
            // 
            // checkBox8
            // 
            this.checkBox8.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBox8.Location = new System.Drawing.Point(7, 16);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.checkBox8.Size = new System.Drawing.Size(121, 20);
            this.checkBox8.TabIndex = 11;
            this.checkBox8.Text = "Connect to Server";
            this.toolTip1.SetToolTip(this.checkBox8, "Allows the Game to Connect \r\non Start to a Dedicated Server\r\n-----------------------------------------\r\nCommandline: -connect\r\nCommandline2: -password\r\n");
            this.checkBox8.Values.ExtraText = "";
            this.checkBox8.Values.Image = null;
            this.checkBox8.Values.Text = "Connect to Server";
            this.checkBox8.CheckedChanged += new System.EventHandler(this.checkBox8_CheckedChanged);
            // 
            // checkBox6
            // 
            this.checkBox6.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBox6.Location = new System.Drawing.Point(138, 16);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.checkBox6.Size = new System.Drawing.Size(61, 20);
            this.checkBox6.TabIndex = 12;
            this.checkBox6.Text = "Netlog";
            this.toolTip1.SetToolTip(this.checkBox6, "Enables ArmA multiplayer \r\nnetwork traffic logging\r\n-----------------------------------------\r\nCommandline: -netlog\r\n");
            this.checkBox6.Values.ExtraText = "";
            this.checkBox6.Values.Image = null;
            this.checkBox6.Values.Text = "Netlog";
            this.checkBox6.CheckedChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox2.ErrorImage = null;
            this.pictureBox2.InitialImage = Properties.Resources.ajax_loader;
            this.pictureBox2.Location = new System.Drawing.Point(4, 373);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(560, 95);
            this.pictureBox2.TabIndex = 21;
            this.pictureBox2.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.checkedListBox1);
            this.groupBox1.Controls.Add(this.checkBox2);
            this.groupBox1.Controls.Add(this.button7);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(4, 137);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(295, 168);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Mod Selection";
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.InputControlStandalone;
            this.checkedListBox1.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.InputControlStandalone;
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.Enabled = false;
            this.checkedListBox1.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.checkedListBox1.Location = new System.Drawing.Point(3, 39);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.checkedListBox1.Size = new System.Drawing.Size(289, 125);
            this.checkedListBox1.Sorted = true;
            this.checkedListBox1.TabIndex = 42;
            this.checkedListBox1.SelectedIndexChanged += new System.EventHandler(this.checkedListBox1_SelectedIndexChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBox2.Location = new System.Drawing.Point(5, 15);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.checkBox2.Size = new System.Drawing.Size(110, 20);
            this.checkBox2.TabIndex = 41;
            this.checkBox2.Text = "Start with Mods";
            this.checkBox2.Values.ExtraText = "";
            this.checkBox2.Values.Image = null;
            this.checkBox2.Values.Text = "Start with Mods";
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // button7
            // 
            this.button7.AutoSize = true;
            this.button7.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.button7.Location = new System.Drawing.Point(229, 11);
            this.button7.Name = "button7";
            this.button7.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.button7.Size = new System.Drawing.Size(61, 24);
            this.button7.StateNormal.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Stretch;
            this.button7.TabIndex = 32;
            this.button7.Text = "Refresh";
            this.button7.Values.ExtraText = "";
            this.button7.Values.Image = null;
            this.button7.Values.ImageStates.ImageCheckedNormal = null;
            this.button7.Values.ImageStates.ImageCheckedPressed = null;
            this.button7.Values.ImageStates.ImageCheckedTracking = null;
            this.button7.Values.Text = "Refresh";
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Enabled = false;
            this.label8.Location = new System.Drawing.Point(0, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(295, 13);
            this.label8.TabIndex = 20;
            this.label8.Text = "________________________________________________";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.textBox4);
            this.groupBox4.Controls.Add(this.checkBox12);
            this.groupBox4.Controls.Add(this.checkBox5);
            this.groupBox4.Controls.Add(this.checkBox1);
            this.groupBox4.Controls.Add(this.checkBox4);
            this.groupBox4.Controls.Add(this.checkBox3);
            this.groupBox4.Controls.Add(this.checkBox10);
            this.groupBox4.Controls.Add(this.comboBox1);
            this.groupBox4.Controls.Add(this.checkBox9);
            this.groupBox4.Controls.Add(this.checkBox7);
            this.groupBox4.Location = new System.Drawing.Point(301, 137);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(497, 64);
            this.groupBox4.TabIndex = 18;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Misc Options";
            // 
            // textBox4
            // 
            this.textBox4.Enabled = false;
            this.textBox4.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.textBox4.Location = new System.Drawing.Point(144, 15);
            this.textBox4.Name = "textBox4";
            this.textBox4.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.textBox4.Size = new System.Drawing.Size(68, 20);
            this.textBox4.TabIndex = 50;
            this.textBox4.TextChanged += new System.EventHandler(this.textBox4_TextChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.comboBox1.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.DropDownWidth = 67;
            this.comboBox1.Enabled = false;
            this.comboBox1.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.comboBox1.Items.AddRange(new object[] {
            "2 Cores",
            "4 Cores",
            "6 Cores",
            "8 Cores"});
            this.comboBox1.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.comboBox1.Location = new System.Drawing.Point(144, 37);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.comboBox1.Size = new System.Drawing.Size(68, 21);
            this.comboBox1.TabIndex = 11;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // checkBox9
            // 
            this.checkBox9.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBox9.Location = new System.Drawing.Point(7, 38);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.checkBox9.Size = new System.Drawing.Size(111, 20);
            this.checkBox9.TabIndex = 43;
            this.checkBox9.Text = "Multi-Core CPU:";
            this.checkBox9.Values.ExtraText = "";
            this.checkBox9.Values.Image = null;
            this.checkBox9.Values.Text = "Multi-Core CPU:";
            this.checkBox9.CheckedChanged += new System.EventHandler(this.checkBox9_CheckedChanged);
            // 
            // checkBox7
            // 
            this.checkBox7.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBox7.Location = new System.Drawing.Point(7, 14);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.checkBox7.Size = new System.Drawing.Size(143, 20);
            this.checkBox7.TabIndex = 42;
            this.checkBox7.Text = "Max. Memory (in MB):";
            this.checkBox7.Values.ExtraText = "";
            this.checkBox7.Values.Image = null;
            this.checkBox7.Values.Text = "Max. Memory (in MB):";
            this.checkBox7.CheckedChanged += new System.EventHandler(this.checkBox7_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.textBox6);
            this.groupBox5.Controls.Add(this.textBox8);
            this.groupBox5.Controls.Add(this.textBox5);
            this.groupBox5.Controls.Add(this.button2);
            this.groupBox5.Controls.Add(this.checkBox6);
            this.groupBox5.Controls.Add(this.checkBox8);
            this.groupBox5.Controls.Add(this.kryptonLabel4);
            this.groupBox5.Controls.Add(this.kryptonLabel6);
            this.groupBox5.Controls.Add(this.kryptonLabel5);
            this.groupBox5.Location = new System.Drawing.Point(301, 239);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(497, 66);
            this.groupBox5.TabIndex = 19;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Auto-Connect";
            // 
            // textBox6
            // 
            this.textBox6.Enabled = false;
            this.textBox6.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.textBox6.Location = new System.Drawing.Point(390, 42);
            this.textBox6.Name = "textBox6";
            this.textBox6.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.textBox6.PasswordChar = '*';
            this.textBox6.Size = new System.Drawing.Size(100, 20);
            this.textBox6.TabIndex = 46;
            this.textBox6.TextChanged += new System.EventHandler(this.textBox6_TextChanged);
            // 
            // textBox8
            // 
            this.textBox8.Enabled = false;
            this.textBox8.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.textBox8.Location = new System.Drawing.Point(247, 42);
            this.textBox8.Name = "textBox8";
            this.textBox8.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.textBox8.Size = new System.Drawing.Size(78, 20);
            this.textBox8.TabIndex = 45;
            this.textBox8.TextChanged += new System.EventHandler(this.textBox8_TextChanged);
            // 
            // textBox5
            // 
            this.textBox5.Enabled = false;
            this.textBox5.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.textBox5.Location = new System.Drawing.Point(57, 42);
            this.textBox5.Name = "textBox5";
            this.textBox5.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.textBox5.Size = new System.Drawing.Size(118, 20);
            this.textBox5.TabIndex = 44;
            this.textBox5.TextChanged += new System.EventHandler(this.textBox5_TextChanged);
            // 
            // button2
            // 
            this.button2.AutoSize = true;
            this.button2.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.button2.Location = new System.Drawing.Point(321, 13);
            this.button2.Name = "button2";
            this.button2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.button2.Size = new System.Drawing.Size(171, 24);
            this.button2.TabIndex = 43;
            this.button2.Text = "Serverlist";
            this.button2.Values.ExtraText = "";
            this.button2.Values.Image = null;
            this.button2.Values.ImageStates.ImageCheckedNormal = null;
            this.button2.Values.ImageStates.ImageCheckedPressed = null;
            this.button2.Values.ImageStates.ImageCheckedTracking = null;
            this.button2.Values.Text = "Serverlist";
            this.button2.Visible = false;
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonLabel4.Location = new System.Drawing.Point(2, 42);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel4.Size = new System.Drawing.Size(61, 20);
            this.kryptonLabel4.TabIndex = 47;
            this.kryptonLabel4.Text = "Server IP:";
            this.kryptonLabel4.Values.ExtraText = "";
            this.kryptonLabel4.Values.Image = null;
            this.kryptonLabel4.Values.Text = "Server IP:";
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonLabel6.Location = new System.Drawing.Point(329, 42);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel6.Size = new System.Drawing.Size(65, 20);
            this.kryptonLabel6.TabIndex = 49;
            this.kryptonLabel6.Text = "Password:";
            this.kryptonLabel6.Values.ExtraText = "";
            this.kryptonLabel6.Values.Image = null;
            this.kryptonLabel6.Values.Text = "Password:";
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonLabel5.Location = new System.Drawing.Point(181, 42);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel5.Size = new System.Drawing.Size(73, 20);
            this.kryptonLabel5.TabIndex = 48;
            this.kryptonLabel5.Text = "Server Port:";
            this.kryptonLabel5.Values.ExtraText = "";
            this.kryptonLabel5.Values.Image = null;
            this.kryptonLabel5.Values.Text = "Server Port:";
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(188, 98);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(14, 20);
            this.textBox7.TabIndex = 25;
            this.textBox7.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(305, 204);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(38, 13);
            this.label9.TabIndex = 13;
            this.label9.Text = "Note:";
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Northwind ArmA II Launcher";
            this.notifyIcon1.Visible = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.updateToolStripMenuItem,
            this.toolStripMenuItem4,
            this.visitBeldeviaToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.supportToolStripMenuItem,
            this.toolStripMenuItem3,
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(178, 148);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(177, 22);
            this.toolStripMenuItem2.Text = "Launch ArmA II";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // updateToolStripMenuItem
            // 
            this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            this.updateToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.updateToolStripMenuItem.Text = "Update";
            this.updateToolStripMenuItem.Click += new System.EventHandler(this.updateToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(174, 6);
            // 
            // visitBeldeviaToolStripMenuItem
            // 
            this.visitBeldeviaToolStripMenuItem.Name = "visitBeldeviaToolStripMenuItem";
            this.visitBeldeviaToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.visitBeldeviaToolStripMenuItem.Text = "Visit Northwind";
            this.visitBeldeviaToolStripMenuItem.Click += new System.EventHandler(this.visitBeldeviaToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // supportToolStripMenuItem
            // 
            this.supportToolStripMenuItem.Name = "supportToolStripMenuItem";
            this.supportToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.supportToolStripMenuItem.Text = "Support";
            this.supportToolStripMenuItem.Click += new System.EventHandler(this.supportToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(174, 6);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(177, 22);
            this.toolStripMenuItem1.Text = "Close";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // button3
            // 
            this.button3.AutoSize = true;
            this.button3.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.button3.Location = new System.Drawing.Point(713, 474);
            this.button3.Name = "button3";
            this.button3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.button3.Size = new System.Drawing.Size(86, 24);
            this.button3.TabIndex = 36;
            this.button3.Text = "Close";
            this.button3.Values.ExtraText = "";
            this.button3.Values.Image = null;
            this.button3.Values.ImageStates.ImageCheckedNormal = null;
            this.button3.Values.ImageStates.ImageCheckedPressed = null;
            this.button3.Values.ImageStates.ImageCheckedTracking = null;
            this.button3.Values.Text = "Close";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.AutoSize = true;
            this.button4.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.button4.Location = new System.Drawing.Point(643, 474);
            this.button4.Name = "button4";
            this.button4.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.button4.Size = new System.Drawing.Size(64, 24);
            this.button4.TabIndex = 35;
            this.button4.Text = "About";
            this.button4.Values.ExtraText = "";
            this.button4.Values.Image = null;
            this.button4.Values.ImageStates.ImageCheckedNormal = null;
            this.button4.Values.ImageStates.ImageCheckedPressed = null;
            this.button4.Values.ImageStates.ImageCheckedTracking = null;
            this.button4.Values.Text = "About";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // checkBox11
            // 
            this.checkBox11.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBox11.Location = new System.Drawing.Point(302, 476);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.checkBox11.Size = new System.Drawing.Size(88, 20);
            this.checkBox11.TabIndex = 33;
            this.checkBox11.Text = "Autoupdate";
            this.checkBox11.Values.ExtraText = "";
            this.checkBox11.Values.Image = null;
            this.checkBox11.Values.Text = "Autoupdate";
            this.checkBox11.CheckedChanged += new System.EventHandler(this.checkBox11_CheckedChanged);
            // 
            // miniMize
            // 
            this.miniMize.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.miniMize.Location = new System.Drawing.Point(5, 476);
            this.miniMize.Name = "miniMize";
            this.miniMize.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.miniMize.Size = new System.Drawing.Size(133, 20);
            this.miniMize.TabIndex = 34;
            this.miniMize.Text = "Minimize on Launch";
            this.miniMize.Values.ExtraText = "";
            this.miniMize.Values.Image = null;
            this.miniMize.Values.Text = "Minimize on Launch";
            this.miniMize.CheckedChanged += new System.EventHandler(this.miniMize_CheckedChanged);
            // 
            // button1
            // 
            this.button1.AutoSize = true;
            this.button1.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.button1.Location = new System.Drawing.Point(141, 474);
            this.button1.Name = "button1";
            this.button1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.button1.Size = new System.Drawing.Size(132, 24);
            this.button1.TabIndex = 32;
            this.button1.Text = "Launch ArmA II";
            this.button1.Values.ExtraText = "";
            this.button1.Values.Image = null;
            this.button1.Values.ImageStates.ImageCheckedNormal = null;
            this.button1.Values.ImageStates.ImageCheckedPressed = null;
            this.button1.Values.ImageStates.ImageCheckedTracking = null;
            this.button1.Values.Text = "Launch ArmA II";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button8
            // 
            this.button8.AutoSize = true;
            this.button8.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.button8.Location = new System.Drawing.Point(394, 474);
            this.button8.Name = "button8";
            this.button8.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.button8.Size = new System.Drawing.Size(132, 24);
            this.button8.TabIndex = 31;
            this.button8.Text = "Check for Update";
            this.button8.Values.ExtraText = "";
            this.button8.Values.Image = null;
            this.button8.Values.ImageStates.ImageCheckedNormal = null;
            this.button8.Values.ImageStates.ImageCheckedPressed = null;
            this.button8.Values.ImageStates.ImageCheckedTracking = null;
            this.button8.Values.Text = "Check for Update";
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.AutoSize = false;
            this.kryptonBorderEdge1.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.kryptonBorderEdge1.Location = new System.Drawing.Point(-24, 470);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(1000, 1);
            this.kryptonBorderEdge1.TabIndex = 9;
            this.kryptonBorderEdge1.Text = "kryptonBorderEdge1";
            // 
            // textBox2
            // 
            this.textBox2.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.textBox2.Location = new System.Drawing.Point(308, 321);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.textBox2.ReadOnly = true;
            this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox2.Size = new System.Drawing.Size(394, 43);
            this.textBox2.TabIndex = 40;
            // 
            // button6
            // 
            this.button6.AutoSize = true;
            this.button6.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.button6.Location = new System.Drawing.Point(705, 321);
            this.button6.Name = "button6";
            this.button6.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.button6.Size = new System.Drawing.Size(86, 43);
            this.button6.TabIndex = 39;
            this.button6.Text = "Show Output";
            this.button6.Values.ExtraText = "";
            this.button6.Values.Image = null;
            this.button6.Values.ImageStates.ImageCheckedNormal = null;
            this.button6.Values.ImageStates.ImageCheckedPressed = null;
            this.button6.Values.ImageStates.ImageCheckedTracking = null;
            this.button6.Values.Text = "Show Output";
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(302, 307);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(497, 66);
            this.groupBox3.TabIndex = 41;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Debug";
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonLabel3.Location = new System.Drawing.Point(345, 201);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel3.Size = new System.Drawing.Size(415, 36);
            this.kryptonLabel3.TabIndex = 42;
            this.kryptonLabel3.Text = "Too high Settings may Damage your Computer's Hardware, \r\n the Developer of this Program is not Responsible for any kind of Damage.\r\n";
            this.kryptonLabel3.Values.ExtraText = "";
            this.kryptonLabel3.Values.Image = null;
            this.kryptonLabel3.Values.Text = "Too high Settings may Damage your Computer's Hardware, \r\n the Developer of this Program is not Responsible for any kind of Damage.\r\n";
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonLabel7.Location = new System.Drawing.Point(562, 372);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel7.Size = new System.Drawing.Size(140, 20);
            this.kryptonLabel7.TabIndex = 43;
            this.kryptonLabel7.Text = "Serverpassword: <password>";
            this.kryptonLabel7.Values.ExtraText = "";
            this.kryptonLabel7.Values.Image = null;
            this.kryptonLabel7.Values.Text = "Serverpassword: <password>";
            // 
            // linkLabel1
            // 
            this.linkLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.linkLabel1.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.AlwaysUnderline;
            this.linkLabel1.Location = new System.Drawing.Point(562, 386);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.linkLabel1.Size = new System.Drawing.Size(165, 20);
            this.linkLabel1.TabIndex = 44;
            this.linkLabel1.Text = "Northwind Teamspeak 2";
            this.linkLabel1.Values.ExtraText = "";
            this.linkLabel1.Values.Image = null;
            this.linkLabel1.Values.Text = "Northwind Teamspeak 2";
            this.linkLabel1.LinkClicked += new System.EventHandler(this.linkLabel1_LinkClicked);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.BackgroundImage = Properties.Resources.arma2_launcher_head1;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(800, 499);
            this.Controls.Add(this.kryptonLabel3);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.kryptonBorderEdge1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.checkBox11);
            this.Controls.Add(this.miniMize);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.textBox7);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.kryptonLabel7);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMain;
            this.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.FormMain;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ArmA II Launcher";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Windows Forms and the folder browser dialog need a single-threaded apartment on the UI
        /// thread.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Constructing the form does all setup, including the registry restore and the
            // optional update check; Run then pumps messages until Application.Exit is called or
            // the form closes.
            Application.Run(new Form1());
        }

        /// <summary>
        /// Starts loading the server banner without blocking the UI, then creates a Windows Forms
        /// timer that reloads it every 5000 ms. The timer ticks on the UI thread, so its handler
        /// can touch the picture box directly.
        /// </summary>
        public void LoadImage()
        {
            pictureBox2.LoadAsync("http://cache.www.gametracker.com/server_info/203.0.113.10:50560/b_560x95.png");
            System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
            timer1.Tick += new EventHandler(timer1_Tick);
            timer1.Interval = 5000; // in miliseconds
            timer1.Start();
        }

        /// <summary>
        /// Repaints the current image, then requests a fresh copy of the same banner; LoadAsync
        /// replaces the picture when that download completes.
        /// </summary>
        private void timer1_Tick(Object sender, EventArgs e)
        {
            pictureBox2.Refresh();
            pictureBox2.LoadAsync("http://cache.www.gametracker.com/server_info/203.0.113.10:50560/b_560x95.png");
        }

        /// <summary>
        /// Version text read from the downloaded file and shown in the update prompt.
        /// </summary>
        string UpdateVer = "";
        /// <summary>
        /// Set to "1" only by the check-for-update button. check_version uses it to decide whether
        /// to report a "no update" result or an error to the user, so the automatic check started
        /// from the constructor stays quiet.
        /// </summary>
        string buttonUpdate = "";

        /// <summary>
        /// Requires the toolkit assembly in the current working directory, and without it the form
        /// is never initialized. Otherwise it builds the controls, starts the banner when a
        /// connection is reported, and restores saved state from the registry. On a first run it
        /// creates the key with a default path instead.
        /// </summary>
        public Form1()
        {
            // The relative path is resolved against the process's current directory, which need
            // not be the executable's folder.
            if (!File.Exists(@"ComponentFactory.Krypton.Toolkit.dll"))
            {
                if (System.Windows.Forms.MessageBox.Show("Error: You need to Download the Setup first,\nsome Files are missing.\n\nWould you like to Download the Setup now?", "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == System.Windows.Forms.DialogResult.Yes)
                {
                    Process.Start("http://arma2launcher.northwind.example/viewpage.php?page_id=2");

                    // Whichever answer is given, each process with this fixed name is killed; the
                    // Yes branch first opens the setup download page in the default browser.
                    Process[] launcherProcesses = Process.GetProcessesByName("ArmA II Launcher");
                    foreach (Process proc in launcherProcesses)
                    {
                        proc.Kill();
                    }
                }
                else
                {
                    Process[] launcherProcesses = Process.GetProcessesByName("ArmA II Launcher");
                    foreach (Process proc in launcherProcesses)
                    {
                        proc.Kill();
                    }
                }
               
            }
            else
            {

                InitializeComponent();
                this.AcceptButton = button1;
                // The banner and its refresh timer start only if a connection is detected at this
                // moment; a connection that appears later does not start them.
                if (NetworkHandler.HasActiveConnection())
                {
                    LoadImage();
                }

                // Opened writable because restoring the control states below fires handlers that
                // write back to this same key.
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                if (regKey != null)
                {

                    //Var 1
                    string regPath = (string)regKey.GetValue(@"ExePath");
                    // A missing path is seeded with the drive root, so the mod scan below has a
                    // directory to search.
                    if (regPath == null)
                    {
                        regKey.SetValue(@"ExePath", @"C:\", RegistryValueKind.String);
                    }

                    //Set Version

                    regKey.SetValue(@"Version", "1.49", RegistryValueKind.String);

                    // The version stored just above is read straight back for the title, which
                    // therefore ends with "v1.49".
                    this.Text = "Northwind ArmA II Launcher v" + (string)regKey.GetValue(@"Version");

                    //Var 2
                    string regPath2 = (string)regKey.GetValue(@"ExePath");
                    // Setting the text fires textBox1_TextChanged, which writes the same path
                    // back.
                    textBox1.Text = regPath2;

                    // The list is cleared before the scan, so this restore and the Refresh button
                    // produce the same list.
                    checkedListBox1.Items.Clear(); 
                    // Any failure in this block, such as a stored path that no longer exists, is
                    // swallowed and leaves the list with whatever was added before the failure.
                    try
                    {                        
                        //Var 3
                        foreach (string d in System.IO.Directory.GetDirectories(regPath2, "@*"))
                        {
                            // GetFileName returns the last path segment, e.g. "C:\Game\@Extra"
                            // gives "@Extra", and Substring(1) drops the '@' so the list shows
                            // "Extra".
                            checkedListBox1.Items.Add(System.IO.Path.GetFileName(d).Substring(1));
                        }

                        // Checked indices are stored as a comma-separated list such as "0,2".
                        if (!String.IsNullOrEmpty(Properties.Settings.Default.CheckedItems))
                        {
                            //var 5
                            string checkedItems = Properties.Settings.Default.CheckedItems;                            
                            //Var 6
                            foreach(string item in checkedItems.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                            {
                                int index;
                                //Var 7
                                if (Int32.TryParse(item, out index))
                                {
                                    // Only indices that still exist are checked again. With three
                                    // items, "0,2,5" checks items 0 and 2 and skips 5, since 3 >=
                                    // 6 is false; entries that are not numbers fail TryParse and
                                    // are skipped too.
                                    if (checkedListBox1.Items.Count >= index + 1)
                                    {
                                        checkedListBox1.SetItemChecked(index, true);
                                    }
                                }
                            }
                        }

                    }
                    catch
                    {
                        
                    }

                    //Var 17
                    string regPath17 = (string)regKey.GetValue(@"World");
                    
                    // Every flag below is stored as the string "1" or "0". Only an exact "1"
                    // checks the box, so a missing value (null) or anything else keeps the
                    // designer default. Setting Checked fires the matching handler, which rewrites
                    // the same value.
                    if (regPath17 == "1")
                    {
                       this.checkBox12.Checked = true;
                    }
                    

                    //Var 23
                    string regPath23 = (string)regKey.GetValue(@"AutoUpdate");

                    // The automatic version check runs only when this flag is set and a connection
                    // is reported. buttonUpdate is still empty at this point, so a result with no
                    // update produces no message.
                    if (regPath23 == "1")
                    {
                        this.checkBox11.Checked = true;

                        if (Form1.NetworkHandler.HasActiveConnection())
                        {
                            thread_check_version();
                        }
                    }

                    //Var 18
                    string regPath18 = (string)regKey.GetValue(@"NoIntro");

                    if (regPath18 == "1")
                    {
                        this.checkBox1.Checked = true;
                    }

                    //Var 19
                    string regPath19 = (string)regKey.GetValue(@"MiniMized");

                    if (regPath19 == "1")
                    {
                        this.miniMize.Checked = true;
                    }

                    //Var 20
                    string regPath20 = (string)regKey.GetValue(@"ModLaunch");

                    // Turning on mod launching also unlocks the list, so the restored checks can
                    // be changed.
                    if (regPath20 == "1")
                    {
                      this.checkBox2.Checked = true;
                      this.checkedListBox1.Enabled = true;
                    }

                    //Var 21
                    string regPath21 = (string)regKey.GetValue(@"XpMode");

                    if (regPath21 == "1")
                    {
                        this.checkBox3.Checked = true;
                    }

                    //Var 22
                    string regPath22 = (string)regKey.GetValue(@"NoSound");

                    if (regPath22 == "1")
                    {
                        this.checkBox4.Checked = true;
                    }

                    //Var 24
                    string regPath24 = (string)regKey.GetValue(@"Windowed");

                    if (regPath24 == "1")
                    {
                        this.checkBox5.Checked = true;
                    }
                    //Var 26
                    string regPath26 = (string)regKey.GetValue(@"NetLog");

                    if (regPath26 == "1")
                    {
                        this.checkBox6.Checked = true;
                    }
                    //Var 27
                    string regPath27 = (string)regKey.GetValue(@"DirectX");

                    if (regPath27 == "1")
                    {
                        this.checkBox10.Checked = true;
                    }

                    //Var 28
                    string regPath28 = (string)regKey.GetValue(@"MaxMem");

                    // The memory text is restored below whether or not this flag is set, so a
                    // value typed earlier reappears even while the box stays disabled.
                    if (regPath28 == "1")
                    {
                        this.checkBox7.Checked = true;
                        this.textBox4.Enabled = true;
                    }
                    //Var 29
                    string regPath29 = (string)regKey.GetValue(@"MaxMemString");

                    if (regPath29 != null)
                    {
                        this.textBox4.Text = regPath29;
                    }
                    //Var 30
                    string regPath30 = (string)regKey.GetValue(@"MultiCore");

                    if (regPath30 == "1")
                    {
                        this.checkBox9.Checked = true;
                        this.comboBox1.Enabled = true;
                    }
                    //var 31
                    string regPath31 = (string)regKey.GetValue(@"MultiCoreCount");

                    // Maps the stored core count back to the combo index in the designer's item
                    // order: "2"→0, "4"→1, "6"→2, "8"→3; any other value leaves no selection.
                    // Setting SelectedIndex fires comboBox1_SelectedIndexChanged, which writes the
                    // same count back.
                    if (regPath31 == "2")
                    {
                        comboBox1.SelectedIndex = 0;
                        comboBox1.SelectedItem = 0;
                    }

                    if (regPath31 == "4")
                    {
                        comboBox1.SelectedIndex = 1;
                        comboBox1.SelectedItem = 0;
                    }

                    if (regPath31 == "6")
                    {
                        comboBox1.SelectedIndex = 2;
                        comboBox1.SelectedItem = 0;
                    }

                    if (regPath31 == "8")
                    {
                        comboBox1.SelectedIndex = 3;
                        comboBox1.SelectedItem = 0;
                    }      


                    //Var 32
                    string regPath32 = (string)regKey.GetValue(@"AutoConnect");

                    // All three connect boxes follow the one AutoConnect flag, while their texts
                    // below are restored whether or not the flag is set.
                    if (regPath32 == "1")
                    {
                        this.checkBox8.Checked = true;
                        this.textBox5.Enabled = true;
                        this.textBox6.Enabled = true;
                        this.textBox8.Enabled = true;
                    }
                    //Var 33
                    string regPath33 = (string)regKey.GetValue(@"ConnectString");

                    // Each text assignment fires that box's TextChanged handler, which writes the
                    // value straight back under the same name.
                    if (regPath33 != null)
                    {
                        this.textBox5.Text = regPath33;
                    }

                    //Var 35
                    string regPath35 = (string)regKey.GetValue(@"AutoConnectPass");

                    if (regPath35 != null)
                    {
                        this.textBox6.Text = regPath35;
                    }

                    //var 36
                    string regPath36 = (string)regKey.GetValue(@"ConnectPort");

                    if (regPath36 != null)
                    {
                        this.textBox8.Text = regPath36;
                    }                   

                }
                else
                {
                    // First run: creates the parent and child keys and seeds only the path. The
                    // controls keep their designer defaults for this session, and textBox1 is not
                    // filled from the new value until the next start.
                    Registry.CurrentUser.CreateSubKey(@"Software\\norrenex", RegistryKeyPermissionCheck.ReadWriteSubTree);
                    Registry.CurrentUser.CreateSubKey(@"Software\\norrenex\\Arma2Launcher", RegistryKeyPermissionCheck.ReadWriteSubTree);
                    regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                    regKey.SetValue("ExePath", @"C:\", RegistryValueKind.String);
                    
                }
            }
            
        }

        /// <summary>
        /// Shows the about window modally; the main form stays blocked until that window closes.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            about myWindow = new about();
            myWindow.ShowDialog();
        }

        /// <summary>
        /// Saves the checked mod indices as a comma list, e.g. items 1 and 3 checked gives "1,3",
        /// then ends the message loop. The tray menu's Close item calls this with null arguments,
        /// which the method never reads.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            string checkedItems = string.Empty;
            for (int i = 0; i < checkedListBox1.CheckedIndices.Count; i++)
            {
                // The comma is added only once the string is non-empty, so the list never starts
                // with a separator.
                checkedItems += (string.IsNullOrEmpty(checkedItems) ? string.Empty : ",")
                    + Convert.ToString(checkedListBox1.CheckedIndices[i]);
            }

            Properties.Settings.Default.CheckedItems = checkedItems;
            Properties.Settings.Default.Save();

            Application.Exit();
        }

        /// <summary>
        /// Builds the game command line from the current control states and starts the executable
        /// in the chosen folder. Each switch has its own variable, which stays empty unless its box
        /// is checked. They are joined in a fixed order: -nosplash, -world=empty, -winxp,
        /// -forcedirectdx9, -nosound, -window, -netlog, -maxmem, -cpuCount, -connect, -port,
        /// -password, then the mod list. For example, No Intro plus Windowed gives " -nosplash
        /// -window". The tray menu's launch item calls this with null arguments.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Opened read-only; it is used only for the stored core count below.
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher");
            //Var 25                
            string Option1 = "";
            string Option2 = "";
            string Option3 = "";
            string Option4 = "";
            string Option5 = "";
            string Option6 = "";
            string Option7 = "";
            string Option8 = "";
            string Option9 = "";
            string Option10 = "";
            string Option11 = "";
            string Option13 = "";

            //Var 17
            if (checkBox12.Checked)
            {
                Option13 = " -world=empty";
            }

            //Var 18
            if (checkBox1.Checked)
            {
                Option1 = " -nosplash";
            }

            //Var 21
            if (checkBox3.Checked)
            {
                Option2 = " -winxp";
            }

            //Var 22
            if (checkBox4.Checked)
            {
                Option3 = " -nosound";
            }

            //Var 24
            if (checkBox5.Checked)
            {
                Option4 = " -window";
            }

            //Var 25 
            if (checkBox6.Checked)
            {
                Option5 = " -netlog";
            }
            //Var 28
            if (checkBox7.Checked && textBox4.Text != "")
            {
                // The memory value is passed through as typed, e.g. "1024" gives " -maxmem=1024";
                // an empty box leaves the switch out even when the option is checked.
                Option6 = " -maxmem=" + textBox4.Text;
            }

            //Var 31
            if (checkBox9.Checked && !String.IsNullOrEmpty((string)regKey.GetValue("MultiCoreCount")))
            {
                // The core count comes from the registry value written by the combo handler, not
                // from the combo itself; e.g. index 1 stored "4", which yields " -cpuCount=4".
                Option7 = " -cpuCount=" + (string)regKey.GetValue("MultiCoreCount");
            }

            //Var 32-34
            if (checkBox8.Checked && textBox5.Text != "" && textBox8.Text != "")
            {
                // Address and port are added together only when both boxes have text; the password
                // is optional and is appended after the port.
                Option8 = " -connect=" + textBox5.Text;
                Option11 = " -port=" + textBox8.Text;
            
                                
                if (textBox6.Text != "")
                {
                    Option9 = " -password=" + textBox6.Text;
                }                                   
            }

            //Var 27
            if (checkBox10.Checked)
            {
                Option10 = " -forcedirectdx9";
            }

            //MAIN
            string exeFile = @"\arma2.exe";


            // The executable name carries its own leading backslash, so the folder text is used
            // without a trailing one.
            string path = this.textBox1.Text;

            // A missing executable stops here with a dialog and an error line in the output box;
            // nothing is started and the window is not minimized.
            if (!File.Exists(path + exeFile))
            {                
                System.Windows.Forms.MessageBox.Show("Error: Could not find arma2.exe", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                textBox2.Text = "Error: Could not find arma2.exe";
                return;
            }

            else if (checkBox2.Checked)
            {
                //var 10 add all checked to a string
                textBox3.Text = "";
                // Both hidden buffers are reset first. The loop sets " -mod=" on each pass and
                // appends "@name;" for each checked item, so checking "A" and "B" gives "@A;@B;",
                // which is trimmed to " -mod=@A;@B". With nothing checked both buffers stay empty
                // and no switch is added.
                textBox7.Text = "";
                foreach (object checkedItem in checkedListBox1.CheckedItems)
                {
                    textBox7.Text = " -mod=";
                    textBox3.Text += "@" + checkedItem.ToString() + ";";
                }

                // The output box shows the full path followed by the arguments, while
                // Process.Start receives the path and the argument string separately.
                this.textBox2.Text = path + exeFile + Option1 + Option13 + Option2 + Option10 + Option3 + Option4 + Option5 + Option6 + Option7 + Option8 + Option11 + Option9 + textBox7.Text + textBox3.Text.TrimEnd(';');
                System.Diagnostics.Process.Start(path + exeFile, Option1 + Option13 + Option2 + Option10 + Option3 + Option4 + Option5 + Option6 + Option7 + Option8 + Option11 + Option9 + textBox7.Text + textBox3.Text.TrimEnd(';'));
            }
            else
            {
                this.textBox2.Text = path + exeFile + Option1 + Option13 + Option2 + Option10 + Option3 + Option4 + Option5 + Option6 + Option7 + Option8 + Option11 + Option9;
                System.Diagnostics.Process.Start(path + exeFile, Option1 + Option13 + Option2 + Option10 + Option3 + Option4 + Option5 + Option6 + Option7 + Option8 + Option11 + Option9);
            }
            // The window is minimized only after the start request has been made.
            if (miniMize.Checked)
            {
                this.WindowState = FormWindowState.Minimized;
            }

            
        }

        /// <summary>
        /// Lets the user pick the install folder, stores it and rescans its '@' folders. Unlike the
        /// constructor and the Refresh button, it does not apply the saved checks again, so the new
        /// list starts unchecked.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
          DialogResult result =   folderBrowserDialog1.ShowDialog();
            if (result == DialogResult.Cancel)
            {
                return;
            }
          string path = folderBrowserDialog1.SelectedPath; 
          // Assigning the text already fires textBox1_TextChanged, which stores the path; the
          // explicit write below stores the same value again.
          textBox1.Text = path;

            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
            regKey.SetValue(@"ExePath", this.textBox1.Text, RegistryValueKind.String);

            checkedListBox1.Items.Clear();    
 
            foreach (string d in System.IO.Directory.GetDirectories(path, "@*"))
            {
                checkedListBox1.Items.Add(System.IO.Path.GetFileName(d).Substring(1));
            } 
        }

        private void folderBrowserDialog1_HelpRequest(object sender, EventArgs e)
        {

        }

        public object SelectedValue { get; set; } 

        private void checkedListBox1_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each checkbox handler of this shape stores its state as "1" or "0" under one registry
        /// value, which the constructor reads back; this one covers minimizing after launch.
        /// </summary>
        private void miniMize_CheckedChanged(object sender, EventArgs e)
        {
            if (!miniMize.Checked)
            {
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                regKey.SetValue("MiniMized", "0", RegistryValueKind.String);            
                
            }
            else
            {
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                regKey.SetValue("MiniMized", "1", RegistryValueKind.String);
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBox1.Checked)
            {
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                regKey.SetValue("NoIntro", "0", RegistryValueKind.String);
            }
            else
            {
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                regKey.SetValue("NoIntro", "1", RegistryValueKind.String);
            }
        }         

        /// <summary>
        /// Besides storing the flag, it toggles whether the mod list can be edited. Checks in the
        /// list are kept while it is disabled, but launch ignores them unless this box is checked.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBox2.Checked)
            { 
               RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
               regKey.SetValue("ModLaunch", "0", RegistryValueKind.String);
               this.checkedListBox1.Enabled = false;
            }
            else
            {
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                regKey.SetValue("ModLaunch", "1", RegistryValueKind.String);
                this.checkedListBox1.Enabled = true;
            }
        }

        /// <summary>
        /// Clicking the logo opens the community home page in the default browser.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.northwind.example");
        }

        /// <summary>
        /// Saves the checked indices in the same comma format as the close button on every
        /// selection change, so the choice is kept even when the window is closed another way.
        /// </summary>
        private void checkedListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            string checkedItems = string.Empty;
            for (int i = 0; i < checkedListBox1.CheckedIndices.Count; i++)
            {
                checkedItems += (string.IsNullOrEmpty(checkedItems) ? string.Empty : ",") 
                    + Convert.ToString(checkedListBox1.CheckedIndices[i]);
            }

            Properties.Settings.Default.CheckedItems = checkedItems;
            Properties.Settings.Default.Save();
        }

        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if(!checkBox3.Checked)
            { 
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                regKey.SetValue("XpMode", "0", RegistryValueKind.String);
            }
            else
            {
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                regKey.SetValue("XpMode", "1", RegistryValueKind.String);
            }
        }

        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBox4.Checked)
            {
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                regKey.SetValue("NoSound", "0", RegistryValueKind.String);
            }
            else
            {
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                regKey.SetValue("NoSound", "1", RegistryValueKind.String);
            }
        }

        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBox5.Checked)
            {
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                regKey.SetValue("Windowed", "0", RegistryValueKind.String);
            }
            else
            {
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                regKey.SetValue("Windowed", "1", RegistryValueKind.String);
            }
        }

        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBox6.Checked)
            {
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                regKey.SetValue("NetLog", "0", RegistryValueKind.String);
            }
            else
            {
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                regKey.SetValue("NetLog", "1", RegistryValueKind.String);
            }
        }

        /// <summary>
        /// Also enables the memory box only while the option is on; the typed value itself is kept
        /// under a separate registry value.
        /// </summary>
        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBox7.Checked)
            {
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                regKey.SetValue("MaxMem", "0", RegistryValueKind.String);
                this.textBox4.Enabled = false;
            }
            else
            {
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                regKey.SetValue("MaxMem", "1", RegistryValueKind.String);
                this.textBox4.Enabled = true;
            }
        }

        /// <summary>
        /// Likewise gates the core-count combo; the stored count is left as it was when the option
        /// is turned off.
        /// </summary>
        private void checkBox9_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBox9.Checked)
            {
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                regKey.SetValue("MultiCore", "0", RegistryValueKind.String);
                this.comboBox1.Enabled = false;
            }
            else
            {
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                regKey.SetValue("MultiCore", "1", RegistryValueKind.String);
                this.comboBox1.Enabled = true;
            }
        }

        /// <summary>
        /// Enables or disables the address, password and port boxes together.
        /// </summary>
        private void checkBox8_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBox8.Checked)
            {
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                regKey.SetValue("AutoConnect", "0", RegistryValueKind.String);
                this.textBox5.Enabled = false;
                this.textBox6.Enabled = false;
                this.textBox8.Enabled = false;
            }
            else
            {
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                regKey.SetValue("AutoConnect", "1", RegistryValueKind.String);
                this.textBox5.Enabled = true;
                this.textBox6.Enabled = true;
                this.textBox8.Enabled = true;
            }
        }

        /// <summary>
        /// Writes the memory text on every keystroke, including an empty string once the box is
        /// cleared.
        /// </summary>
        private void textBox4_TextChanged(object sender, EventArgs e)
        {
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
            regKey.SetValue("MaxMemString", this.textBox4.Text, RegistryValueKind.String);
        }


        private void textBox5_TextChanged(object sender, EventArgs e)
        {
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
            regKey.SetValue("ConnectString", this.textBox5.Text, RegistryValueKind.String);
        }

        /// <summary>
        /// Turns the combo index into the core count used by -cpuCount: 0→"2", 1→"4", 2→"6", 3→"8".
        /// With no selection (index -1) nothing is written.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.comboBox1.SelectedIndex)
            {
                case 0:
                    RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                    regKey.SetValue("MultiCoreCount", "2", RegistryValueKind.String);
                    break;

                case 1:
                    RegistryKey regKey2 = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                    regKey2.SetValue("MultiCoreCount", "4", RegistryValueKind.String);
                    break;

                case 2:
                    RegistryKey regKey3 = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                    regKey3.SetValue("MultiCoreCount", "6", RegistryValueKind.String);
                    break;

                case 3:
                    RegistryKey regKey4 = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                    regKey4.SetValue("MultiCoreCount", "8", RegistryValueKind.String);
                    break;
            }
        }

        /// <summary>
        /// Builds the same argument string as button1_Click, with the same order and conditions,
        /// but only displays it and starts nothing. A change to one builder has to be mirrored in
        /// the other.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            textBox2.Text = "";
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher");
            //Var 25                
            string Option1 = "";
            string Option2 = "";
            string Option3 = "";
            string Option4 = "";
            string Option5 = "";
            string Option6 = "";
            string Option7 = "";
            string Option8 = "";
            string Option9 = "";
            string Option10 = "";
            string Option11 = "";
            string Option13 = "";

            //Var 17
            if (checkBox12.Checked)
            {
                Option13 = " -world=empty";
            }

            //Var 18
            if (checkBox1.Checked)
            {
                Option1 = " -nosplash";
            }

            //Var 21
            if (checkBox3.Checked)
            {
                Option2 = " -winxp";
            }

            //Var 22
            if (checkBox4.Checked)
            {
                Option3 = " -nosound";
            }

            //Var 24
            if (checkBox5.Checked)
            {
                Option4 = " -window";
            }

            //Var 25 
            if (checkBox6.Checked)
            {
                Option5 = " -netlog";
            }
            //Var 28
            if (checkBox7.Checked && textBox4.Text != "")
            {
                Option6 = " -maxmem=" + textBox4.Text;
            }

            //Var 31
            if (checkBox9.Checked && !String.IsNullOrEmpty((string)regKey.GetValue("MultiCoreCount")))
            {
                Option7 = " -cpuCount=" + (string)regKey.GetValue("MultiCoreCount");
            }

            //Var 32-34
            if (checkBox8.Checked && textBox5.Text != "" && textBox8.Text != "")
            {
                Option8 = " -connect=" + textBox5.Text;
                Option11 = " -port=" + textBox8.Text;


                if (textBox6.Text != "")
                {
                    Option9 = " -password=" + textBox6.Text;
                }
            }

            //Var 27
            if (checkBox10.Checked)
            {
                Option10 = " -forcedirectdx9";
            }

            //MAIN
            string exeFile = @"\arma2.exe";


            string path = this.textBox1.Text;

            // This error branch has no return; the else-if chain alone keeps the other branches
            // from running.
            if (!File.Exists(path + exeFile))
            {
                System.Windows.Forms.MessageBox.Show("Error: Could not find arma2.exe", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                textBox2.Text = "Error: Could not find arma2.exe";
            }

            else if (checkBox2.Checked)
            {
                //var 10 add all checked to a string
                textBox3.Text = "";
                textBox7.Text = "";
                foreach (object checkedItem in checkedListBox1.CheckedItems)
                {
                    textBox7.Text = " -mod=";
                    textBox3.Text += "@" + checkedItem.ToString() + ";";
                }

                this.textBox2.Text = path + exeFile + Option1 + Option13 + Option2 + Option10 + Option3 + Option4 + Option5 + Option6 + Option7 + Option8 + Option11 + Option9 + textBox7.Text + textBox3.Text.TrimEnd(';');
            }
            else
            {
                this.textBox2.Text = path + exeFile + Option1 + Option13 + Option2 + Option10 + Option3 + Option4 + Option5 + Option6 + Option7 + Option8 + Option11 + Option9;
            }
  
        }

        /// <summary>
        /// Stores the password text as typed under its own value; the constructor puts it back into
        /// the masked box.
        /// </summary>
        private void textBox6_TextChanged(object sender, EventArgs e)
        {
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
            regKey.SetValue("AutoConnectPass", this.textBox6.Text, RegistryValueKind.String);
        }

        /// <summary>
        /// Rescans the '@' folders of the path stored in the registry, not the path in the text
        /// box. It then applies the saved checked indices again with the same bounds rule as the
        /// constructor, and any exception leaves the list as far as it got.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher");
            string regPath = (string)regKey.GetValue(@"ExePath");

            checkedListBox1.Items.Clear();
            try
            {
                foreach (string d in System.IO.Directory.GetDirectories(regPath, "@*"))
                {
                    checkedListBox1.Items.Add(System.IO.Path.GetFileName(d).Substring(1));
                }

                if (!String.IsNullOrEmpty(Properties.Settings.Default.CheckedItems))
                {
                    //var 5
                    string checkedItems = Properties.Settings.Default.CheckedItems;
                    //Var 6
                    foreach (string item in checkedItems.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        int index;
                        //Var 7
                        if (Int32.TryParse(item, out index))
                        {
                            if (checkedListBox1.Items.Count >= index + 1)
                            {
                                checkedListBox1.SetItemChecked(index, true);
                            }
                        }
                    }
                }

            }
            catch
            {

            }
        }

        private void checkBox10_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBox10.Checked)
            {
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                regKey.SetValue("DirectX", "0", RegistryValueKind.String);
            }
            else
            {
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                regKey.SetValue("DirectX", "1", RegistryValueKind.String);
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://northwind.example/index.php?page=TeamSpeak");
        }

        /// <summary>
        /// Only stores the flag; the check itself runs at the next start when the flag is "1".
        /// </summary>
        private void checkBox11_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBox11.Checked)
            {
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                regKey.SetValue("AutoUpdate", "0", RegistryValueKind.String);
            }
            else
            {
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                regKey.SetValue("AutoUpdate", "1", RegistryValueKind.String);
            }
        }

        /// <summary>
        /// Synchronous download to a path relative to the current directory. A file already there
        /// is overwritten, and a network failure throws to the caller.
        /// </summary>
        public void Download(string fileUri, string fileName)
        {
            WebClient myWebClient = new WebClient();            
            myWebClient.DownloadFile(fileUri, fileName);
        }

        /// <summary>
        /// Runs check_version on a separate thread so the download does not block the UI; its
        /// results come back through Invoke.
        /// </summary>
        private void thread_check_version()
        {
            IntPtr handle = this.Handle; // the check answers through the form's handle, also when it starts in the constructor
            new Thread(new ThreadStart(check_version)).Start();
        }

        /// <summary>
        /// Runs on the UI thread from inside check_version's Invoke. It reads the downloaded
        /// version text again for the prompt. On Yes it deletes the file, starts the updater from
        /// the current directory and closes this form; on No it only deletes the file.
        /// </summary>
        private void update()
        {
            TextDatei f = new TextDatei();
            UpdateVer = f.ReadFile("version.txt");
            if (System.Windows.Forms.MessageBox.Show("There is a new Version available.\nWould you like to Update to the new Version: " + UpdateVer + " now?", "Update Notifier", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
            {
                File.Delete(@"version.txt");
                Process.Start("update.exe");
                this.Close();
            }
            else
            {
                File.Delete(@"version.txt");
            }
        }

        /// <summary>
        /// Background half of the update check. It reads the installed version from the registry,
        /// downloads the server's version file and parses both as numbers with the invariant
        /// culture, so "1.49" reads as 1.49 even where a comma is the decimal mark. Installed 1.49
        /// against server 1.5 gives 1.49 &lt; 1.5, so the update prompt appears.
        /// </summary>
        private void check_version()
        {
            // This static switch turns off the cross-thread access checks for every control in the
            // process.
            CheckForIllegalCrossThreadCalls = false;
            try
            {
                TextDatei f = new TextDatei();
                string InstallVer = (string)Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true).GetValue("Version");

                Download("http://arma2launcher.northwind.example/downloads/projects/arma2-launcher/version.txt", "version.txt");
            
                string ServerVer = f.ReadFile("version.txt");

                Double d1 = Convert.ToDouble(InstallVer, CultureInfo.InvariantCulture);
                Double d2 = Convert.ToDouble(ServerVer, CultureInfo.InvariantCulture);

                // the answer goes to the form on its own thread
                this.Invoke((MethodInvoker)delegate
                {
                    // An equal or older server version produces a message only for a manual check;
                    // an automatic check ends without any notice.
                    if (d1 < d2)
                    {
                        notifyIcon1.BalloonTipText = "There is a new Version available.";
                        notifyIcon1.BalloonTipTitle = "Update notifier";
                        notifyIcon1.ShowBalloonTip(200);
                        update(); 
                    }
                    else if (buttonUpdate == "1")
                    {
                        File.Delete(@"version.txt");
                        notifyIcon1.BalloonTipText = "There is no Update available now.\nYour Current Version is: " + InstallVer;
                        notifyIcon1.BalloonTipTitle = "Update notifier";
                        notifyIcon1.ShowBalloonTip(200);
                        System.Windows.Forms.MessageBox.Show("There is no Update available now.\nYour Current Version is: " + InstallVer, "Update Notifier", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // Re-enabled after every result, undoing the disable in button8_Click.
                    button8.Enabled = true;
                });
            }
            catch (Exception ex)
            {
                // the server can't be reached or sends no version; the form may be closed already
                if (!this.IsDisposed)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        if (buttonUpdate == "1")
                        {
                            System.Windows.Forms.MessageBox.Show("Error: couldn't check for updates\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        button8.Enabled = true;
                    });
                }
            }
        }

        /// <summary>
        /// Marks the check as manual so check_version reports both "no update" and errors. It also
        /// disables the button until the worker enables it again, so this button cannot start
        /// overlapping checks.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        { 
            buttonUpdate = "1";
            button8.Enabled = false;
            thread_check_version();
        }

        /// <summary>
        /// Starts the updater directly, without a version check. If starting it throws, for example
        /// when the file is absent, the form stays open and shows an error.
        /// </summary>
        private void updateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("update.exe");
                this.Close();
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Error: couldn't find update.exe", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
 
        private void label2_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Connection test used before starting the banner and the automatic update check.
        /// </summary>
        public class NetworkHandler
        {
            [DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState")]
            private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);

            /// <summary>
            /// Returns the result of the system call directly, whether true or false. Only when
            /// that call throws does it fall back to requesting a fixed public web page, returning
            /// true if any response arrives and false on any error.
            /// </summary>
            public static bool HasActiveConnection()
            {
                int desc;
                try
                {
                    return InternetGetConnectedState(out desc, 0);
                }
                catch { }

                Uri url = new Uri("http://www.google.com");

                WebRequest webReq = WebRequest.Create(url);
                WebResponse webResp;
                try
                {
                    webResp = webReq.GetResponse();
                    webResp.Close();
                    webReq = null;
                    return true;
                }
                catch
                {

                }
                finally
                {
                    webReq = null;
                }
                return false;
            }
        }

        /// <summary>
        /// Stores the port text on every change; launch adds -port only when both address and port
        /// have text.
        /// </summary>
        private void textBox8_TextChanged(object sender, EventArgs e)
        {
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
            regKey.SetValue("ConnectPort", this.textBox8.Text, RegistryValueKind.String);
        }
              /// <summary>
              /// Fires on every edit of the path box, including the constructor's restore and the
              /// folder dialog, so the stored path follows the box.
              /// </summary>
              private void textBox1_TextChanged(object sender, EventArgs e)
        {
            RegistryKey regKey1 = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
            regKey1.SetValue(@"ExePath", this.textBox1.Text, RegistryValueKind.String); 
        }

              /// <summary>
              /// Stores the empty-world flag; the constructor restores it and launch turns it into
              /// -world=empty.
              /// </summary>
              private void checkBox12_CheckedChanged(object sender, EventArgs e)
              {
                  if (!checkBox12.Checked)
                  {
                      RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                      regKey.SetValue("World", "0", RegistryValueKind.String);
                  }
                  else
                  {
                      RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\\norrenex\\Arma2Launcher", true);
                      regKey.SetValue("World", "1", RegistryValueKind.String);
                  }
              }

              /// <summary>
              /// The tray menu reuses the launch button's code, so both behave the same way,
              /// including the missing-executable check.
              /// </summary>
              private void toolStripMenuItem2_Click(object sender, EventArgs e)
              {
                  button1_Click(null, null);
              }

              private void toolStripMenuItem1_Click(object sender, EventArgs e)
              {
                  button3_Click(null, null);
              }

              /// <summary>
              /// Opens the support forum in the default browser.
              /// </summary>
              private void supportToolStripMenuItem_Click(object sender, EventArgs e)
              {
                  System.Diagnostics.Process.Start("http://arma2launcher.northwind.example/forum/index.php");
              }

              private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
              {
                  about myWindow = new about();
                  myWindow.ShowDialog();
              }

              private void visitBeldeviaToolStripMenuItem_Click(object sender, EventArgs e)
              {
                  System.Diagnostics.Process.Start("http://www.northwind.example");
              }

              private void Form1_Load(object sender, EventArgs e)
              {

              }

              /// <summary>
              /// Matches the EventHandler shape the designer attaches to LinkClicked; it opens the
              /// voice-server page with the shell's default handler.
              /// </summary>
              private void linkLabel1_LinkClicked(object sender, EventArgs e)
              {
                  System.Diagnostics.Process.Start("http://northwind.example/index.php?page=TeamSpeak");
              }
    }
}
