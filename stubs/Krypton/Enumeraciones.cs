// Stand-in for the ComponentFactory.Krypton.Toolkit controls library, written from this project's callers.
// Enumerations: only the values the callers use.

namespace ComponentFactory.Krypton.Toolkit
{
    #region ENUMERACIONES

    /// <summary>Look of a <see cref="KryptonButton"/>.</summary>
    public enum ButtonStyle { LowProfile }

    /// <summary>Side on which a part (check mark, drop arrow) is placed.</summary>
    public enum VisualOrientation { Top, Left }

    /// <summary>Overall style of a grid.</summary>
    public enum DataGridViewStyle { Custom1 }

    /// <summary>Background style of a grid or a container.</summary>
    public enum PaletteBackStyle { GridBackgroundCustom1, PanelClient }

    /// <summary>Style of grid columns, cells and rows.</summary>
    public enum GridStyle { Custom1 }

    /// <summary>Border style of a header group.</summary>
    public enum PaletteBorderStyle { HeaderPrimary }

    /// <summary>Style of a header group's heading.</summary>
    public enum HeaderStyle { Form }

    /// <summary>Horizontal alignment of a text.</summary>
    public enum PaletteRelativeAlign { Center, Far }

    /// <summary>Style of a check box's text.</summary>
    public enum LabelStyle { NormalControl }

    /// <summary>Boolean that may inherit its value.</summary>
    public enum InheritBool { True }

    /// <summary>Which borders are drawn.</summary>
    public enum PaletteDrawBorders { All }

    /// <summary>Style of an input control.</summary>
    public enum InputControlStyle { Custom1 }

    /// <summary>Horizontal position of a context menu relative to its caller.</summary>
    public enum KryptonContextMenuPositionH { Before }

    /// <summary>Vertical position of a context menu relative to its caller.</summary>
    public enum KryptonContextMenuPositionV { Below }

    #endregion
}
