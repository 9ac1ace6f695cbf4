// Stand-in for the ComponentFactory.Krypton.Toolkit controls library, written from this project's callers.
// Context menu described as a tree of items and shown as a WinForms ContextMenuStrip.

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    #region MENÚ

    /// <summary>Context menu: groups of items, built into a ContextMenuStrip each time it is shown.</summary>
    public class KryptonContextMenu : Component
    {
        private ContextMenuStrip _Menu;

        /// <summary>Groups of items, shown in sequence.</summary>
        public List<ElementoMenu> Items { get; } = new List<ElementoMenu>();

        /// <summary>The drop button this menu is assigned to.</summary>
        internal KryptonDropButton Boton { get; set; }

        /// <summary>Opens the menu below its drop button.</summary>
        public void Show(object caller, KryptonContextMenuPositionH h, KryptonContextMenuPositionV v)
        {
            if (_Menu != null)
                _Menu.Dispose();
            _Menu = new ContextMenuStrip();
            foreach (ElementoMenu elemento in Items)
                elemento.Anadir(_Menu.Items);
            _Menu.Show(Boton, new Point(0, Boton.Height));
        }

        /// <summary>Releases the shown menu.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && _Menu != null)
                _Menu.Dispose();
            base.Dispose(disposing);
        }
    }

    #endregion

    #region ELEMENTOS

    /// <summary>Common base of the menu's elements.</summary>
    public abstract class ElementoMenu
    {
        /// <summary>Adds the menu entries for this element to <paramref name="destino"/>.</summary>
        internal abstract void Anadir(ToolStripItemCollection destino);
    }

    /// <summary>Group of headings and items, shown in sequence.</summary>
    public class KryptonContextMenuItems : ElementoMenu
    {
        /// <summary>The group's headings and items.</summary>
        public List<ElementoMenu> Items { get; } = new List<ElementoMenu>();

        internal override void Anadir(ToolStripItemCollection destino)
        {
            foreach (ElementoMenu elemento in Items)
                elemento.Anadir(destino);
        }
    }

    /// <summary>Heading: a bold text that cannot be clicked.</summary>
    public class KryptonContextMenuHeading : ElementoMenu
    {
        /// <summary>Heading text.</summary>
        public string Text { get; set; }

        internal override void Anadir(ToolStripItemCollection destino)
        {
            var etiqueta = new ToolStripLabel(Text);
            etiqueta.Font = new Font(etiqueta.Font, FontStyle.Bold);
            destino.Add(etiqueta);
        }
    }

    /// <summary>Clickable item; groups in its <see cref="Items"/> form its sub-menu.</summary>
    public class KryptonContextMenuItem : ElementoMenu
    {
        /// <summary>Item text.</summary>
        public string Text { get; set; }

        /// <summary>Item image.</summary>
        public Image Image { get; set; }

        /// <summary>Whether the item and its sub-menu arrow act apart; kept.</summary>
        public bool SplitSubMenu { get; set; }

        /// <summary>Caller's data.</summary>
        public object Tag { get; set; }

        /// <summary>Groups of the sub-menu.</summary>
        public List<ElementoMenu> Items { get; } = new List<ElementoMenu>();

        /// <summary>Raised when the item is clicked; the sender is this item.</summary>
        public event EventHandler Click;

        internal override void Anadir(ToolStripItemCollection destino)
        {
            var entrada = new ToolStripMenuItem(Text, Image);
            entrada.Click += (s, e) =>
            {
                if (Click != null)
                    Click(this, EventArgs.Empty);
            };
            foreach (ElementoMenu elemento in Items)
                elemento.Anadir(entrada.DropDownItems);
            destino.Add(entrada);
        }
    }

    #endregion
}
