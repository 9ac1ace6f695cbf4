/*
 * Drives the report management window through the controls and private handlers a user would
 * reach, then checks both what the window shows and what reached the database. Each test opens a
 * window with Abrir, either empty (null) or on a report id from CrearInforme, changes grids,
 * combos and managed fields, and calls Guardar. Private handlers are invoked by name through
 * Llamar. Results are read back through a fresh DC from Datos and through Permisos, so assertions
 * cover what was stored rather than what the window still holds. Dialogos scopes collect the
 * messages shown and, when given a DialogResult, supply the answer.
 */
using BD;
using ComponentFactory.Krypton.Toolkit;
using Modulo_Informes.Properties;
using PGNucleo.Clases.Areas.PGConfigInforme;
using PGNucleo.Clases.Areas.PGBuscador;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using PGNucleo;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Modulo_Informes.Tests.Ayudas;

namespace Modulo_Informes.Tests
{
    /// <summary>What the report window does, opened as the client opens it.</summary>
    public class PruebasGestionInformes
    {
        [Fact]
        public void NuevoInformeDesdeVista()
        {
            // A null id starts a new report. Column 3 of the result grid holds the field name and
            // column 0 its checked flag, so choosing view 1 must list its four fields in view
            // order, all checked.
            using (FGestionInformes ventana = Abrir(null))
            {
                ElegirVista(ventana, 1);
                DataGridView columnas = Rejilla(ventana, "_DGCamposResultado");
                Assert.Equal(new[] { "Nombre", "Saldo", "Zona", "Activo" }, columnas.Rows.Cast<DataGridViewRow>().Select(f => (string)f.Cells[3].Value));
                Assert.All(columnas.Rows.Cast<DataGridViewRow>(), f => Assert.True((bool)f.Cells[0].Value));
                DataGridViewRow administradores = Rejilla(ventana, "_DGPermisos").Rows.Cast<DataGridViewRow>().Single(f => (int)f.Tag == -1);
                Assert.True((bool)administradores.Cells[0].Value);
                Assert.True(administradores.Cells[0].ReadOnly);

                ElegirInforme(ventana, t => t is PGT_Vista);
                GestorClase datos = Control<GestorClase>(ventana, "_GCInforme");
                string nombre = "Nuevo " + Guid.NewGuid();
                datos.CampoPosicion(0).Valor = nombre;
                datos.CampoPosicion(1).Valor = "Descripción nueva";
                MarcarPerfil(ventana, 2, true);
                Assert.True(ventana.Guardar());

                using (DC dc = Datos())
                {
                    PGT_Informe informe = dc.PGT_Informes.Single(x => x.Nombre == nombre);
                    Assert.Equal("Descripción nueva", informe.Descripcion);
                    Assert.Equal(1, informe.IDVista);
                    // No order was chosen, so CampoOrden is expected to default to Nombre, the
                    // first field of the view.
                    Assert.Equal("Nombre", informe.Configuracion.Element("CampoOrden").Value);
                    Assert.Equal(new[] { 2 }, Permisos(informe.ID));
                }
                // The client's report list already holds the new name after Guardar, without being
                // reopened.
                Assert.Contains(nombre, Control<ListBox>(PGFContenedorCliente.IContenedorCliente, "_LBInformes").Items.Cast<ParCombo>().Select(x => x.Texto));
            }
        }

        [Fact]
        public void NuevoInformeCopiadoDeOtro()
        {
            using (FGestionInformes ventana = Abrir(null))
            {
                ElegirVista(ventana, 1);
                // Copying report 1 takes its field order (Nombre, Zona, Saldo) instead of the
                // view's order.
                ElegirInforme(ventana, t => t is PGT_Informe && ((PGT_Informe)t).ID == 1);
                // "Activo" was not shown in report 1: it becomes restricted and leaves the grid.
                Assert.Equal(new[] { "Nombre", "Zona", "Saldo" }, Rejilla(ventana, "_DGCamposResultado").Rows.Cast<DataGridViewRow>().Select(f => (string)f.Cells[3].Value));
                Control<GestorClase>(ventana, "_GCInforme").CampoPosicion(0).Valor = "Copia de clientes";
                Assert.True(ventana.Guardar());

                // The saved entity has an ID other than 1, so saving a copy inserts a new report
                // instead of overwriting the source. Permission 1 is carried over to it.
                int id = ((Entidad_Informe)ventana.Entidad).Informe.ID;
                Assert.NotEqual(1, id);
                Assert.Equal(new[] { 1 }, Permisos(id));
                using (DC dc = Datos())
                {
                    // Activo is gone from the grid but kept in the stored XML with Restringido set
                    // to true.
                    XElement activo = dc.PGT_Informes.Single(x => x.ID == id).Configuracion.Descendants("PGCampoResultadoInforme").Single(x => (string)x.Element("Campo") == "Activo");
                    Assert.Equal("true", activo.Element("Restringido").Value);
                }
            }
        }

        [Fact]
        public void AbrirYEditarInformeGuardado()
        {
            int id = CrearInforme();
            using (FGestionInformes ventana = Abrir(id))
            {
                // Opening a saved report locks the view button and shows the view's name on it.
                Assert.False(Control<Control>(ventana, "_BVistas").Enabled);
                Assert.Equal("Clientes", Control<Control>(ventana, "_BVistas").Text);
                // Each row is rendered as name|width from cells 3 and 2. Fields without a stored
                // width show an empty part, for example "Zona|".
                Assert.Equal(new[] { "Nombre|30", "Zona|", "Saldo|12", "Activo|" }, Rejilla(ventana, "_DGCamposResultado").Rows.Cast<DataGridViewRow>().Select(f => f.Cells[3].Value + "|" + f.Cells[2].Value));
                Assert.Equal("Nombre", ((ParCombo)Control<ComboBox>(ventana, "_CBOrden").SelectedItem).Valor);
                Assert.True(Control<RadioButton>(ventana, "_RBDescendente").Checked);
                Assert.Equal("Zona", ((ParCombo)Control<ComboBox>(ventana, "_CBGrupo").SelectedItem).Valor);
                Assert.True(Control<CheckBox>(ventana, "_CBExcelMismoSheet").Checked);
                TableLayoutPanel parametros = Control<TableLayoutPanel>(ventana, "_TLParametros");
                // In the parameter table, column 5 holds the operator combo and column 6 the value
                // editor. Row 2 is expected to carry IgualAlgunaOpcion with the list {1, 3}.
                Assert.Equal(PGCampoBusqueda.TipoOperadorCampoBusqueda.IgualAlgunaOpcion, ((ParCombo)((ComboBox)parametros.GetControlFromPosition(5, 2)).SelectedItem).Valor);
                Assert.Equal(new object[] { 1, 3 }, (List<object>)((GestorClase)parametros.GetControlFromPosition(6, 2)).CampoPosicion(0).Valor);
                // TextoEspecial stays empty because the report still matches its view;
                // PruebasReglas covers the case where it does not.
                Assert.Equal("", ventana.TextoEspecial);

                // Swapping the profiles must leave only 2 stored, so unchecking a profile deletes
                // its permission row when the report is saved.
                MarcarPerfil(ventana, 1, false);
                MarcarPerfil(ventana, 2, true);
                Control<GestorClase>(ventana, "_GCInforme").CampoPosicion(1).Valor = "Editado";
                Assert.True(ventana.Guardar());
            }
            // This is checked after the window is disposed, from the database alone.
            Assert.Equal(new[] { 2 }, Permisos(id));
            using (DC dc = Datos())
                Assert.Equal("Editado", dc.PGT_Informes.Single(x => x.ID == id).Descripcion);
        }

        [Fact]
        public void ColumnasDelResultado()
        {
            using (FGestionInformes ventana = Abrir(null))
            {
                ElegirVista(ventana, 1);
                DataGridView columnas = Rejilla(ventana, "_DGCamposResultado");
                ComboBox orden = Control<ComboBox>(ventana, "_CBOrden");
                // Unchecking row 1 (Saldo) must drop it from the order combo, so only checked
                // fields can be chosen for ordering.
                columnas.Rows[1].Cells[0].Value = false;
                Assert.Equal(new object[] { "Nombre", "Zona", "Activo" }, orden.Items.Cast<ParCombo>().Select(x => x.Valor));

                // A width that is not a whole number is refused with a message and the old one comes back.
                columnas.CurrentCell = columnas.Rows[0].Cells[2];
                // A whole number such as 12 is committed first, so the cell holds a known value
                // that the refused edit must leave intact.
                columnas.BeginEdit(true);
                columnas.EditingControl.Text = "12";
                Assert.True(columnas.EndEdit());
                columnas.BeginEdit(true);
                columnas.EditingControl.Text = "abc";
                using (var dialogos = new Dialogos())
                {
                    Assert.False(columnas.EndEdit());
                    Assert.Equal(new[] { "La columna Tamaño sólo admite valores enteros positivos" }, dialogos.Vistos);
                }
                // ProcessDialogKey is protected, so it is reached through Llamar. Escape cancels
                // the refused edit, and the cell falls back to 12.
                Llamar(columnas, "ProcessDialogKey", Keys.Escape);
                Assert.Equal("12", Convert.ToString(columnas.Rows[0].Cells[2].Value));

                // Up, down, to the top, to the bottom, each after clicking a row.
                Action<int, string> mover = (fila, boton) =>
                {
                    // Both the current cell and the selected row are set before each handler runs,
                    // and other selections are cleared so only one row is in play.
                    columnas.ClearSelection();
                    columnas.CurrentCell = columnas.Rows[fila].Cells[1];
                    columnas.Rows[fila].Selected = true;
                    Llamar(ventana, boton, null, EventArgs.Empty);
                };
                // Traced from the grid's contents: Nombre,Saldo,Zona,Activo; Subir on row 2 moves
                // Zona up one, giving Nombre,Zona,Saldo,Activo; Abajo on row 1 moves Zona to the
                // bottom; Arriba on row 2 moves Activo to the top; Bajar on row 1 moves Nombre
                // down one.
                mover(2, "_BSubir_Click");
                mover(1, "_BAbajo_Click");
                mover(2, "_BArriba_Click");
                mover(1, "_BBajar_Click");
                Assert.Equal(new[] { "Activo", "Saldo", "Nombre", "Zona" }, columnas.Rows.Cast<DataGridViewRow>().Select(f => (string)f.Cells[3].Value));

                // Uncheck all from the combo; then the group is cleared with Delete.
                ComboBox marcar = Control<ComboBox>(ventana, "_CBCheck");
                // Setting SelectedValue in code does not raise SelectionChangeCommitted, so the
                // handler is called by hand. Value 2 unchecks every row.
                marcar.SelectedValue = 2;
                Llamar(ventana, "_CBCheck_SelectionChangeCommitted", marcar, EventArgs.Empty);
                Assert.All(columnas.Rows.Cast<DataGridViewRow>(), f => Assert.False((bool)f.Cells[0].Value));
                ComboBox grupo = Control<ComboBox>(ventana, "_CBGrupo");
                // Value 1 checks all rows again before a group is chosen at index 0.
                marcar.SelectedValue = 1;
                Llamar(ventana, "_CBCheck_SelectionChangeCommitted", marcar, EventArgs.Empty);
                grupo.SelectedIndex = 0;
                CheckBox mismaHoja = Control<CheckBox>(ventana, "_CBExcelMismoSheet");
                mismaHoja.Checked = true;
                // Delete on the group combo clears the grouping. The same-sheet option is then
                // unchecked and disabled, because it only applies while a group is set.
                Llamar(ventana, "_CBGrupo_KeyDown", grupo, new KeyEventArgs(Keys.Delete));
                Assert.False(mismaHoja.Checked);
                Assert.False(mismaHoja.Enabled);
            }
        }

        [Fact]
        public void ParametrosDeBusqueda()
        {
            int id;
            using (FGestionInformes ventana = Abrir(null))
            {
                // View 2 is used. In its parameter table, column 0 is the move-up button, 2 the
                // delete button, 3 the configurable checkbox, 5 the operator and 6 the value
                // editor, whose Tag holds the search field.
                ElegirVista(ventana, 2);
                ElegirInforme(ventana, t => t is PGT_Vista);
                TableLayoutPanel tabla = Control<TableLayoutPanel>(ventana, "_TLParametros");
                Func<int, KryptonComboBox> operador = fila => (KryptonComboBox)tabla.GetControlFromPosition(5, fila);
                Func<int, GestorClase> valor = fila => (GestorClase)tabla.GetControlFromPosition(6, fila);
                Func<int, CheckBox> configurable = fila => (CheckBox)tabla.GetControlFromPosition(3, fila);

                ComboBox nuevo = Control<ComboBox>(ventana, "_CBNuevoCampo");
                foreach (string campo in new[] { "Numero", "Cliente", "Vencimiento" })
                {
                    nuevo.SelectedItem = nuevo.Items.Cast<ParCombo>().Single(x => ((PGCampoBusqueda)x.Valor).Campo == campo);
                    Llamar(ventana, "_BAnadir_Click", null, EventArgs.Empty);
                }
                // View 2 starts with Fecha, Vencimiento and Cliente. The three added fields are
                // appended after them, giving six rows (0 to 5).
                Assert.Equal(new[] { "Fecha", "Vencimiento", "Cliente", "Numero", "Cliente", "Vencimiento" }, Enumerable.Range(0, 6).Select(f => ((PGCampoBusqueda)valor(f).Tag).Campo));

                // The date range offers the special ranges and the typed range.
                Assert.Equal(9, operador(0).Items.Count);
                operador(0).SelectedItem = ParCombo.BuscarPorValor(operador(0), PGConfigInforme.TipoRangoEspecial.MesAnterior);
                operador(4).SelectedItem = ParCombo.BuscarPorValor(operador(4), PGCampoBusqueda.TipoOperadorCampoBusqueda.Contiene);
                valor(4).CampoPosicion(0).Valor = "Mar";
                // Row 4 is the added Cliente. Unchecking its configurable box is expected to come
                // back as False after reloading.
                configurable(4).Checked = false;
                operador(3).SelectedItem = ParCombo.BuscarPorValor(operador(3), PGCampoBusqueda.TipoOperadorCampoBusqueda.Igual);
                valor(3).CampoPosicion(0).Valor = 42;

                // A mandatory field can be neither unchecked nor deleted.
                configurable(0).Checked = true;
                using (var dialogos = new Dialogos())
                {
                    configurable(0).Checked = false;
                    Llamar(ventana, "CeldaBotonEliminar_Click", tabla.GetControlFromPosition(2, 0), EventArgs.Empty);
                    Assert.Equal(2, dialogos.Vistos.Count);
                }
                Assert.True(configurable(0).Checked);
                Assert.NotNull(tabla.GetControlFromPosition(2, 0));

                // Delete a field: its row stays empty and the row below it cannot move up into it.
                Llamar(ventana, "CeldaBotonEliminar_Click", tabla.GetControlFromPosition(2, 1), EventArgs.Empty);
                // Row 1 (Vencimiento) is emptied but not removed, so row 2's move-up button is
                // disabled rather than moving into the gap.
                Assert.Null(tabla.GetControlFromPosition(2, 1));
                Assert.False(tabla.GetControlFromPosition(0, 2).Enabled);
                // A field moved up after it, then another deleted: each is stored where it stands.
                Llamar(ventana, "CeldaBotonSubir_Click", tabla.GetControlFromPosition(0, 4), EventArgs.Empty);
                Llamar(ventana, "CeldaBotonEliminar_Click", tabla.GetControlFromPosition(2, 2), EventArgs.Empty);
                Control<GestorClase>(ventana, "_GCInforme").CampoPosicion(0).Valor = "Parámetros " + Guid.NewGuid();
                Assert.True(ventana.Guardar());
                id = ((Entidad_Informe)ventana.Entidad).Informe.ID;
            }
            using (FGestionInformes ventana = Abrir(id))
            {
                // Rows 0, 3, 4 and 5 remain, in that order. Fecha stores CondicionAutomatica with
                // the range in Valores, and the untouched Vencimiento has Vacio with null Valores.
                Assert.Equal(new[]
                {
                    "Fecha CondicionAutomatica True MesAnterior/TipoRangoEspecial",
                    "Cliente Contiene False Mar/String",
                    "Numero Igual True 42/Int32",
                    "Vencimiento Vacio True "
                }, ((Entidad_Informe)ventana.Entidad).Configuracion.CamposBusqueda.Select(x => x.Campo + " " + x.Operador + " " + x.Configurable + " " + (x.Valores == null ? "" : string.Join(",", x.Valores.Select(v => v + "/" + v.GetType().Name)))));
                TableLayoutPanel tabla = Control<TableLayoutPanel>(ventana, "_TLParametros");
                // After reopening, the gaps are closed: Numero, stored third, now sits in row 2.
                Assert.Equal(42, ((GestorClase)tabla.GetControlFromPosition(6, 2)).CampoPosicion(0).Valor);
                Assert.Equal(PGConfigInforme.TipoRangoEspecial.MesAnterior, ((ParCombo)((ComboBox)tabla.GetControlFromPosition(5, 0)).SelectedItem).Valor);
            }
        }

        [Fact]
        public void ValidacionAlGuardar()
        {
            int informes = Datos().PGT_Informes.Count();
            using (FGestionInformes ventana = Abrir(null))
            {
                // An empty window fails four checks at once, and each error is attached to its own
                // control.
                Assert.False(ventana.Guardar());
                Assert.Equal(Resources.ApartadoGestionInformes_NoVista, Error(ventana, "_BVistas"));
                Assert.Equal(Resources.ApartadoGestionInformes_NoInforme, Error(ventana, "_BInformes"));
                Assert.Equal(Resources.ApartadoGestionInformes_NoOrden, Error(ventana, "_CBOrden"));
                Assert.Equal(Resources.ApartadoGestionInformes_NoResultados, Error(ventana, "_DGCamposResultado"));


                // Choosing a view clears the view, source and result errors. Clearing the order
                // and unchecking the -1 profile still block saving.
                ElegirVista(ventana, 1);
                Control<ComboBox>(ventana, "_CBOrden").SelectedIndex = -1;
                MarcarPerfil(ventana, -1, false);
                Assert.False(ventana.Guardar());
                Assert.Equal("", Error(ventana, "_BVistas"));
                Assert.Equal("", Error(ventana, "_BInformes"));
                Assert.Equal("", Error(ventana, "_DGCamposResultado"));
                Assert.Equal(Resources.ApartadoGestionInformes_NoOrden, Error(ventana, "_CBOrden"));
                Assert.Equal(Resources.ApartadoGestionInformes_NoPermisos, Error(ventana, "_DGPermisos"));
            }
            // The report count is unchanged, so a failed Guardar writes nothing.
            Assert.Equal(informes, Datos().PGT_Informes.Count());
        }

        [Fact]
        public void EliminarInformeConSusPermisos()
        {
            int id = CrearInforme();
            using (FGestionInformes ventana = Abrir(id))
            using (new Dialogos(DialogResult.Yes))
                Pulsar(ventana, PGNucleo.Properties.Resources.PGVentanaEntidad_Eliminar);
            Assert.Empty(Permisos(id));
            Assert.False(Datos().PGT_Informes.Any(x => x.ID == id));
        }

        [Fact]
        public void BuscarInformes()
        {
            List<string> todos = null, filtrados = null;
            List<object> modulos = null;
            Func<DataGridView, List<string>> nombres = rejilla => rejilla.Rows.Cast<DataGridViewRow>().Select(f => Convert.ToString(f.Cells[0].Value)).ToList();
            // AlAbrirse runs the callback when the search window opens, and BuscarElemento opens
            // it. The callback works inside that window, then accepts row 0.
            using (AlAbrirse<PGFBuscador>(buscador =>
            {
                DataGridView rejilla = Control<DataGridView>(buscador, "_DGResultados");
                todos = nombres(rejilla);
                var editores = Control<Dictionary<PGCampoBusqueda, Control>>(buscador, "_Editores");
                // ZONA, in upper case, must still match "Clientes por zona", so the name search
                // ignores case.
                editores.Single(x => x.Key.Campo == "Nombre").Value.Text = "ZONA";
                var modulo = (ComboBox)editores.Single(x => x.Key.Campo == "IDModulo").Value;
                modulos = modulo.Items.Cast<ParCombo>().Select(x => x.Valor).ToList();
                // The module combo's first entry is null. Index 1 filters on module 1.
                modulo.SelectedIndex = 1;
                buscador.AcceptButton.PerformClick();
                filtrados = nombres(rejilla);
                rejilla.CurrentCell = rejilla.Rows[0].Cells[0];
                Llamar(buscador, "Aceptar");
            }))
                Llamar(PGFContenedorCliente.IContenedorCliente, "BuscarElemento");

            Assert.Contains("Clientes por zona", todos);
            Assert.DoesNotContain("Pedidos pendientes", todos);
            Assert.Equal(new object[] { null, 1 }, modulos);
            Assert.Equal(new[] { "Clientes por zona" }, filtrados);
            // Accepting row 0 opens the report window on report 1. It is not inside a using block,
            // so it is disposed here.
            FGestionInformes abierta = Application.OpenForms.OfType<FGestionInformes>().Single();
            Assert.Equal(1, abierta.Entidad.ID);
            abierta.Dispose();
        }

        [Fact]
        public void CambiosSinGuardarAlCerrar()
        {
            int id = CrearInforme();
            using (var dialogos = new Dialogos())
            {
                // Opening and closing without changes must show no dialog.
                Abrir(id).Close();
                Assert.Empty(dialogos.Vistos);
            }
            using (var dialogos = new Dialogos(DialogResult.No))
            {
                FGestionInformes ventana = Abrir(id);
                // A change followed by a No answer shows one dialog and discards the change, so
                // permissions stay [1]. The same change answered Yes is saved on close, giving [1,
                // 2].
                MarcarPerfil(ventana, 2, true);
                ventana.Close();
                Assert.Single(dialogos.Vistos);
            }
            Assert.Equal(new[] { 1 }, Permisos(id));
            using (new Dialogos(DialogResult.Yes))
            {
                FGestionInformes ventana = Abrir(id);
                MarcarPerfil(ventana, 2, true);
                ventana.Close();
            }
            Assert.Equal(new[] { 1, 2 }, Permisos(id));
        }
    }
}
