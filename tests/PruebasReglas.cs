/*
 * Checks the rules beneath the window. A configuration written and read back through
 * Entidad_Informe must keep each value's type. A report whose stored fields no longer match its
 * view is corrected when opened. The client's report list is filtered by profile.
 */
using Modulo_Informes.Properties;
using Modulo_Ventas;
using PGNucleo;
using PGNucleo.Clases.Areas.PGConfigInforme;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using static Modulo_Informes.Tests.Ayudas;

namespace Modulo_Informes.Tests
{
    /// <summary>The rules the report window rests on.</summary>
    public class PruebasReglas
    {
        [Fact]
        public void LaConfiguracionGuardadaDevuelveCadaTipoDeValor()
        {
            // Nine value lists, each stored as one search field. They cover text, int, decimal,
            // bool, date, enum, a two-item list, a date range with only Hasta set, and a null
            // list.
            var valores = new List<object>[]
            {
                new List<object> { "texto" }, new List<object> { 7 }, new List<object> { 1.25m }, new List<object> { true },
                new List<object> { new DateTime(2026, 2, 3) }, new List<object> { PGConfigInforme.TipoRangoEspecial.AñoAnterior },
                new List<object> { 1, 3 }, new List<object> { new PGRangoFecha { Hasta = new DateTime(2026, 6, 30) } }, null
            };
            var entidad = new Entidad_Informe();
            entidad.NuevoBD();
            entidad.Informe.IDVista = 2;
            foreach (List<object> lista in valores)
                entidad.Configuracion.CamposBusqueda.Add(new PGCampoBusquedaInforme { Campo = "Campo", Valores = lista });
            entidad.GuardarBD();

            var leida = new Entidad_Informe();
            leida.CargarBD(entidad.Informe.ID);
            // A freshly loaded entity must report no modifications.
            Assert.False(leida.HayDatosModificados());
            // Each value is rendered as type name and value, with ranges shown as Desde-Hasta. A
            // value read back with another type, for example 7 as Decimal instead of Int32, would
            // fail the comparison.
            Func<List<object>, string> texto = lista => lista == null ? "null" : string.Join(",", lista.Select(v =>
                v.GetType().Name + ":" + (v is PGRangoFecha ? ((PGRangoFecha)v).Desde + "-" + ((PGRangoFecha)v).Hasta : v)));
            Assert.Equal(valores.Select(texto), leida.Configuracion.CamposBusqueda.Select(x => texto(x.Valores)));
        }

        [Fact]
        public void UnaVistaCambiadaQuitaLosCamposQueYaNoTieneYAnadeLosNuevos()
        {
            // The callback edits the stored XML. It drops Activo from the results and adds a field
            // named Borrado, which the view lacks, to both results and search.
            int id = CrearInforme(configuracion =>
            {
                configuracion.Descendants("PGCampoResultadoInforme").Single(x => (string)x.Element("Campo") == "Activo").Remove();
                configuracion.Element("CamposResultado").Add(new XElement("PGCampoResultadoInforme", new XElement("Campo", "Borrado")));
                configuracion.Element("CamposBusqueda").Add(new XElement("PGCampoBusquedaInforme", new XElement("Campo", "Borrado")));
            });
            using (FGestionInformes ventana = Abrir(id))
            {
                // Opening flags the change with the VistaModificada text.
                Assert.Equal(Resources.ApartadoGestionInformes_VistaModificada, ventana.TextoEspecial);
                PGConfigInforme configuracion = ((Entidad_Informe)ventana.Entidad).Configuracion;
                Assert.DoesNotContain("Borrado", configuracion.CamposResultado.Select(x => x.Campo).Concat(configuracion.CamposBusqueda.Select(x => x.Campo)));
                // Activo is added back as the last row and left unchecked.
                DataGridViewRow activo = Rejilla(ventana, "_DGCamposResultado").Rows.Cast<DataGridViewRow>().Last();
                Assert.Equal("Activo", activo.Cells[3].Value);
                Assert.False((bool)activo.Cells[0].Value);
            }
        }

        [Fact]
        public void LaListaDeLaSesionMuestraLosInformesDelPerfilYTodosAlPerfilMenosUno()
        {
            int id = CrearInforme();
            string nombre = Datos().PGT_Informes.Single(x => x.ID == id).Nombre;
            PGFContenedorCliente sesion = PGFContenedorCliente.IContenedorCliente;
            Func<int, List<string>> lista = perfil =>
            {
                // Each call builds a separate client container for one profile. Profile 1 sees the
                // report, profile 2 does not, and -1 sees it too.
                using (var cliente = new PGFContenedorCliente(new PGModulo[] { new ModuloVentas() }, perfil, typeof(FGestionInformes)))
                    return Control<ListBox>(cliente, "_LBInformes").Items.Cast<ParCombo>().Select(x => x.Texto).ToList();
            };
            try
            {
                Assert.Contains(nombre, lista(1));
                Assert.DoesNotContain(nombre, lista(2));
                Assert.Contains(nombre, lista(-1));
                Assert.DoesNotContain("Pedidos pendientes", lista(-1));
            }
            finally
            {
                // The static IContenedorCliente captured before the containers were built is put
                // back, so later tests use the same session.
                typeof(PGFContenedorCliente).GetProperty("IContenedorCliente").SetValue(null, sesion);
            }
        }
    }
}
