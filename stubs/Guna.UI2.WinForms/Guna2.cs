// Stand-in for Guna.UI2.WinForms (a Windows Forms controls library that no package registry serves),
// written from its callers in VelvoDor/src (F_MenuPrincipal.Designer.cs, F_MonitorConexao.cs,
// UserControls/CadastroAluno.Designer.cs, Globais.cs). Each control is the WinForms control it resembles;
// a property with a WinForms counterpart sets it, the rest are kept as set.
using System.Drawing;
using System.Windows.Forms;

namespace Guna.UI2.WinForms.Suite
{
    /// <summary>Which corners of a control are rounded; the designers only create it.</summary>
    public class CustomizableEdges
    {
    }
}

namespace Guna.UI2.WinForms
{
    using Guna.UI2.WinForms.Suite;

    /// <summary>Colours of a button in one state (checked, disabled, hover).</summary>
    public class Guna2ButtonState
    {
        public Color BorderColor { get; set; }
        public Color CustomBorderColor { get; set; }
        public Color FillColor { get; set; }
        public Color ForeColor { get; set; }
    }

    /// <summary>Look of a tab button in one state (idle, hover, selected).</summary>
    public class Guna2TabButtonState
    {
        public Color BorderColor { get; set; }
        public Color FillColor { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color InnerColor { get; set; }
    }

    /// <summary>Shadow drawn around a control.</summary>
    public class Guna2ShadowDecoration
    {
        public CustomizableEdges CustomizableEdges { get; set; } = new CustomizableEdges();
    }

    public class Guna2Button : Button
    {
        public Guna2Button()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }

        public Color BorderColor { get; set; }
        public int BorderRadius { get; set; }
        public CustomizableEdges CustomizableEdges { get; set; } = new CustomizableEdges();
        public Size ImageSize { get; set; }
        public Guna2ButtonState CheckedState { get; } = new Guna2ButtonState();
        public Guna2ButtonState DisabledState { get; } = new Guna2ButtonState();
        public Guna2ButtonState HoverState { get; } = new Guna2ButtonState();
        public Guna2ShadowDecoration ShadowDecoration { get; } = new Guna2ShadowDecoration();

        public Color FillColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }
    }

    public class Guna2Panel : Panel
    {
        public CustomizableEdges CustomizableEdges { get; set; } = new CustomizableEdges();
        public Guna2ShadowDecoration ShadowDecoration { get; } = new Guna2ShadowDecoration();
    }

    public class Guna2PictureBox : PictureBox
    {
        public CustomizableEdges CustomizableEdges { get; set; } = new CustomizableEdges();
        public float ImageRotate { get; set; }
        public Guna2ShadowDecoration ShadowDecoration { get; } = new Guna2ShadowDecoration();

        public Color FillColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }
    }

    public class Guna2TabControl : TabControl
    {
        public Color TabMenuBackColor { get; set; }
        public Guna2TabButtonState TabButtonHoverState { get; } = new Guna2TabButtonState();
        public Guna2TabButtonState TabButtonIdleState { get; } = new Guna2TabButtonState();
        public Guna2TabButtonState TabButtonSelectedState { get; } = new Guna2TabButtonState();

        public Size TabButtonSize
        {
            get { return ItemSize; }
            set { ItemSize = value; }
        }
    }
}
