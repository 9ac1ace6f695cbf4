// Stand-in for the ComponentFactory.Krypton.Toolkit controls library, written from this project's callers.
// Containers: a panel, and groups whose children go into a client panel under an optional heading.

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    #region VALORES Y ESTADOS

    /// <summary>Heading text and image of a group.</summary>
    public class ValoresCabecera
    {
        private readonly Label _Cabecera;

        internal ValoresCabecera(Label cabecera) { _Cabecera = cabecera; }

        /// <summary>Heading text.</summary>
        public string Heading
        {
            get { return _Cabecera.Text; }
            set { _Cabecera.Text = value; }
        }

        /// <summary>Image shown at the left of the heading.</summary>
        public Image Image
        {
            get { return _Cabecera.Image; }
            set { _Cabecera.Image = value; }
        }
    }

    /// <summary>Background of a group's client area.</summary>
    public class FondoPaleta
    {
        private readonly Action<Color> _Aplicar;
        private Color _Color1;

        internal FondoPaleta(Action<Color> aplicar) { _Aplicar = aplicar; }

        /// <summary>Background colour.</summary>
        public Color Color1
        {
            get { return _Color1; }
            set { _Color1 = value; _Aplicar(value); }
        }
    }

    /// <summary>Border settings; the owner draws its border once one is set.</summary>
    public class BordePaleta
    {
        private readonly Action _Aplicar;
        private InheritBool _Draw;
        private PaletteDrawBorders _DrawBorders;

        internal BordePaleta(Action aplicar) { _Aplicar = aplicar; }

        /// <summary>Whether the border is drawn.</summary>
        public InheritBool Draw
        {
            get { return _Draw; }
            set { _Draw = value; _Aplicar(); }
        }

        /// <summary>Which sides are drawn.</summary>
        public PaletteDrawBorders DrawBorders
        {
            get { return _DrawBorders; }
            set { _DrawBorders = value; _Aplicar(); }
        }
    }

    /// <summary>Common state of a group: background and border.</summary>
    public class EstadoGrupo
    {
        internal EstadoGrupo(ContenedorConPanel grupo)
        {
            Back = new FondoPaleta(c => grupo.Panel.BackColor = c);
            Border = new BordePaleta(() => grupo.BorderStyle = BorderStyle.FixedSingle);
        }

        /// <summary>Background.</summary>
        public FondoPaleta Back { get; }

        /// <summary>Border.</summary>
        public BordePaleta Border { get; }
    }

    #endregion

    #region CONTENEDORES

    /// <summary>Panel that takes part in designer initialization.</summary>
    public class KryptonPanel : Panel, ISupportInitialize
    {
        /// <summary>Nothing to defer: the panel applies each setting at once.</summary>
        public void BeginInit() { }

        /// <summary>Ends initialization.</summary>
        public void EndInit() { }
    }

    /// <summary>Common base of the groups: an optional heading on top and a client panel filling the rest.</summary>
    public class ContenedorConPanel : Panel, ISupportInitialize
    {
        /// <summary>The heading, or null for a group without one.</summary>
        protected readonly Label _Cabecera;

        internal ContenedorConPanel(bool conCabecera, Color fondoCabecera, Color textoCabecera)
        {
            Panel = new KryptonPanel { Dock = DockStyle.Fill, Name = "Panel" };
            Controls.Add(Panel);
            if (!conCabecera)
                return;
            BorderStyle = BorderStyle.FixedSingle;
            _Cabecera = new Label
            {
                Dock = DockStyle.Top, AutoSize = false, Height = Font.Height + 8,
                Font = new Font(Font, FontStyle.Bold), BackColor = fondoCabecera, ForeColor = textoCabecera,
                TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft
            };
            // Added last, so it is docked first and the panel fills what remains below it.
            Controls.Add(_Cabecera);
        }

        /// <summary>Client panel; the group's children go into its Controls.</summary>
        public KryptonPanel Panel { get; }

        /// <summary>Nothing to defer: the group applies each setting at once.</summary>
        public void BeginInit() { }

        /// <summary>Ends initialization.</summary>
        public void EndInit() { }
    }

    /// <summary>Group with a coloured heading bar above its client panel.</summary>
    public class KryptonHeaderGroup : ContenedorConPanel
    {
        public KryptonHeaderGroup() : base(true, Color.SteelBlue, Color.White)
        {
            ValuesPrimary = new ValoresCabecera(_Cabecera);
        }

        /// <summary>Heading text and image.</summary>
        public ValoresCabecera ValuesPrimary { get; }

        /// <summary>Buttons of the heading; kept.</summary>
        public List<ButtonSpecHeaderGroup> ButtonSpecs { get; } = new List<ButtonSpecHeaderGroup>();

        /// <summary>Border style of the group.</summary>
        public PaletteBorderStyle GroupBorderStyle { get; set; }

        /// <summary>Style of the heading.</summary>
        public HeaderStyle HeaderStylePrimary { get; set; }

        /// <summary>Whether a second heading is shown; this group has only one.</summary>
        public bool HeaderVisibleSecondary { get; set; }
    }

    /// <summary>Framed group with a caption above its client panel.</summary>
    public class KryptonGroupBox : ContenedorConPanel
    {
        public KryptonGroupBox() : base(true, SystemColors.Control, SystemColors.ControlText)
        {
            Values = new ValoresCabecera(_Cabecera);
            StateCommon = new EstadoGrupo(this);
        }

        /// <summary>Caption.</summary>
        public ValoresCabecera Values { get; }

        /// <summary>Background and border.</summary>
        public EstadoGrupo StateCommon { get; }

        /// <summary>Background style of the group.</summary>
        public PaletteBackStyle GroupBackStyle { get; set; }
    }

    /// <summary>Group with no heading: a client panel, with a border when one is set.</summary>
    public class KryptonGroup : ContenedorConPanel
    {
        public KryptonGroup() : base(false, Color.Empty, Color.Empty) { StateCommon = new EstadoGrupo(this); }

        /// <summary>Background and border.</summary>
        public EstadoGrupo StateCommon { get; }
    }

    /// <summary>Button of a header group's heading; kept by <see cref="KryptonHeaderGroup.ButtonSpecs"/>.</summary>
    public class ButtonSpecHeaderGroup : Component
    {
        /// <summary>Identifier of the button.</summary>
        public string UniqueName { get; set; }
    }

    #endregion
}
