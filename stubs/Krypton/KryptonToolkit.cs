// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit), which no registry serves here.
// It holds only what the launcher's Form1 uses: each Krypton control is the WinForms control it
// stands for, and the palette and style values it takes are kept but not drawn.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteMode { Global, Office2007Blue }
    public enum ButtonStyle { Standalone, ListItem, InputControl }
    public enum InputControlStyle { Standalone }
    public enum LabelStyle { NormalControl }
    public enum PaletteBackStyle { ControlClient, FormMain, InputControlStandalone }
    public enum PaletteBorderStyle { ControlClient, FormMain, InputControlStandalone }
    public enum PaletteImageStyle { CenterRight, Stretch, TileFlipXY }
    public enum PaletteRectangleAlign { Local }
    public enum KryptonLinkBehavior { AlwaysUnderline }

    // The content of a button, check box or label: Text is the text the control shows.
    public class ContentValues
    {
        private readonly Control owner;

        public ContentValues(Control owner)
        {
            this.owner = owner;
            ImageStates = new ImageStates();
        }

        public string Text
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }

        /// <summary>
        /// This stub only stores ExtraText and Image and never shows them, whereas a Krypton label
        /// or button draws its extra text and image beside the text.
        /// </summary>
        public string ExtraText { get; set; }
        public Image Image { get; set; }
        public ImageStates ImageStates { get; private set; }
    }

    public class ImageStates
    {
        public Image ImageCheckedNormal { get; set; }
        public Image ImageCheckedPressed { get; set; }
        public Image ImageCheckedTracking { get; set; }
    }

    public class PaletteBack
    {
        public PaletteRectangleAlign ImageAlign { get; set; }
        public PaletteImageStyle ImageStyle { get; set; }
    }

    public class PaletteState
    {
        public PaletteState() { Back = new PaletteBack(); }
        public PaletteBack Back { get; private set; }
    }

    public class KryptonForm : Form
    {
        public PaletteMode PaletteMode { get; set; }
        public PaletteBackStyle GroupBackStyle { get; set; }
        public PaletteBorderStyle GroupBorderStyle { get; set; }
    }

    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            Values = new ContentValues(this);
            StateCommon = new PaletteState();
            StateDisabled = new PaletteState();
            StateNormal = new PaletteState();
            StatePressed = new PaletteState();
            StateTracking = new PaletteState();
        }

        public ContentValues Values { get; private set; }
        public PaletteMode PaletteMode { get; set; }
        public ButtonStyle ButtonStyle { get; set; }
        public PaletteState StateCommon { get; private set; }
        public PaletteState StateDisabled { get; private set; }
        public PaletteState StateNormal { get; private set; }
        public PaletteState StatePressed { get; private set; }
        public PaletteState StateTracking { get; private set; }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox() { Values = new ContentValues(this); }

        public ContentValues Values { get; private set; }
        public PaletteMode PaletteMode { get; set; }
        public LabelStyle LabelStyle { get; set; }
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            Values = new ContentValues(this);
            AutoSize = true;
        }

        public ContentValues Values { get; private set; }
        public PaletteMode PaletteMode { get; set; }
        public LabelStyle LabelStyle { get; set; }
    }

    // A label that is a link: a click raises LinkClicked.
    public class KryptonLinkLabel : KryptonLabel
    {
        public KryptonLinkLabel()
        {
            ForeColor = Color.Blue;
            Cursor = Cursors.Hand;
        }

        public event EventHandler LinkClicked;

        private KryptonLinkBehavior linkBehavior;

        public KryptonLinkBehavior LinkBehavior
        {
            get { return linkBehavior; }
            set
            {
                linkBehavior = value;
                Font = new Font(Font, FontStyle.Underline);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (LinkClicked != null)
            {
                LinkClicked(this, e);
            }
        }
    }

    public class KryptonTextBox : TextBox
    {
        public PaletteMode PaletteMode { get; set; }
        public InputControlStyle InputControlStyle { get; set; }
    }

    public class KryptonComboBox : ComboBox
    {
        public PaletteMode PaletteMode { get; set; }
        public InputControlStyle InputControlStyle { get; set; }
        public PaletteBackStyle DropBackStyle { get; set; }
        public ButtonStyle DropButtonStyle { get; set; }
        public ButtonStyle ItemStyle { get; set; }

        // As on .NET, an item that is not in the list leaves the selection as it is (Mono's clears it).
        public new object SelectedItem
        {
            get { return base.SelectedItem; }
            set
            {
                if (Items.Contains(value))
                {
                    base.SelectedItem = value;
                }
            }
        }
    }

    public class KryptonCheckedListBox : CheckedListBox
    {
        public PaletteMode PaletteMode { get; set; }
        public PaletteBackStyle BackStyle { get; set; }
        public new PaletteBorderStyle BorderStyle { get; set; }
        public ButtonStyle ItemStyle { get; set; }
    }

    // A thin line between parts of a form.
    public class KryptonBorderEdge : Control
    {
        public KryptonBorderEdge() { BackColor = SystemColors.ControlDark; }

        public PaletteMode PaletteMode { get; set; }
        public PaletteBorderStyle BorderStyle { get; set; }
    }
}
