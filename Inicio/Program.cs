using Modulo_Informes;
using PGNucleo;
using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;

namespace Inicio
{
    static class Program
    {
        /// <summary>
        /// Starts the client window with the modules and the session profile that the settings
        /// name (App.config: "Modulos", a ';'-separated list of PGModulo types, and "PerfilSesion").
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            var modulos = ConfigurationManager.AppSettings["Modulos"].Split(';')
                .Select(tipo => (PGModulo)Activator.CreateInstance(Type.GetType(tipo.Trim(), true)))
                .ToList();
            int perfil = int.Parse(ConfigurationManager.AppSettings["PerfilSesion"]);
            Application.Run(new PGFContenedorCliente(modulos, perfil, typeof(FGestionInformes)));
        }
    }
}
