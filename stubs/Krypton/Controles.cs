// Stand-in for the ComponentFactory.Krypton.Toolkit controls library, written from this project's callers.
// Simple controls, each built on its WinForms counterpart.

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    #region VALORES Y ESTADOS

    /// <summary>Text shown by a control; writes through to the control's Text.</summary>
    public class ValoresTexto
    {
        private readonly Control _Control;

        internal ValoresTexto(Control control) { _Control = control; }

        /// <summary>The control's text.</summary>
        public string Text
        {
            get { return _Control.Text; }
            set { _Control.Text = value; }
        }
    }

    /// <summary>Text and image shown by a button.</summary>
    public class ValoresBoton : ValoresTexto
    {
        private readonly ButtonBase _Boton;

        internal ValoresBoton(ButtonBase boton) : base(boton) { _Boton = boton; }

        /// <summary>The button's image, shown before its text.</summary>
        public Image Image
        {
            get { return _Boton.Image; }
            set { _Boton.Image = value; }
        }
    }

    /// <summary>Text alignment of a content; the owner applies it when set.</summary>
    public class ContenidoTexto
    {
        private readonly Action<PaletteRelativeAlign> _Aplicar;
        private PaletteRelativeAlign _TextH;

        internal ContenidoTexto(Action<PaletteRelativeAlign> aplicar) { _Aplicar = aplicar; }

        /// <summary>Horizontal alignment of the text.</summary>
        public PaletteRelativeAlign TextH
        {
            get { return _TextH; }
            set { _TextH = value; _Aplicar(value); }
        }
    }

    /// <summary>Common state of a label.</summary>
    public class EstadoEtiqueta
    {
        internal EstadoEtiqueta(Label etiqueta)
        {
            ShortText = new ContenidoTexto(a => etiqueta.TextAlign =
              a == PaletteRelativeAlign.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter);
        }

        /// <summary>The label's main text.</summary>
        public ContenidoTexto ShortText { get; }
    }

    #endregion

    #region CONTROLES

    /// <summary>Push button.</summary>
    public class KryptonButton : Button
    {
        private ButtonStyle _ButtonStyle;

        public KryptonButton()
        {
            Values = new ValoresBoton(this);
            ForeColor = SystemColors.ControlText;
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        /// <summary>Text and image.</summary>
        public ValoresBoton Values { get; }

        /// <summary>Look; LowProfile draws a flat button with no border.</summary>
        public ButtonStyle ButtonStyle
        {
            get { return _ButtonStyle; }
            set
            {
                _ButtonStyle = value;
                FlatStyle = FlatStyle.Flat;
                FlatAppearance.BorderSize = 0;
            }
        }
    }

    /// <summary>Button with a drop arrow; its owner opens <see cref="KryptonContextMenu"/> on Click.</summary>
    public class KryptonDropButton : Button
    {
        private KryptonContextMenu _Menu;

        public KryptonDropButton() { Values = new ValoresTexto(this); }

        /// <summary>Text.</summary>
        public ValoresTexto Values { get; }

        /// <summary>Side of the drop arrow.</summary>
        public VisualOrientation DropDownPosition { get; set; }

        /// <summary>Menu this button drops; the menu opens below this button.</summary>
        public KryptonContextMenu KryptonContextMenu
        {
            get { return _Menu; }
            set
            {
                _Menu = value;
                value.Boton = this;
            }
        }

        /// <summary>Draws the drop arrow on the chosen side.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = DropDownPosition == VisualOrientation.Left ? 5 : Width - 12, y = Height / 2 - 2;
            using (var pincel = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
                e.Graphics.FillPolygon(pincel,
                  new[] { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) });
        }
    }

    /// <summary>Text label that sizes itself to its text.</summary>
    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            AutoSize = true;
            ForeColor = SystemColors.ControlText;
            Values = new ValoresTexto(this);
            StateCommon = new EstadoEtiqueta(this);
        }

        /// <summary>Text.</summary>
        public ValoresTexto Values { get; }

        /// <summary>Common state (text alignment).</summary>
        public EstadoEtiqueta StateCommon { get; }
    }

    /// <summary>Check box.</summary>
    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox() { Values = new ValoresTexto(this); ForeColor = SystemColors.ControlText; }

        /// <summary>Text.</summary>
        public ValoresTexto Values { get; }

        /// <summary>Position of the check mark relative to the text.</summary>
        public VisualOrientation CheckPosition { get; set; }

        /// <summary>Style of the text.</summary>
        public LabelStyle LabelStyle { get; set; }
    }

    /// <summary>Radio button.</summary>
    public class KryptonRadioButton : RadioButton
    {
        public KryptonRadioButton() { Values = new ValoresTexto(this); }

        /// <summary>Text.</summary>
        public ValoresTexto Values { get; }
    }

    /// <summary>Combo box that takes part in designer initialization.</summary>
    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        /// <summary>Style of the input area.</summary>
        public InputControlStyle InputControlStyle { get; set; }

        /// <summary>Nothing to defer: the combo applies each setting at once.</summary>
        public void BeginInit() { }

        /// <summary>Ends initialization.</summary>
        public void EndInit() { }
    }

    #endregion
}
