/*
 * Two read-only property views of a scale for a property grid. PropertiesScaleReadOnly redeclares
 * the basic scale data of PropertiesScale with ReadOnly(true) and fixed converters.
 * PropertiesAllReadOnly extends it with read-only group settings: article sections, vendor groups,
 * configuration, advertising, macro group and a ticket-format entry. Every accessor passes
 * straight through to the base class, and the constructor hands the MyButtonScale to that class,
 * so nothing here stores data of its own. Only the attributes change what the grid shows and
 * allows.
 */
using Mantenimientos.PropertiesFiles.Types;
using SolmeZo;
using Mantenimientos.Controls;
using System.ComponentModel;
using GarbeLor;
using System.Resources;
using Mantenimientos.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using static Mantenimientos.Saco;
namespace Mantenimientos.PropertiesFiles
{
    /// <summary>
    /// Each override keeps the base getter and setter and only swaps the attributes. ReadOnly(true)
    /// lets the grid display the value but blocks typing into it, and the converter decides the
    /// displayed text and any drop-down list.
    /// </summary>
    class PropertiesScaleReadOnly : PropertiesScale
    {
        /// <summary>
        /// Only forwards the button to PropertiesScale; no extra state is set here.
        /// </summary>
        public PropertiesScaleReadOnly(MyButtonScale controlOrigen)
            : base(controlOrigen)
        {

        }
        /// <summary>
        /// Uses Category rather than MyCategory, but MyCategoryAttribute adds nothing to
        /// CategoryAttribute, so the property lands in the same DatosBasicos group as the others.
        /// </summary>
        [ReadOnly(true), GlobalizedProperty("nombre", Description = "nombreIdentificativo"), Category("DatosBasicos")]
        [TypeConverter(typeof(System.ComponentModel.StringConverter))]
        public override string NombreBalanza
        {
            get { return base.NombreBalanza; }
            set { base.NombreBalanza = value; }
        }

        /// <summary>
        /// Shown through StringFormatConverter instead of the plain StringConverter used by the
        /// other text fields.
        /// </summary>
        [ReadOnly(true), GlobalizedProperty("dirMaestra", Description = "dirMaestraDeBalanza"), MyCategory("DatosBasicos")]
        [TypeConverter(typeof(StringFormatConverter))]
        public override string DireccionMaestra
        {
            get { return base.DireccionMaestra; }
            set { base.DireccionMaestra = value; }
        }

        [ReadOnly(true), GlobalizedProperty("dirIP", Description = "dirIPBalanza"), MyCategory("DatosBasicos")]        
        [TypeConverter(typeof(System.ComponentModel.StringConverter))]
        public override string DireccionIp
        {
            get { return base.DireccionIp; }
            set { base.DireccionIp = value; }
        }

        [ReadOnly(true), GlobalizedProperty("puertoRX", Description = "puertoRXBalanza"), MyCategory("DatosBasicos")]        
        [TypeConverter(typeof(System.ComponentModel.StringConverter))]
        public override string PuertoRx
        {
            get { return base.PuertoRx; }
            set { base.PuertoRx = value; }
        }

        [ReadOnly(true), GlobalizedProperty("puertoTx", Description = "puertoTxBalanza"), MyCategory("DatosBasicos")]        
        [TypeConverter(typeof(System.ComponentModel.StringConverter))]
        public override string PuertoTx
        {
            get { return base.PuertoTx; }
            set { base.PuertoTx = value; }
        }

        [ReadOnly(true), GlobalizedProperty("modelo", Description = "modeloBalanza"), MyCategory("DatosBasicos")]        
        [TypeConverter(typeof(ModBalanzaTradicional))]
        public override string ModeloBalanzaTradicional
        {
            get { return base.ModeloBalanzaTradicional; }
            set { base.ModeloBalanzaTradicional = value; }
        }

        /// <summary>
        /// ModeloDisplay builds its list from its own static ModeloBalanza, not from this scale's
        /// ModeloBalanzaTradicional value. The display names offered therefore depend on the model
        /// last stored there.
        /// </summary>
        [ReadOnly(true), GlobalizedProperty("display", Description = "tipoDisplay"), MyCategory("DatosBasicos")]        
        [TypeConverter(typeof(ModeloDisplay))]
        public override string ModelosDisplay
        {
            get { return base.ModelosDisplay; }
            set { base.ModelosDisplay = value; }
        }

        [ReadOnly(true), GlobalizedProperty("color", Description = "56"), MyCategory("DatosBasicos"), ]
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        /// <summary>
        /// Typed as object, so the grid relies on the NoSi converter for the text it shows.
        /// </summary>
        [ReadOnly(true), GlobalizedProperty("ListarFinDeDia", Description = "ListarFinDeDia"), MyCategory("DatosBasicos"), TypeConverter(typeof(NoSi))]
        public override object ListarFinDeDia
        {
            get { return base.ListarFinDeDia; }
            set { base.ListarFinDeDia = value; }
        }

        [ReadOnly(true), GlobalizedProperty("ImportarClientes", Description = "ImportarClientes"), MyCategory("DatosBasicos"), TypeConverter(typeof(NoSi))]
        public override object ImportarClientes
        {
            get { return base.ImportarClientes; }
            set { base.ImportarClientes = value; }
        }
        
        /// <summary>
        /// DecimalesPeso offers only the labels 1, 2 and 3 as an exclusive list, so no other text
        /// can be chosen.
        /// </summary>
        [ReadOnly(true), GlobalizedProperty("DecimalesPesoBalanza", Description = "DecimalesPeso"), MyCategory("DatosBasicos"), TypeConverter(typeof(DecimalesPeso))]
        public override string DecimalesPeso
        {
            get { return base.DecimalesPeso; }
            set { base.DecimalesPeso = value; }
        }
    }

    /// <summary>
    /// Adds the group settings on top of the read-only basic scale data; its constructor likewise
    /// only forwards the button.
    /// </summary>
    class PropertiesAllReadOnly : PropertiesScaleReadOnly
    {
        public PropertiesAllReadOnly(MyButtonScale controlOrigen)
            : base(controlOrigen)
        {

        }
        /// <summary>
        /// Secciones supplies the modal editor, and SeccionesArticulosConverter supplies the text
        /// shown in the cell.
        /// </summary>
        [ReadOnly(true), GlobalizedProperty("dat_articulo_Titulo", Description = "dat_articulo_Titulo"), MyCategory("Grupos"), Editor(typeof(Secciones), typeof(UITypeEditor)), TypeConverter(typeof(SeccionesArticulosConverter))]
        public override FrmAsociacionSecciones.SeccionesArticulos ListaSecciones
        {
            get { return base.ListaSecciones; }
            set { base.ListaSecciones = value; }
        }

        /// <summary>
        /// Same pattern for vendor groups: GruposVendedores is the modal editor, and
        /// GruposVendedoresConverter shows the collection as the translated word for a collection
        /// rather than its contents.
        /// </summary>
        [ReadOnly(true), GlobalizedProperty("ListaGruposVendedores", Description = "ListaGruposVendedores"), MyCategory("Grupos"), Editor(typeof(GruposVendedores), typeof(UITypeEditor)), TypeConverter(typeof(GruposVendedoresConverter))]
        public override FrmAsociacionGruposVendedores.GruposVendedores GruposVendedores
        {
            get
            {

                return base.GruposVendedores;
            }
            set
            {
                base.GruposVendedores = value;

            }
        }

        /// <summary>
        /// Configuraciones reads its names from static arrays. The list shown is whatever
        /// Configuraciones(int) last loaded for some scale model, and it stays empty until that has
        /// run.
        /// </summary>
        [ReadOnly(true), GlobalizedProperty("IdConfiguracion", Description = "moIdConfiguraciondeloBalanza"), MyCategory("Grupos"), TypeConverter(typeof(Configuraciones))]
        public override object IdConfiguracion
        {
            get { return base.IdConfiguracion; }
            set { base.IdConfiguracion = value; }
        }

        /// <summary>
        /// Publicidades supplies both the list of advertising choices and the displayed text.
        /// </summary>
        [ReadOnly(true), GlobalizedProperty("IdPublicidad", Description = "IdPublicidad"), MyCategory("Grupos"), TypeConverter(typeof(Publicidades))]
        public override object IdPublicidad
        {
            get { return base.IdPublicidad; }
            set { base.IdPublicidad = value; }
        }

        /// <summary>
        /// Has no base property and no setter. The grid always shows the translated collection
        /// label here, with no ticket-format data behind it.
        /// </summary>
        [ReadOnly(true), GlobalizedProperty("FormatosTicket", Description = "FormatosTicket"), MyCategory("Grupos")]
        public object FormatosTicket
        {
            get
            {
                return AccesoMensajes.ObtenerTraduccion("coleccion");
            }

        }
        
        /// <summary>
        /// Each time a Macros converter is created, it reloads all non-deleted macro groups from
        /// the database.
        /// </summary>
        [ReadOnly(true), GlobalizedProperty("IdGrupoMacros", Description = "IdGrupoMacros"), MyCategory("Grupos"), TypeConverter(typeof(Types.Macros))]
        public override object IdGrupoMacros
        {
            get { return base.IdGrupoMacros; }
            set { base.IdGrupoMacros = value; }
        }
    }
}
