// Stand-in for another module of the program (sales): the modules that declare report views are
// outside this project. It offers two views whose search setups, together, use every kind of
// search field; stubs/Modulo_Ventas/datos.sql holds the rows that match it.
using PGNucleo;
using PGNucleo.Clases.Areas.PGBuscador;
using System.Collections.Generic;

namespace Modulo_Ventas
{
    /// <summary>
    /// The sales module (PGT_Modulo 1) with its views "Clientes" (PGT_Vista 1) and "Facturas" (PGT_Vista 2).
    /// </summary>
    public class ModuloVentas : PGModulo
    {
        public ModuloVentas()
        {
            ID = 1;
            Nombre = Textos.NombreModulo;
            Imagen = Textos.Imagen;

            var clientes = new PGConfigBuscador { CampoOrden = "Nombre" };
            clientes.CamposBusqueda.AddRange(new PGCampoBusqueda[]
            {
                new PGCampoBusqueda_Cadena("Nombre", Textos.Nombre, Textos.AyudaNombre) { Obligatorio = true },
                new PGCampoBusqueda_Numero("Saldo", Textos.Saldo, "", PGCampoBusqueda_Numero.TipoNumero.NumeroConSignoConDecimal),
                new PGCampoBusqueda_SiNo("Activo", Textos.Activo, ""),
                new PGCampoBusqueda_ComboBox("IDZona", Textos.Zona, "", PGCampoBusqueda.TipoOperadorCampoBusqueda.Igual, "SELECT ID, Nombre FROM VEN_Zona", "ID", "Nombre")
            });
            clientes.CamposResultado.AddRange(new[]
            {
                new PGCampoResultado("ID", "ID", false),
                new PGCampoResultado("Nombre", Textos.Nombre),
                new PGCampoResultado("Saldo", Textos.Saldo),
                new PGCampoResultado("Zona", Textos.Zona),
                new PGCampoResultado("Activo", Textos.Activo)
            });

            var facturas = new PGConfigBuscador { CampoOrden = "Fecha", OrdenarAscendente = false };
            facturas.CamposBusqueda.AddRange(new PGCampoBusqueda[]
            {
                new PGCampoBusqueda_RangoFecha("Fecha", Textos.Fecha, Textos.AyudaFecha, "dd/MM/yyyy") { Obligatorio = true },
                new PGCampoBusqueda_Fecha("Vencimiento", Textos.Vencimiento, "", "dd/MM/yyyy"),
                new PGCampoBusqueda_Numero("Numero", Textos.Numero, "", PGCampoBusqueda_Numero.TipoNumero.NumeroEnteroPositivo) { Mostrar = false },
                new PGCampoBusqueda_Cadena("Cliente", Textos.Cliente, "")
            });
            facturas.CamposResultado.AddRange(new[]
            {
                new PGCampoResultado("ID", "ID", false),
                new PGCampoResultado("Numero", Textos.Numero),
                new PGCampoResultado("Fecha", Textos.Fecha),
                new PGCampoResultado("Cliente", Textos.Cliente),
                new PGCampoResultado("Importe", Textos.Importe)
            });

            VistasInforme = new List<PGVistaInforme>
            {
                new PGVistaInforme { ID = 1, ConfigBuscador = clientes },
                new PGVistaInforme { ID = 2, ConfigBuscador = facturas }
            };
        }
    }
}
