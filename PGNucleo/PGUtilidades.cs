using System.Drawing;
using System.Drawing.Drawing2D;

namespace PGNucleo
{
    /// <summary>
    /// Small helpers shared by the windows.
    /// </summary>
    public static class PGUtilidades
    {
        /// <summary>
        /// A new bitmap with the image redrawn at the given size.
        /// </summary>
        public static Bitmap GenerarBitmapDeImagen(Image imagen, Size tamaño)
        {
            Bitmap bitmap = new Bitmap(tamaño.Width, tamaño.Height);
            using (Graphics grafico = Graphics.FromImage(bitmap))
            {
                grafico.InterpolationMode = InterpolationMode.HighQualityBicubic;
                grafico.DrawImage(imagen, 0, 0, tamaño.Width, tamaño.Height);
            }
            return bitmap;
        }
    }
}
