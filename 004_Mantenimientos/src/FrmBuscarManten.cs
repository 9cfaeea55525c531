/*
 * Gives a search form for maintenance tables that fits its grid and button panel to the controls
 * it inherits from the base search form. When the base asks for a child form, it opens the edit
 * dialog that matches the window name the form was built with. The three-string constructor hands
 * the query, table and window name to the base. It then runs the sizing steps, in order, after
 * InitializeComponent has placed the buttons. LlamarFormularioHijo passes the operation, dataset,
 * adapter, table and grid view straight to the chosen dialog and shows it modally; the barcode
 * dialog also receives IdTipoEAN and the shared IndicesExcluidos table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ComunicacionesBalPC.ComunicacionesL;
using Mantenimientos.ParametrosConfiguracion;

using System.Collections;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;

namespace Mantenimientos
{
    public class FrmBuscarManten :  SolmeZo.FrmBuscar
	{
		
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Handed by reference to the barcode dialog, so entries that dialog adds or removes are
		/// seen here and by later dialogs opened from this form.
		/// </summary>
		public Hashtable IndicesExcluidos = new Hashtable();



		/// <summary>
		/// Only runs InitializeComponent, so the grid and panel keep the sizes set by the base and
		/// the designer; none of the resizing below happens.
		/// </summary>
		public FrmBuscarManten() :  base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Constructor de la clase de búsqueda genérica!!!!
        /// </summary>
        /// <param name="llamadasql"></param>
        /// <param name="llamadanomtabla"></param>
        /// <param name="llamadaventana"></param>
        public FrmBuscarManten(string llamadasql, string llamadanomtabla, string llamadaventana)
            : base(llamadasql, llamadanomtabla, llamadaventana)
        {
            // Must run first, because the sizing steps below read the button positions that
            // InitializeComponent sets.
            InitializeComponent();
            grdDatos.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grdDatos.Width = btnExportar.Right + 10;
            // Leaves a 20-pixel gap above the accept button; for example, with the grid top at 60
            // and the accept button at 535, the height becomes 455.
            grdDatos.Height = btnAceptar.Top - grdDatos.Top - 20;


            //Se redimensionan los anchos del formulario y de todos sus paneles->

            //1º->El panel de los elementos a la derecha se ciñe a todos los elementos que contiene.
            fLPBotoneraPrincipal.Width = grdDatos.Right;

            //2º->El grid se ciñe al panel de la derecha y se ensancha hasta que este toca el panel de la izquierda con sus elementos.
            grdDatos.Width = fLPBotoneraPrincipal.Right + 30;


            //3º-4º->Finalmente el tamaño del formulario (pegado a la ultima pantalla) se reajusta a la parte del programa que contiene elementos,
            //que es con la que se ha ido reajustando al cambiar la interfice de la aplicación.
            AutoSize = false;
            // AutoSize is switched off around this assignment so that the width taken from the
            // panel is applied, then switched back on.
            Width = fLPBotoneraPrincipal.Width;
            AutoSize = true;

        }


        /// <summary>
        /// Set by the caller before a barcode dialog is opened, and copied into that dialog
        /// unchanged.
        /// </summary>
        public int IdTipoEAN;



		/// <summary>
		/// Picks the dialog from the inherited ventana name. Every dialog gets the same operation,
		/// dataset, inherited adapter da, table and grid view, so it works on the same dataset and
		/// grid view this search shows.
		/// </summary>
		public override void LlamarFormularioHijo(string operacion,
			DataSet dsDatos,
			string tabla,
			DevExpress.XtraGrid.Views.Grid.GridView grvDatos)
		{
			System.Windows.Forms.Form frmNuevo = null;
			switch (ventana)
			{
				case "frmArticulo":
                    frmNuevo = new frmArticulo(operacion, dsDatos, da, tabla, grvDatos);
					break;
				case "frmVendedor":
					frmNuevo = new frmVendedor(operacion, dsDatos, da, tabla, grvDatos);
					break;

				case "FrmConfiguracionParametros":

                    // A new configuration always uses the generic add dialog; only edits depend on
                    // the scale model.
                    if (operacion == "Alta")
                    {
                        frmNuevo = new FrmAltaConfiguracion(operacion, dsDatos, da, tabla, grvDatos);
                    }
                    else
                    {
                        // Reads the focused grid row to learn which scale model the record belongs
                        // to.
                        DataRow dr = grvDatos.GetDataRow(grvDatos.FocusedRowHandle);
    
                        // The column value is compared as text with the enum's integer value, so
                        // an enum value of 3 matches a column holding "3". A model that matches
                        // none of the three branches leaves frmNuevo null, and no dialog opens.
                        if (Convert.ToString(dr["IdModeloBalanza"]) == Convert.ToInt32(Balanza.TIPO_BALANZA.SERIE_L).ToString())
                        {
                            frmNuevo = new FrmConfiguracionL(operacion, dsDatos, da, tabla, grvDatos);
                        }
                        else if (Convert.ToString(dr["IdModeloBalanza"]) == Convert.ToInt32(Balanza.TIPO_BALANZA.SERIE_H).ToString())
                        {
                            frmNuevo = new FrmConfiguracionParametrosH(operacion, dsDatos, da, tabla, grvDatos);
                        }
                        else if (Convert.ToString(dr["IdModeloBalanza"]) == Convert.ToInt32(Balanza.TIPO_BALANZA.D900).ToString())
                        {
                            frmNuevo = new FrmConfiguracionParametrosD900(operacion, dsDatos, da, tabla, grvDatos);

                        }
                       
                    }

					break;

                case "FrmPublicidadAlfanumerica":
                    frmNuevo = new Mantenimientos.Publicidad.FrmPublicidadAlfanumerica(operacion, dsDatos, da, tabla, grvDatos);
                    break;

                case "FrmPublicidadGrafica":
                     frmNuevo = new Mantenimientos.Publicidad.FrmPublicidadGrafica(operacion, dsDatos, da, tabla, grvDatos);
                    break;
				
				case "frmSeccion":
				  frmNuevo = new frmSeccion(operacion, dsDatos, da, tabla, grvDatos);
					break;

				case "frmClase":
				  frmNuevo = new frmClase(operacion, dsDatos, da, tabla, grvDatos);
					break;

				case "frmDatosAdicionales":
					frmNuevo = new frmDatosAdicionales(operacion, dsDatos, da, tabla, grvDatos);
					break;
				
					case "frmElemAsociado":
					frmNuevo = new frmElemAsociado(operacion, dsDatos, da, tabla, grvDatos);
					break;
				
				case "frmDivisas":
					frmNuevo = new frmDivisas(operacion, dsDatos, da, tabla, grvDatos);
					break;

				case "FrmTaras":
					frmNuevo = new FrmTaras(operacion, dsDatos, da, tabla, grvDatos);
					break;
					
				case "FrmPuntosFidelidad":
					frmNuevo = new FrmPuntosFidelidad(operacion, dsDatos, da, tabla, grvDatos);
					break;

				case "frmIVA":
					frmNuevo = new frmIVA(operacion, dsDatos, da, tabla, grvDatos);
					break;

					case "FrmGrupoCabeceras":
					frmNuevo = new FrmGrupoCabeceras(operacion, dsDatos, da, tabla, grvDatos);
					break;
								
					case "FrmRecetas":
					frmNuevo = new FrmRecetas(operacion, dsDatos, da, tabla, grvDatos);
					break;

				case "frmCodBarras":
                    // The barcode dialog needs extra state before it is shown: the EAN type, the
                    // inherited AEnviarCodigosBarras value and the shared exclusion table.
                    frmNuevo = new frmCodBarras(operacion, dsDatos, da, tabla, grvDatos);
                    ((frmCodBarras)frmNuevo).IdTipoEAN = this.IdTipoEAN ;
					((frmCodBarras)frmNuevo).AEnviar = AEnviarCodigosBarras;
					((frmCodBarras)frmNuevo).IndicesExcluidos = IndicesExcluidos;
					break;
				  
				case "frmEstado":
					frmNuevo = new frmEstado(operacion, dsDatos, da, tabla, grvDatos);
					break;

				case "FrmGrupoVendedores":
					frmNuevo = new FrmGrupoVendedores(operacion, dsDatos, da, tabla, grvDatos);
					break;

                case "FrmGruposPublicidadGrafica":
					frmNuevo = new Publicidad.FrmGruposPublicidadGrafica(operacion, dsDatos, da, tabla, grvDatos);
					break;

                case "FrmTablaTeclasVendedor":
					frmNuevo = new FrmTablaTeclasVendedor(operacion, dsDatos, da, tabla, grvDatos);
					break;

                case "FrmTecladosTradicionales":
                    frmNuevo = new TeclasDirectas.FrmTecladosTradicionales(operacion, dsDatos, da, tabla, grvDatos);
					break;

                case "FrmArticulosPorBalanza":
					// The window name and the dialog class differ here: the name
					// FrmArticulosPorBalanza opens FrmGrupoArticulos.
					frmNuevo = new FrmGrupoArticulos(operacion, dsDatos, da, tabla, grvDatos);
					break;

                case "FrmtxtExtendido":
                    frmNuevo = new FrmtxtExtendido(operacion, dsDatos, da, tabla, grvDatos);
                    break;
			}

			// A window name with no matching case, or an unmatched scale model, leaves frmNuevo
			// null, and the call then does nothing.
			if (frmNuevo != null)
			{
				// Shown modally with this form as owner, so the search waits until the dialog
				// closes.
				frmNuevo.ShowDialog(this);
				frmNuevo.Dispose();
			}
		}

		#region Dispose

		/// <summary>
		/// Disposes the designer container only on explicit disposal, then always lets the base
		/// release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(508, 535);
            // 
            // lblTitulo
            // 
            this.lblTitulo.Size = new System.Drawing.Size(606, 46);
            // 
            // bCancelar
            // 
            this.bCancelar.Location = new System.Drawing.Point(554, 535);
            // 
            // scalesTreeList
            // 
            this.scalesTreeList.LineColor = System.Drawing.Color.Black;
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Black";
            // 
            // FrmBuscarManten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(606, 587);
            this.Name = "FrmBuscarManten";
            this.ResumeLayout(false);

        }
        #endregion

	}
}
