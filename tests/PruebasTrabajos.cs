using BD;
using PGNucleo;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Modulo_Informes.Tests.Ayudas;

namespace Modulo_Informes.Tests
{
    /// <summary>One test per job of the report window (JOBS.md), through the window as the client opens it.</summary>
    public class PruebasTrabajos
    {
        [Fact]
        public void Trabajo1_NuevoInformeDesdeVista()
        {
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
                datos.CampoPosicion(0).Valor = "Nuevo desde vista";
                datos.CampoPosicion(1).Valor = "Descripción nueva";
                MarcarPerfil(ventana, 2, true);
                Assert.True(ventana.Guardar());

                using (DC dc = Datos())
                {
                    PGT_Informe informe = dc.PGT_Informes.Where(x => x.Nombre == "Nuevo desde vista").OrderByDescending(x => x.ID).First();
                    Assert.Equal("Descripción nueva", informe.Descripcion);
                    Assert.Equal(1, informe.IDVista);
                    Assert.Equal("Nombre", informe.Configuracion.Element("CampoOrden").Value);
                    Assert.Equal(new[] { 2 }, Permisos(informe.ID));
                }
            }
        }
    }
}
