/*
 * Carries one scale's store, scale and configuration identifiers, name, addresses and receive and
 * transmit ports on a Button. The main constructor also places, sizes and colours the button from
 * the values it is given. The container constructor registers the button with a component
 * container so the container disposes it. Both constructors run InitializeComponent, which creates
 * the components container that Dispose releases.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms.Design;

namespace Mantenimientos.Controls
{
    public class RecupScale : Button
    {
        private int idTienda;

        public int IdTienda
        {
            get { return idTienda; }
            set { idTienda = value; }
        }

        private int idBalanza;

        public int IdBalanza
        {
            get { return idBalanza; }
            set { idBalanza = value; }
        }

        private string nombre;

        public string Nombre
        {
            get { return nombre; }
            set { nombre = value; }
        }

        private string direccionMaestra;

        public string DireccionMaestra
        {
            get { return direccionMaestra; }
            set { direccionMaestra = value; }
        }

        private string direccionIp;

        public string DireccionIp
        {
            get { return direccionIp; }
            set { direccionIp = value; }
        }

        private string puertoRx;

        public string PuertoRx
        {
            get { return puertoRx; }
            set { puertoRx = value; }
        }

        private string puertoTx;

        public string PuertoTx
        {
            get { return puertoTx; }
            set { puertoTx = value; }
        }

        private int modeloBalanzaTradicional;

        public int ModeloBalanzaTradicional
        {
            get { return modeloBalanzaTradicional; }
            set { modeloBalanzaTradicional = value; }
        }

        private int idConfiguracion;

        public int IdConfiguracion
        {
            get { return idConfiguracion; }
            set { idConfiguracion = value; }
        }

        private bool esNueva;

        /// <summary>
        /// Calls InitializeComponent first so that components exists before any Dispose. Every
        /// value is stored as given, without checks. The backColor text becomes BackColor through
        /// Saco.GetColorTexto, and Location and Size come from the position and dimensions in
        /// pixels.
        /// </summary>
        public RecupScale(bool esNueva, int idTienda, int idBalanza, string nombre, string direccionMaestra, string direccionIp, string puertoRx, string puertoTx, int modeloBalanzaTradicional, int idConfiguracion,
                         int xPosition, int yPosition, int ancho, int alto, string backColor)
        {
            this.InitializeComponent();

            this.idTienda = idTienda;
            this.idBalanza = idBalanza;
            this.nombre = nombre;

            this.direccionMaestra = direccionMaestra;
            this.direccionIp = direccionIp;
            this.puertoRx = puertoRx;
            this.puertoTx = puertoTx;
            this.modeloBalanzaTradicional = modeloBalanzaTradicional;
            this.idConfiguracion = idConfiguracion;

            this.BackColor = Saco.GetColorTexto(backColor);

            this.Location = new Point(xPosition, yPosition);
            this.Size = new Size(ancho, alto);

            this.esNueva = esNueva;
        }

        #region Código generado por el Diseñador de componentes

        /// <summary>
        /// For hosting by a component container. All scale fields keep their defaults, zero or
        /// null, because nothing assigns them here.
        /// </summary>
        public RecupScale(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}
        
        #region Código específico del Diseñador de componentes

        /// <summary>
        /// Releases the components container only on an explicit dispose, not during finalization,
        /// then lets the base Button release its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Variable del diseñador necesaria.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		#endregion
    }
}
