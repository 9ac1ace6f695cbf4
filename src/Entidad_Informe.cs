/*
 * Wraps one report record (PGT_Informe) and its XML-stored configuration (PGConfigInforme) as an
 * editable entity on the data context DC that it inherits. CargarBD or NuevoBD must run first,
 * because most members dereference _Informe. On load, the configuration is deserialized from the
 * record's XML. It can then be rebuilt from a search configuration, and HayDatosModificados
 * compares it against the stored XML. GuardarBD serializes it back before calling the base
 * GuardarBD. Profile permissions are PGT_Permiso_Perfil_Informe rows hanging off the report, and
 * ConfiguracionBuscador builds the SQL search that lists reports restricted to licensed modules.
 */
using BD;
using PGNucleo;
using PGNucleo.Clases.Areas.PGBuscador;
using PGNucleo.Clases.Areas.PGConfigInforme;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Linq.Expressions;
using Modulo_Informes.Properties;
using System.Windows.Forms;

namespace Modulo_Informes
{
    class Entidad_Informe: PGEntidadBD
    {
        #region MIEMBROS
        /// <summary>
        /// Null until CargarBD or NuevoBD runs; ID, EsNuevo, NombreElemento and the permission
        /// methods dereference it without checks.
        /// </summary>
        private PGT_Informe _Informe;
        /// <summary>
        /// Null after CargarBD when the record has no stored XML, and GuardarBD then writes null
        /// back to the record.
        /// </summary>
        private PGConfigInforme _Configuracion;
        /// <summary>
        /// Filled, together with _Vistas and _Grupos, only by CargarInformesYVistas; all three stay
        /// null before that call.
        /// </summary>
        private List<PGT_Informe> _InformesPermitidos;
		private List<PGT_Vista> _Vistas;
		private List<PGT_Perfil> _Grupos;

		public List<PGT_Informe> InformesPermitidos
        {
            get
            {
                return _InformesPermitidos;
            }
        }

		public List<PGT_Vista> Vistas
		{
			get
			{
				return _Vistas;
			}
		}

		public PGT_Informe Informe
         {
            get
            {
                return _Informe;
            }
         }

         public PGConfigInforme Configuracion
			{
				get
				{
					return _Configuracion;
				}
			}
            
        #endregion

        #region METODOS



        public List<PGT_Perfil> Grupos
		{
			get
			{
				return _Grupos;
			}
		}

        internal void CargarConfiguracion(int idInforme)
		{
			PGT_Informe informe = DC.PGT_Informes.FirstOrDefault(x => x.ID == idInforme);
			if (informe == null)
				throw new PGExcepcion_ElementoNoEncontrado();
			// As in CargarBD, a report without stored XML loads nothing: the current configuration stays.
			if (informe.Configuracion != null) CargarConfiguracion(informe);
		}

		/// <summary>
		/// Requires informe.Configuracion to be non-null. CargarBD and the int overload check this
		/// before calling.
		/// </summary>
		private void CargarConfiguracion(PGT_Informe informe)
		{
			XmlSerializer serializador = new XmlSerializer(typeof(PGConfigInforme));
			// The stored XElement is turned back into text so XmlSerializer can read it; XML that
			// does not match PGConfigInforme makes Deserialize throw.
			StringReader reader = new StringReader(informe.Configuracion.ToString());

			_Configuracion = (PGConfigInforme)serializador.Deserialize(reader);
		}

		/// <summary>
		/// Rebuilds the search and result fields from a search configuration and needs
		/// Configuracion to be non-null. For example, with three source search fields where one is
		/// mandatory, one is shown and one is neither, only the first two are copied, each with the
		/// Contiene operator.
		/// </summary>
		internal void CargarConfiguracion(PGConfigBuscador configuracion)
		{
			Configuracion.CamposBusqueda.Clear();
			foreach (PGCampoBusqueda campobu in configuracion.CamposBusqueda)
			{
				if (campobu.Obligatorio || campobu.Mostrar)
				{
					PGCampoBusquedaInforme campobusqueda = new PGCampoBusquedaInforme();
					campobusqueda.Campo = campobu.Campo;
					campobusqueda.Obligatorio = campobu.Obligatorio;
					campobusqueda.Operador = PGCampoBusqueda.TipoOperadorCampoBusqueda.Contiene;

					Configuracion.CamposBusqueda.Add(campobusqueda);
				}
			}

			Configuracion.CamposResultado.Clear();
			foreach (PGCampoResultado campo in configuracion.CamposResultado)
			{
				if (campo.Mostrar)
				{
					PGCampoResultadoInforme campoinforme = new PGCampoResultadoInforme();
					campoinforme.Campo = campo.Campo;
					// Only shown source fields pass the filter, yet each copy starts with Mostrar
					// and Restringido set to false.
					campoinforme.Mostrar = false;
					campoinforme.Restringido = false;
					Configuracion.CamposResultado.Add(campoinforme);
				}
			}

			Configuracion.CampoOrden = configuracion.CampoOrden;
			Configuracion.OrdenarAscendente = configuracion.OrdenarAscendente;

			Configuracion.CampoAudio = configuracion.CampoAudio;
		}

		public override void CargarBD(int id)
        {
            _Informe = DC.PGT_Informes.FirstOrDefault(x => x.ID == id);
            if (_Informe == null)
            {
                throw new PGExcepcion_ElementoNoEncontrado();
            }

            // Unlike the int overload of CargarConfiguracion, a record without XML clears the
            // configuration here instead of keeping the old one.
            if (_Informe.Configuracion != null) CargarConfiguracion(_Informe);
            else _Configuracion = null;
        }

        internal void CargarInformesYVistas()
        {
            _InformesPermitidos = DC.PGT_Informes.ToList();
            _Vistas = DC.PGT_Vistas.ToList();
            _Grupos = DC.PGT_Perfils.ToList();
        }

		/// <summary>
		/// Replaces the current report's permission collection with new rows that carry the same
		/// profile IDs as informeBase; nothing is copied from informeBase besides IDPerfil.
		/// </summary>
		internal void AsignarPermisos(PGT_Informe informeBase)
		{
			_Informe.PGT_Permiso_Perfil_Informes.Clear();
			foreach(PGT_Permiso_Perfil_Informe perfiles in informeBase.PGT_Permiso_Perfil_Informes)
			{
				PGT_Permiso_Perfil_Informe perfil = new PGT_Permiso_Perfil_Informe();
				perfil.IDPerfil = perfiles.IDPerfil;
                _Informe.PGT_Permiso_Perfil_Informes.Add(perfil);
            }

		}

		internal List<int> DarPermisosInforme(int IDInforme)
		{
			// Queries the database, so permission rows added to or removed from _Informe but not
			// yet submitted are not reflected.
			return DC.PGT_Permiso_Perfil_Informes.Where(x => x.IDInforme == IDInforme).Select(x => x.IDPerfil).ToList();
		}

		/// <summary>
		/// There is no duplicate check; adding the same profile twice adds two rows.
		/// </summary>
		internal void AnadirPermiso(int IDPerfil)
		{
			PGT_Permiso_Perfil_Informe aux = new PGT_Permiso_Perfil_Informe();
			aux.IDPerfil = IDPerfil;
			_Informe.PGT_Permiso_Perfil_Informes.Add(aux);
		}

		internal void EliminarPermiso(int IDPerfil)
		{
			
				// Only the first loaded permission row for the profile is marked, and the deletion
				// takes effect on the next SubmitChanges.
				DC.PGT_Permiso_Perfil_Informes.DeleteOnSubmit(_Informe.PGT_Permiso_Perfil_Informes.FirstOrDefault(x => x.IDPerfil == IDPerfil));
         
		}

		/// <summary>
		/// Ors the base result with a configuration check. If there is no configuration, only the
		/// base result counts; if the record has no stored XML, a present configuration counts as a
		/// change.
		/// </summary>
		public override bool HayDatosModificados()
        {
            bool cambio = base.HayDatosModificados();

            if (_Configuracion != null)
            {
                #region Usar Xml

                XmlSerializer depuradorXML = new XmlSerializer(typeof(PGConfigInforme));
                MemoryStream flujo = new MemoryStream();
                // Serializing and then loading into an XElement gives text in the same form as the
                // stored XElement's ToString, so the two strings can be compared.
                depuradorXML.Serialize(flujo, _Configuracion);
                // Rewinding is needed because Serialize leaves the position at the end, where the
                // reader would find no content.
                flujo.Seek(0, SeekOrigin.Begin);

                using (XmlTextReader lector = new XmlTextReader(flujo))
                {
                    XElement xConfiguracion = XElement.Load(lector);

                    if (Informe.Configuracion == null)
                        return true;

                    // The comparison is purely textual, so any difference in the serialized
                    // output, even a formatting one, counts as modified.
                    if (!xConfiguracion.ToString().Equals(Informe.Configuracion.ToString()))
                    {
                        cambio = true;
                    }
                }

                #endregion
            }
            return (cambio);
        }
        

        /// <summary>
        /// The configuration is written into the record before base.GuardarBD so that it is part of
        /// the same save; new records, those with ID 0, are queued for insertion first.
        /// </summary>
        public override void GuardarBD()
        {
            if (EsNuevo)
            {
                DC.PGT_Informes.InsertOnSubmit(Informe);
            }

            if (_Configuracion != null)
            {
                XmlSerializer depuradorXML = new XmlSerializer(typeof(PGConfigInforme));
                MemoryStream flujo = new MemoryStream();
                depuradorXML.Serialize(flujo, _Configuracion);
                flujo.Seek(0, SeekOrigin.Begin);

                using (XmlTextReader lector = new XmlTextReader(flujo))
                {
                    _Informe.Configuracion = XElement.Load(lector);
                }
            }
            else
                _Informe.Configuracion = null;

            base.GuardarBD();
        }

        public override PGConfigBuscador ConfiguracionBuscador
        {
            get
            {
                // Base query for the module combo box; the licensed-module ID list is appended to
                // it as its IN clause.
                String cadena = "SELECT ID, Nombre FROM PGT_Modulo WHERE ID IN ";
                PGConfigBuscadorSQL configBusqueda = new PGConfigBuscadorSQL("SELECT PGT_Informe.ID, PGT_Informe.Nombre, PGT_Informe.Descripcion, PGT_Modulo.ID AS IDModulo, PGT_Modulo.Nombre AS Modulo FROM PGT_Informe INNER JOIN PGT_Vista ON PGT_Informe.IDVista = PGT_Vista.ID INNER JOIN PGT_Modulo ON PGT_Vista.IDModulo = PGT_Modulo.ID ");

                // If reading the licensed modules throws, the exception is swallowed and neither
                // query receives the module list.
                try
                {
                    List<PGModulo> modulosPermitidos = PGFContenedorCliente.IContenedorCliente.ModulosLicenciados.ToList();
                    string cadenaModulosPermitidos = "";
                    foreach (PGModulo modulo in modulosPermitidos)
                    {
                        // The comma goes only before each ID after the first, so modules 3 and 7
                        // give "(3,7)", and both queries get that filter.
                        if (!string.IsNullOrEmpty(cadenaModulosPermitidos)) cadenaModulosPermitidos += ",";
                        cadenaModulosPermitidos += modulo.ID.ToString();
                    }
                    cadenaModulosPermitidos = "(" + cadenaModulosPermitidos + ")";
                    configBusqueda.VistaSQL += " WHERE PGT_Modulo.ID in " + cadenaModulosPermitidos;

                    cadena += cadenaModulosPermitidos;
                }
                catch
                {
                }

                configBusqueda.Titulo = Properties.Resources.EntidadInforme_BuscadorInformes;
                configBusqueda.Descripcion = Properties.Resources.EntidadInforme_DescripcionBuscador;
                configBusqueda.BusquedaPorCamposActiva = true;
                configBusqueda.BusquedaPorCamposVisible = true;
                configBusqueda.CamposBusqueda.Add(new PGCampoBusqueda_Cadena("Nombre", Properties.Resources.EntidadInforme_CampoNombre, ""));
                configBusqueda.CamposBusqueda.Add(new PGCampoBusqueda_ComboBox("IDModulo", Properties.Resources.EntidadInforme_CampoModulo, null, PGCampoBusqueda.TipoOperadorCampoBusqueda.Igual, cadena, "ID", "Nombre"));

                configBusqueda.CampoID = "ID";

                configBusqueda.CamposResultado.Add(new PGCampoResultado("ID", "ID", false));
                configBusqueda.CamposResultado.Add(new PGCampoResultado("Nombre", Properties.Resources.EntidadInforme_CampoNombre));
                configBusqueda.CamposResultado.Add(new PGCampoResultado("Modulo", Properties.Resources.EntidadInforme_CampoModulo));
                configBusqueda.CamposResultado.Add(new PGCampoResultado("Descripcion", Properties.Resources.EntidadInforme_CampoDescripcion));

                return configBusqueda;
            }
        }

        /// <summary>
        /// Never null here, since it reads _Informe.ID directly; it throws if nothing is loaded.
        /// </summary>
        public override int? ID
        {
            get
            {
                return _Informe.ID;
            }
        }

        public bool EsNuevo
        {
            get
            {
                // Unsaved records keep ID 0 until the database assigns one, which is how GuardarBD
                // decides to insert.
                return _Informe.ID == 0;
            }
        }

        public override void NuevoBD()
        {
            _Informe = new PGT_Informe();
            // Starting with an empty configuration makes HayDatosModificados and GuardarBD
            // serialize it instead of writing null.
            _Configuracion = new PGConfigInforme();
        }

        /// <summary>
        /// The report row comes from _Informe, while the permission rows are selected by the id
        /// argument. Both kinds of deletion are submitted together, and the method returns false
        /// without touching the database when no saved record is loaded.
        /// </summary>
        public override bool Eliminar(int id)
        {
            if (_Informe != null && _Informe.ID != 0)
            {
                DC.PGT_Informes.DeleteOnSubmit(_Informe);

                foreach (PGT_Permiso_Perfil_Informe permisos in DC.PGT_Permiso_Perfil_Informes.Where(x => x.IDInforme == id))
                    DC.PGT_Permiso_Perfil_Informes.DeleteOnSubmit(permisos);

                DC.SubmitChanges();
                return true;
            }
            return false;
        }

        public override void Validar()
        {

        }

        #endregion


        public override string NombreTipo
        {
            get
            {
                return Properties.Resources.EntidadInforme_NombreEntidad;
            }
        }

        public override string NombreElemento
        {
            get
            {
                // Displays the loaded record's Nombre, so this also requires CargarBD or NuevoBD
                // first.
                return _Informe.Nombre;
            }
        }
    }
}
