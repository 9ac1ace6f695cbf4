using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using PGNucleo.Clases.Areas.PGConfigInforme;
using PGNucleo.Properties;

namespace PGNucleo
{
    public partial class GestorClase
    {
        #region LISTA Y ORIGEN DE DATOS

        /// <summary>The fields of a GestorClase, in display order.</summary>
        public class TListaConfiguracion : List<CampoGestor>
        {
        }

        /// <summary>The object a GestorClase edits, and its type.</summary>
        public class OrigenDatos_Objeto
        {
            /// <summary>Assembly-qualified name of the bound type, e.g. "BD.PGT_Informe,BD".</summary>
            public string ClaseOrigenString { get; set; }

            /// <summary>The bound object.</summary>
            public object Objeto { get; set; }

            /// <summary>The type whose properties are edited, named by ClaseOrigenString.</summary>
            public Type ClaseOrigen
            {
                get { return Type.GetType(ClaseOrigenString, true); }
            }
        }

        #endregion

        #region CAMPOGESTOR

        /// <summary>Common base of the field kinds: a label, an editor and its value.</summary>
        public abstract class CampoGestor
        {
            private object _Valor;

            /// <summary>Creates an empty field.</summary>
            protected CampoGestor()
            {
            }

            /// <summary>Creates a field with its label text, property name and help text.</summary>
            protected CampoGestor(string titulo, string nombre, string textoAyuda)
            {
                Titulo = titulo;
                Nombre = nombre;
                TextoAyuda = textoAyuda;
            }

            /// <summary>Label text.</summary>
            public string Titulo { get; set; }

            /// <summary>Name of the bound object's property.</summary>
            public string Nombre { get; set; }

            /// <summary>Tooltip of the editor.</summary>
            public string TextoAyuda { get; set; }

            /// <summary>Type of the value the field stands for.</summary>
            public Type TipoBase { get; set; }

            /// <summary>True when the field is read from and written to the bound object.</summary>
            public bool EnOrigenDatos { get; set; }

            /// <summary>Free data of the caller.</summary>
            public object Tag { get; set; }

            /// <summary>Extra space above the field.</summary>
            public int SeparacionVertical { get; set; }

            /// <summary>Kept for the designer; an empty field shows nothing.</summary>
            public object ValorInicial { get; set; }

            /// <summary>The editor; null until GestorClase builds it.</summary>
            internal Control Editor { get; private set; }

            /// <summary>The label, created by GestorClase.</summary>
            internal Label Etiqueta { get; set; }

            /// <summary>Width of the editor as it was created.</summary>
            internal int AnchoPreferido { get; private set; }

            /// <summary>The editor's value (kept until the editor exists); null when empty.</summary>
            public object Valor
            {
                get
                {
                    if (Editor == null)
                        return _Valor;
                    return LeerEditor();
                }
                set
                {
                    _Valor = value;
                    if (Editor != null)
                        EscribirEditor(value);
                }
            }

            /// <summary>Creates the editor and shows the kept value.</summary>
            internal void Construir()
            {
                Editor = CrearEditor();
                AnchoPreferido = Editor.Width;
                EscribirEditor(_Valor);
            }

            /// <summary>Creates the editor control.</summary>
            protected abstract Control CrearEditor();

            /// <summary>Reads the value from the editor.</summary>
            protected abstract object LeerEditor();

            /// <summary>Shows a value in the editor.</summary>
            protected abstract void EscribirEditor(object valor);

            /// <summary>Error message for a wrong value, or null.</summary>
            internal virtual string Validar()
            {
                return null;
            }
        }

        #endregion

        #region TIPOS DE CAMPO

        /// <summary>Text field (TextBox); value string.</summary>
        public class CampoTexto : CampoGestor
        {
            /// <summary>Creates an empty text field.</summary>
            public CampoTexto()
            {
            }

            /// <summary>Creates a text field.</summary>
            public CampoTexto(string titulo, string nombre, string textoAyuda) : base(titulo, nombre, textoAyuda)
            {
            }

            /// <summary>Maximum length (0 = no limit).</summary>
            public int Tamano { get; set; }

            /// <summary>Several lines, Altura pixels high.</summary>
            public bool MultiLinea { get; set; }

            /// <summary>Height when MultiLinea.</summary>
            public int Altura { get; set; }

            /// <inheritdoc/>
            protected override Control CrearEditor()
            {
                var texto = new TextBox { MaxLength = Tamano > 0 ? Tamano : 32767 };
                if (MultiLinea)
                {
                    texto.Multiline = true;
                    texto.ScrollBars = ScrollBars.Vertical;
                    texto.Height = Altura;
                }

                return texto;
            }

            /// <inheritdoc/>
            protected override object LeerEditor()
            {
                if (Editor.Text.Length == 0)
                    return null;
                return Editor.Text;
            }

            /// <inheritdoc/>
            protected override void EscribirEditor(object valor)
            {
                Editor.Text = Convert.ToString(valor);
            }

            /// <inheritdoc/>
            internal override string Validar()
            {
                string texto = Valor as string;
                if (Tamano > 0 && texto != null && texto.Length > Tamano)
                    return string.Format(Resources.GestorClase_TextoDemasiadoLargo, Tamano);
                return null;
            }
        }

        /// <summary>Number field; value int, or decimal when PermitirDecimales.</summary>
        public class CampoNumero : CampoGestor
        {
            /// <summary>Creates a number field.</summary>
            public CampoNumero(string titulo, string nombre, string textoAyuda) : base(titulo, nombre, textoAyuda)
            {
            }

            /// <summary>Accepts a decimal separator.</summary>
            public bool PermitirDecimales { get; set; }

            /// <summary>Accepts a leading minus sign.</summary>
            public bool PermitirNegativos { get; set; }

            private static NumberFormatInfo Formato
            {
                get { return CultureInfo.CurrentCulture.NumberFormat; }
            }

            /// <inheritdoc/>
            protected override Control CrearEditor()
            {
                var texto = new TextBox { TextAlign = HorizontalAlignment.Right };
                texto.KeyPress += Texto_KeyPress;
                return texto;
            }

            /// <summary>Refuses every keystroke that would not leave the start of an allowed number.</summary>
            private void Texto_KeyPress(object sender, KeyPressEventArgs e)
            {
                var texto = (TextBox)sender;
                if (char.IsControl(e.KeyChar))
                    return;
                string resto = texto.Text.Remove(texto.SelectionStart, texto.SelectionLength)
                  .Insert(texto.SelectionStart, e.KeyChar.ToString());
                if (PermitirNegativos && resto.StartsWith(Formato.NegativeSign))
                    resto = resto.Substring(Formato.NegativeSign.Length);
                int separador = PermitirDecimales ? resto.IndexOf(Formato.NumberDecimalSeparator) : -1;
                if (separador >= 0)
                    resto = resto.Remove(separador, Formato.NumberDecimalSeparator.Length);
                e.Handled = !resto.All(char.IsDigit);
            }

            /// <summary>The number in the text; null when it is not an allowed number.</summary>
            protected override object LeerEditor()
            {
                object numero;
                decimal numeroDecimal;
                int numeroEntero;
                if (PermitirDecimales && decimal.TryParse(Editor.Text, NumberStyles.Number, Formato, out numeroDecimal))
                    numero = numeroDecimal;
                else if (!PermitirDecimales && int.TryParse(Editor.Text, NumberStyles.Integer, Formato, out numeroEntero))
                    numero = numeroEntero;
                else
                    return null;
                if (!PermitirNegativos && Convert.ToDecimal(numero) < 0)
                    return null;
                return numero;
            }

            /// <inheritdoc/>
            protected override void EscribirEditor(object valor)
            {
                Editor.Text = Convert.ToString(valor, Formato);
            }
        }

        /// <summary>Yes/no field (CheckBox); value bool.</summary>
        public class CampoSiNo : CampoGestor
        {
            /// <summary>Creates a yes/no field.</summary>
            public CampoSiNo(string titulo, string nombre, string textoAyuda) : base(titulo, nombre, textoAyuda)
            {
            }

            /// <inheritdoc/>
            protected override Control CrearEditor()
            {
                return new CheckBox();
            }

            /// <inheritdoc/>
            protected override object LeerEditor()
            {
                return ((CheckBox)Editor).Checked;
            }

            /// <inheritdoc/>
            protected override void EscribirEditor(object valor)
            {
                ((CheckBox)Editor).Checked = valor != null && Convert.ToBoolean(valor);
            }
        }

        /// <summary>Date field (DateTimePicker with a check, unchecked = empty); value DateTime.</summary>
        public class CampoFecha : CampoGestor
        {
            /// <summary>Creates a date field.</summary>
            public CampoFecha(string titulo, string nombre, string textoAyuda) : base(titulo, nombre, textoAyuda)
            {
            }

            /// <summary>Custom format of the date (short date when empty).</summary>
            public string FormatoDateTime { get; set; }

            /// <inheritdoc/>
            protected override Control CrearEditor()
            {
                return CrearSelector(FormatoDateTime, true);
            }

            /// <inheritdoc/>
            protected override object LeerEditor()
            {
                return LeerSelector((DateTimePicker)Editor);
            }

            /// <inheritdoc/>
            protected override void EscribirEditor(object valor)
            {
                EscribirSelector((DateTimePicker)Editor, valor);
            }
        }

        /// <summary>Date range field (two DateTimePickers); value PGRangoFecha.</summary>
        public class CampoRangoFecha : CampoGestor
        {
            private DateTimePicker _Desde;
            private DateTimePicker _Hasta;

            /// <summary>Creates a date range field.</summary>
            public CampoRangoFecha(string titulo, string nombre, string textoAyuda) : base(titulo, nombre, textoAyuda)
            {
            }

            /// <summary>Custom format of both dates (short date when empty).</summary>
            public string FormatoDateTime { get; set; }

            /// <summary>Puts "to" under "from" instead of beside it.</summary>
            public bool EnColumna { get; set; }

            /// <summary>"From" has a check, so it can be empty.</summary>
            public bool MostrarCheckDesde { get; set; }

            /// <summary>"To" has a check, so it can be empty.</summary>
            public bool MostrarCheckHasta { get; set; }

            /// <inheritdoc/>
            protected override Control CrearEditor()
            {
                _Desde = CrearSelector(FormatoDateTime, MostrarCheckDesde);
                _Hasta = CrearSelector(FormatoDateTime, MostrarCheckHasta);
                var tabla = new TableLayoutPanel { Margin = Padding.Empty, Width = (EnColumna ? 1 : 2) * _Desde.Width };
                tabla.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                tabla.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
                if (!EnColumna)
                {
                    tabla.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                    tabla.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
                }

                int columna = EnColumna ? 0 : 2, fila = EnColumna ? 1 : 0;
                tabla.Controls.Add(new Label { Text = Resources.GestorClase_Desde, AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
                tabla.Controls.Add(_Desde, 1, 0);
                tabla.Controls.Add(new Label { Text = Resources.GestorClase_Hasta, AutoSize = true, Anchor = AnchorStyles.Left }, columna, fila);
                tabla.Controls.Add(_Hasta, columna + 1, fila);
                _Desde.Dock = _Hasta.Dock = DockStyle.Fill;
                tabla.Height = (EnColumna ? 2 : 1) * (_Desde.Height + 6);
                return tabla;
            }

            /// <inheritdoc/>
            protected override object LeerEditor()
            {
                DateTime? desde = LeerSelector(_Desde), hasta = LeerSelector(_Hasta);
                if (desde == null && hasta == null)
                    return null;
                return new PGRangoFecha { Desde = desde, Hasta = hasta };
            }

            /// <inheritdoc/>
            protected override void EscribirEditor(object valor)
            {
                var rango = valor as PGRangoFecha;
                if (rango == null)
                    rango = new PGRangoFecha();
                EscribirSelector(_Desde, rango.Desde);
                EscribirSelector(_Hasta, rango.Hasta);
            }
        }

        /// <summary>Multiple choice field (CheckedListBox over a DataTable); value List&lt;object&gt; of the checked ValueMember values.</summary>
        public class CampoComboCheck : CampoGestor
        {
            private readonly object _DataSource;
            private readonly string _DisplayMember;
            private readonly string _ValueMember;

            /// <summary>Creates the field over the rows of <paramref name="dataSource"/>.</summary>
            public CampoComboCheck(string titulo, string nombre, string textoAyuda, object dataSource, string displayMember, string valueMember)
              : base(titulo, nombre, textoAyuda)
            {
                _DataSource = dataSource;
                _DisplayMember = displayMember;
                _ValueMember = valueMember;
            }

            /// <summary>One option: its text and value.</summary>
            private class Opcion
            {
                public string Texto;
                public object Valor;

                public override string ToString()
                {
                    return Texto;
                }
            }

            /// <summary>A member of an item by name.</summary>
            private static object Miembro(object item, string miembro)
            {
                return TypeDescriptor.GetProperties(item)[miembro].GetValue(item);
            }

            /// <inheritdoc/>
            protected override Control CrearEditor()
            {
                var lista = new CheckedListBox { CheckOnClick = true, IntegralHeight = false, BackColor = System.Drawing.SystemColors.Window };
                foreach (object item in ((IListSource)_DataSource).GetList())
                    lista.Items.Add(new Opcion { Texto = Convert.ToString(Miembro(item, _DisplayMember)), Valor = Miembro(item, _ValueMember) });
                lista.Height = Math.Max(1, Math.Min(lista.Items.Count, 6)) * lista.ItemHeight + 6;
                return lista;
            }

            /// <inheritdoc/>
            protected override object LeerEditor()
            {
                List<object> valores = ((CheckedListBox)Editor).CheckedItems.Cast<Opcion>().Select(x => x.Valor).ToList();
                if (valores.Count == 0)
                    return null;
                return valores;
            }

            /// <inheritdoc/>
            protected override void EscribirEditor(object valor)
            {
                var lista = (CheckedListBox)Editor;
                var valores = valor as List<object>;
                if (valores == null)
                    valores = new List<object>();
                for (int i = 0; i < lista.Items.Count; i++)
                    lista.SetItemChecked(i, valores.Contains(((Opcion)lista.Items[i]).Valor));
            }
        }

        #endregion

        #region SELECTORES DE FECHA

        /// <summary>A DateTimePicker with the custom format, starting at today.</summary>
        private static DateTimePicker CrearSelector(string formato, bool conCheck)
        {
            return new DateTimePicker
            {
                Format = string.IsNullOrEmpty(formato) ? DateTimePickerFormat.Short : DateTimePickerFormat.Custom,
                CustomFormat = formato,
                ShowCheckBox = conCheck,
                Value = DateTime.Today
            };
        }

        /// <summary>The picker's date, or null when its check is off.</summary>
        private static DateTime? LeerSelector(DateTimePicker selector)
        {
            if (!selector.ShowCheckBox || selector.Checked)
                return selector.Value;
            return null;
        }

        /// <summary>Shows a date; null clears the check.</summary>
        private static void EscribirSelector(DateTimePicker selector, object valor)
        {
            if (valor != null)
                selector.Value = Convert.ToDateTime(valor);
            selector.Checked = valor != null;
        }

        #endregion
    }
}
