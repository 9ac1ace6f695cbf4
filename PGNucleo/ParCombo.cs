using ComponentFactory.Krypton.Toolkit;

namespace PGNucleo
{
    /// <summary>
    /// A combo box entry: the text shown and the value it stands for.
    /// </summary>
    public class ParCombo
    {
        #region MIEMBROS

        /// <summary>Text shown in the combo.</summary>
        public string Texto { get; set; }

        /// <summary>Value the entry stands for.</summary>
        public object Valor { get; set; }

        #endregion

        #region METODOS

        public ParCombo(string texto, object valor)
        {
            Texto = texto;
            Valor = valor;
        }

        /// <summary>The text, so combos without DisplayMember show it.</summary>
        public override string ToString()
        {
            return Texto;
        }

        /// <summary>
        /// The item of the combo that is a ParCombo whose Valor equals valor, or null.
        /// </summary>
        public static object BuscarPorValor(KryptonComboBox combo, object valor)
        {
            foreach (object elemento in combo.Items)
            {
                ParCombo par = elemento as ParCombo;
                if (par != null && Equals(par.Valor, valor))
                    return par;
            }
            return null;
        }

        #endregion
    }
}
