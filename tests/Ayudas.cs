using BD;
using ComponentFactory.Krypton.Toolkit;
using Modulo_Ventas;
using PGNucleo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Modulo_Informes.Tests
{
    /// <summary>
    /// Opens the report window the way the client window does it, reaches its controls and
    /// handlers, and answers its dialogs like a user.
    /// </summary>
    static class Ayudas
    {
        static Ayudas()
        {
            // The running client window, with the sales module licensed and the administrators' profile.
            new PGFContenedorCliente(new PGModulo[] { new ModuloVentas() }, -1, typeof(FGestionInformes));
        }

        public static FGestionInformes Abrir(int? id)
        {
            var ventana = new FGestionInformes();
            ventana.Abrir(id);
            ventana.Show();
            Application.DoEvents();
            return ventana;
        }

        public static T Control<T>(object objeto, string nombre)
        {
            for (Type tipo = objeto.GetType(); ; tipo = tipo.BaseType)
            {
                FieldInfo campo = tipo.GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic);
                if (campo != null)
                    return (T)campo.GetValue(objeto);
            }
        }

        public static object Llamar(object objeto, string metodo, params object[] argumentos)
        {
            for (Type tipo = objeto.GetType(); ; tipo = tipo.BaseType)
            {
                MethodInfo metodoInfo = tipo.GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic);
                if (metodoInfo != null)
                    return metodoInfo.Invoke(objeto, argumentos);
            }
        }

        /// <summary>Clicks the window's toolbar button with this text, as a user does.</summary>
        public static void Pulsar(Form ventana, string texto)
        {
            ventana.Controls.OfType<ToolStrip>().SelectMany(b => b.Items.Cast<ToolStripItem>()).Single(b => b.Text == texto).PerformClick();
        }

        /// <summary>The error mark the window shows on a control ("" when none).</summary>
        public static string Error(FGestionInformes ventana, string control)
        {
            return Control<ErrorProvider>(ventana, "_Errores").GetError(Control<Control>(ventana, control));
        }

        /// <summary>Runs accion on the first window of type T that opens while the returned timer lives.</summary>
        public static IDisposable AlAbrirse<T>(Action<T> accion) where T : Form
        {
            var reloj = new Timer { Interval = 50 };
            reloj.Tick += (s, e) =>
            {
                T ventana = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (ventana == null)
                    return;
                reloj.Stop();
                accion(ventana);
            };
            reloj.Start();
            return reloj;
        }

        /// <summary>The menu entry whose Tag passes the test, in any sub-menu.</summary>
        public static KryptonContextMenuItem Elemento(IEnumerable<object> elementos, Func<object, bool> etiqueta)
        {
            foreach (object elemento in elementos)
            {
                var item = elemento as KryptonContextMenuItem;
                if (item != null && etiqueta(item.Tag))
                    return item;
                IEnumerable<object> hijos = null;
                if (elemento is KryptonContextMenuItems)
                    hijos = ((KryptonContextMenuItems)elemento).Items;
                else if (item != null)
                    hijos = item.Items;
                KryptonContextMenuItem encontrado = hijos == null ? null : Elemento(hijos, etiqueta);
                if (encontrado != null)
                    return encontrado;
            }
            return null;
        }

        /// <summary>Chooses a view in the view menu, answering "Sí" to the confirmation.</summary>
        public static void ElegirVista(FGestionInformes ventana, int idVista)
        {
            var item = Elemento(Control<KryptonContextMenu>(ventana, "_MVistas").Items, t => t is PGT_Vista && ((PGT_Vista)t).ID == idVista);
            using (new Dialogos(DialogResult.Yes))
                Llamar(ventana, "Vista_Click", item, EventArgs.Empty);
        }

        /// <summary>Chooses a base report (or the view itself, "none") in the report menu.</summary>
        public static void ElegirInforme(FGestionInformes ventana, Func<object, bool> etiqueta)
        {
            var item = Elemento(Control<KryptonContextMenu>(ventana, "_MInformes").Items, etiqueta);
            using (new Dialogos(DialogResult.Yes))
                Llamar(ventana, "Informe_Click", item, EventArgs.Empty);
        }

        public static DataGridView Rejilla(FGestionInformes ventana, string nombre)
        {
            return Control<DataGridView>(ventana, nombre);
        }

        public static void MarcarPerfil(FGestionInformes ventana, int idPerfil, bool marcado)
        {
            Rejilla(ventana, "_DGPermisos").Rows.Cast<DataGridViewRow>().Single(f => (int)f.Tag == idPerfil).Cells[0].Value = marcado;
        }

        public static DC Datos()
        {
            return new DC(PGConexion.Crear());
        }

        /// <summary>Stores a copy of the stored report 1 (view "Clientes", profile 1) and gives its ID.</summary>
        public static int CrearInforme(Action<XElement> cambiar = null)
        {
            using (DC dc = Datos())
            {
                PGT_Informe origen = dc.PGT_Informes.First(x => x.ID == 1);
                var informe = new PGT_Informe { IDVista = 1, Nombre = "Prueba " + Guid.NewGuid(), Configuracion = new XElement(origen.Configuracion) };
                if (cambiar != null)
                    cambiar(informe.Configuracion);
                informe.PGT_Permiso_Perfil_Informes.Add(new PGT_Permiso_Perfil_Informe { IDPerfil = 1 });
                dc.PGT_Informes.InsertOnSubmit(informe);
                dc.SubmitChanges();
                return informe.ID;
            }
        }

        public static List<int> Permisos(int idInforme)
        {
            using (DC dc = Datos())
                return dc.PGT_Permiso_Perfil_Informes.Where(x => x.IDInforme == idInforme).Select(x => x.IDPerfil).OrderBy(x => x).ToList();
        }
    }

    /// <summary>
    /// Answers, in turn, each PGMessageBox that opens while it lives, by clicking the button a
    /// user would click; it keeps the messages it saw.
    /// </summary>
    sealed class Dialogos : IDisposable
    {
        private readonly Timer _Reloj = new Timer { Interval = 50 };
        private readonly Queue<DialogResult> _Respuestas;

        public Dialogos(params DialogResult[] respuestas)
        {
            _Respuestas = new Queue<DialogResult>(respuestas);
            _Reloj.Tick += (s, e) =>
            {
                PGMessageBox dialogo = Application.OpenForms.OfType<PGMessageBox>().FirstOrDefault(d => d.Visible);
                if (dialogo == null)
                    return;
                Vistos.Add(dialogo.Controls.OfType<Label>().First().Text);
                DialogResult respuesta = _Respuestas.Count > 0 ? _Respuestas.Dequeue() : DialogResult.No;
                Button boton = dialogo.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>()
                    .FirstOrDefault(b => b.DialogResult == respuesta);
                if (boton == null)
                    boton = (Button)dialogo.AcceptButton;
                boton.PerformClick();
            };
            _Reloj.Start();
        }

        public List<string> Vistos { get; } = new List<string>();

        public void Dispose()
        {
            _Reloj.Dispose();
        }
    }
}
