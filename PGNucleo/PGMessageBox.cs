using System;
using System.Drawing;
using System.Windows.Forms;
using PGNucleo.Properties;

namespace PGNucleo
{
    /// <summary>Modal message dialog with Spanish buttons.</summary>
    public class PGMessageBox : Form
    {
        #region CONSTRUCTORES

        /// <summary>
        /// Builds the dialog with the message and one button per text, which gives the result of
        /// the same position; the first one accepts, the last one cancels.
        /// </summary>
        private PGMessageBox(string mensaje, string titulo, string[] textos, DialogResult[] resultados)
        {
            Text = titulo;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // Sized from the text wrapped at 400 pixels (Mono's AutoSize label does not grow for wrapped lines).
            var etiqueta = new Label { Text = mensaje, Location = new Point(15, 15) };
            etiqueta.Size = etiqueta.GetPreferredSize(new Size(400, 0));
            var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Bottom, Height = 40, Padding = new Padding(5) };
            for (int i = textos.Length - 1; i >= 0; i--)
                panel.Controls.Add(new Button { Text = textos[i], DialogResult = resultados[i] });
            Controls.Add(etiqueta);
            Controls.Add(panel);
            AcceptButton = (IButtonControl)panel.Controls[textos.Length - 1];
            CancelButton = (IButtonControl)panel.Controls[0];
            ActiveControl = (Control)AcceptButton;
            ClientSize = new Size(Math.Max(etiqueta.Width + 30, 90 * textos.Length + 20),
              etiqueta.Height + 30 + panel.Height);
        }

        #endregion

        #region MÉTODOS PÚBLICOS

        /// <summary>Shows a message with an "Aceptar" button and waits until it is closed.</summary>
        public static void Avisar(string mensaje)
        {
            using (var dialogo = new PGMessageBox(mensaje, Resources.PGMessageBox_Titulo,
              new[] { Resources.PGMessageBox_Aceptar }, new[] { DialogResult.OK }))
                dialogo.ShowDialog();
        }

        /// <summary>Asks a yes/no question; true when the user answers "Sí".</summary>
        public static bool Preguntar(string mensaje, string titulo)
        {
            using (var dialogo = new PGMessageBox(mensaje, titulo, new[] { Resources.PGMessageBox_Si, Resources.PGMessageBox_No },
              new[] { DialogResult.Yes, DialogResult.No }))
                return dialogo.ShowDialog() == DialogResult.Yes;
        }

        #endregion
    }
}
