/*
 * Imports lots, multilots and class traceability rows from a parsed import file into the database,
 * inside the connection and transaction the caller supplies. For lots and multilots, lines to
 * delete are soft-deleted by setting Modificado=1 and Operacion='B'. Lines to insert first queue
 * the same soft-deletes for their ids and then REPLACE the rows. Each line is classified by which
 * of IdMultilote and IdElemAsociado it carries, and helper methods append either " ... OR" WHERE
 * clauses or "(...)," value tuples to StringBuilders, which the caller trims and runs. Class
 * traceability runs its deletes, updates classes and questions, reloads associations and then
 * finishes the deletes. On failure, the shared listaBalanzasEnviarModificaciones list is cleared
 * under a lock before the exception is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using ComunicacionesL=ComunicacionesBalPC.ComunicacionesL;

using GeneralIntegration;
using CommonClasses;



namespace RGI
{
    public static partial class DataManager
    {
        /// <summary>
        /// Runs in two phases: it soft-deletes the lines in fichero.lstDelete, then rewrites the
        /// lines in fichero.lstDeleteForInsert. Every command is bound to transaccion, so the
        /// caller decides whether all of it is committed. form.RegArticulo shows the id being
        /// processed.
        /// </summary>
        public static void InsertarLote_Multilote(IDbConnection conexion, IDbTransaction transaccion, GeneralConfig fichero, FrmMain form)
        {
            try
            {
                
                ////////////////////////////////
                //   BORRAMOS LOTES Y MULTILOTES 
                /////////////////////////////// 
                string sConsulta = string.Empty;

                // A null or empty lstDelete skips the whole delete phase.
                if (fichero.lstDelete != null && fichero.lstDelete.Count > 0)
                {
                    StringBuilder DeleteLote = new StringBuilder();
                    StringBuilder DeleteRespuestasLote = new StringBuilder();
                    StringBuilder DeleteMultilote = new StringBuilder();

                    // Each builder starts with "WHERE (", so a later EndsWith("WHERE (") check
                    // tells whether any clause was appended to it.
                    DeleteLote.Append("UPDATE `dat_elem_asociado` SET Modificado=1, Operacion='B', TimeStamp=CURRENT_TIMESTAMP() WHERE (");
                    DeleteRespuestasLote.Append("UPDATE `dat_detalle_elem_asociado` SET Modificado=1, Operacion='B', TimeStamp=CURRENT_TIMESTAMP() WHERE (");
                    DeleteMultilote.Append("UPDATE `dat_multilote` SET Modificado=1, Operacion='B', TimeStamp=CURRENT_TIMESTAMP() WHERE (");

                    foreach (FileConfig linea in fichero.lstDelete)
                    {
                        // Int64.TryParse writes 0 when parsing fails, so an unparsable id counts
                        // as absent here, the same as a missing field.
                        Int64 idMultilote = 0;
                        Int64 idLote = 0;

                        foreach (FileConfig.Field campo in linea.listFields)
                        {
                            if ("IdMultilote".Equals(campo.name))
                            {
                                Int64.TryParse(campo.value.ToString(), out idMultilote);
                            }
                            else if ("IdElemAsociado".Equals(campo.name))
                            {
                                Int64.TryParse(campo.value.ToString(), out idLote);
                            }
                        }

                        // A line with only a multilot id removes the multilot. A line with only a
                        // lot id removes the lot and its answers. A line with both removes only
                        // that lot's membership in the multilot. A line with neither is ignored.
                        if (idMultilote > 0 && idLote <= 0)
                        {
                            BorraMultilote(linea, DeleteLote, DeleteMultilote);
                        }
                        else if (idMultilote <= 0 && idLote > 0)
                        {
                            BorraLote(linea, DeleteLote, DeleteRespuestasLote);
                        }
                        else if (idMultilote > 0 && idLote > 0)
                        {
                            // Example: idMultilote=7 and idLote=12 append " (IdMultilote = 7 AND
                            // IdLote = 12) OR".
                            DeleteMultilote.Append(" (IdMultilote = " + idMultilote.ToString() + " AND IdLote = " + idLote.ToString() + ") OR");
                        }
                    }

                    sConsulta = string.Empty;


                    // Length-2 cuts the trailing "OR" of the last clause before the parenthesis is
                    // closed. Example: "WHERE ( IdElemAsociado = 5 OR" becomes "WHERE (
                    // IdElemAsociado = 5 ) AND IdEmpresa = ...; ".
                    if (!DeleteLote.ToString().EndsWith("WHERE ("))
                    {
                        sConsulta = sConsulta + DeleteLote.ToString().Substring(0, DeleteLote.Length - 2) + ") AND IdEmpresa = " + Globales.IdEmpresa + "; ";
                    }

                    if (!DeleteRespuestasLote.ToString().EndsWith("WHERE ("))
                    {
                        sConsulta = sConsulta + DeleteRespuestasLote.ToString().Substring(0, DeleteRespuestasLote.Length - 2) + ") AND IdEmpresa = " + Globales.IdEmpresa + "; ";
                    }

                    if (!DeleteMultilote.ToString().EndsWith("WHERE ("))
                    {
                        sConsulta = sConsulta + DeleteMultilote.ToString().Substring(0, DeleteMultilote.Length - 2) + ") AND IdEmpresa = " + Globales.IdEmpresa + "; ";
                    }


                    // Se borran los lotes y los datos que se han ido cargando en la tabla
                    IDbCommand comando5 = AccesoDatosGenerico.CreateCommand(conexion, sConsulta);
                    // The command text can hold up to three statements separated by semicolons,
                    // and they all run in this one call.
                    comando5.Transaction = transaccion;
                    comando5.ExecuteNonQuery();


                }


                /////////////////////////////////
                // INSERTAMOS LOS LOTES Y MULTILOTES 
                ////////////////////////////////
                if (fichero.lstDeleteForInsert != null && fichero.lstDeleteForInsert.Count > 0)
                {
                    // Inicializamos los StringBuilder con las querys parciales
                    StringBuilder InsertLote = new StringBuilder();
                    // The insert phase uses two builders for dat_elem_asociado. Lot rows carry
                    // EstadoAnimal and DireccionLogica. Multilot header rows use a shorter column
                    // list without them.
                    StringBuilder InsertRespuestasLote = new StringBuilder();

                    StringBuilder InsertMultilote = new StringBuilder();
                    StringBuilder InsertLoteMultilote = new StringBuilder();

                    StringBuilder DeleteLote = new StringBuilder();
                    StringBuilder DeleteRespuestasLote = new StringBuilder();
                    StringBuilder DeleteMultilote = new StringBuilder();

                    // REPLACE INTO overwrites any row with the same key. Helpers append "(...),"
                    // tuples after VALUES, and the trailing comma is cut later.
                    InsertLote.Append("REPLACE INTO `dat_elem_asociado` (IdElemAsociado, NombreElemAsociado, IdClase, Peso, EstadoAnimal, DireccionLogica, IdEmpresa, Modificado, Operacion, Usuario) VALUES");
                    InsertRespuestasLote.Append("REPLACE INTO `dat_detalle_elem_asociado`(IdElemAsociado, IdClase, IdParametro, Parametro, IdDatAdicional, Valor, Valor1, IdEmpresa, Modificado, Operacion, Usuario) VALUES");

                    InsertMultilote.Append("REPLACE INTO `dat_elem_asociado` (IdElemAsociado, NombreElemAsociado, IdClase, Peso, IdEmpresa, Modificado, Operacion, Usuario) VALUES");
                    InsertLoteMultilote.Append("REPLACE INTO `dat_multilote`(IdMultilote, IdLote, IdClase, Peso, IdEmpresa, Modificado, Operacion, Usuario) VALUES");

                    DeleteLote.Append("UPDATE `dat_elem_asociado` SET Modificado=1, Operacion='B', TimeStamp=CURRENT_TIMESTAMP() WHERE (");
                    DeleteRespuestasLote.Append("UPDATE `dat_detalle_elem_asociado` SET Modificado=1, Operacion='B', TimeStamp=CURRENT_TIMESTAMP() WHERE (");
                    DeleteMultilote.Append("UPDATE `dat_multilote` SET Modificado=1, Operacion='B', TimeStamp=CURRENT_TIMESTAMP() WHERE (");

                    foreach (FileConfig linea in fichero.lstDeleteForInsert)
                    {
                        // Int32.MinValue marks an id that is absent or given as "NULL", because
                        // here 0 is a valid id (>= 0). A value other than "NULL" that fails to
                        // parse becomes 0 through TryParse, so it counts as present.
                        Int64 idMultilote = Int32.MinValue;
                        Int64 idLote = Int32.MinValue;

                        foreach (FileConfig.Field campo in linea.listFields)
                        {
                            if ("IdMultilote".Equals(campo.name) && !"NULL".Equals(campo.value.ToString()))
                            {
                                Int64.TryParse(campo.value.ToString(), out idMultilote);
                            }
                            else if ("IdElemAsociado".Equals(campo.name) && !"NULL".Equals(campo.value.ToString()))
                            {
                                Int64.TryParse(campo.value.ToString(), out idLote);
                            }
                        }


                        // Multilot only goes to GuardaMultilote (header row plus soft-deletes).
                        // Both ids go to GuardaLoteMultilote (membership row only). Lot only goes
                        // to GuardaLote. Lines with neither id produce nothing.
                        if (idMultilote >= 0 && idLote < 0)
                        {
                            GuardaMultilote(linea, InsertMultilote, DeleteLote, DeleteRespuestasLote, DeleteMultilote);
                            form.RegArticulo = AccesoMensajes.ObtenerTraduccion("dat_elem_asociado_IdMultilote") + ": " + Convert.ToString(idMultilote);
                        }
                        else if (idMultilote >= 0 && idLote >= 0)
                        {
                            GuardaLoteMultilote(linea, InsertLoteMultilote);
                        }
                        else if (idMultilote < 0 && idLote >= 0)
                        {
                            GuardaLote(linea, InsertLote, InsertRespuestasLote, DeleteLote, DeleteRespuestasLote, DeleteMultilote);
                            form.RegArticulo = AccesoMensajes.ObtenerTraduccion("dat_elem_asociado_IdElemAsociado") + ": " + Convert.ToString(idLote);
                        }
                    }

                    sConsulta = string.Empty;
                    // BORRAR collects the soft-deletes. sConsulta collects the lot, multilot and
                    // membership REPLACEs. INSERTAR collects the lot answers. They run in that
                    // order.
                    String BORRAR = string.Empty;
                    String INSERTAR = string.Empty;

                    if (!DeleteLote.ToString().EndsWith("WHERE ("))
                    {
                        BORRAR = BORRAR + DeleteLote.ToString().Substring(0, DeleteLote.Length - 2) + ") AND IdEmpresa = " + Globales.IdEmpresa + "; ";
                    }

                    if (!DeleteRespuestasLote.ToString().EndsWith("WHERE ("))
                    {
                        BORRAR = BORRAR + DeleteRespuestasLote.ToString().Substring(0, DeleteRespuestasLote.Length - 2) + ") AND IdEmpresa = " + Globales.IdEmpresa + "; ";
                    }

                    if (!DeleteMultilote.ToString().EndsWith("WHERE ("))
                    {
                        BORRAR = BORRAR + DeleteMultilote.ToString().Substring(0, DeleteMultilote.Length - 2) + ") AND IdEmpresa = " + Globales.IdEmpresa + "; ";
                    }


                    // Length-1 removes the last tuple's trailing comma. Example: "VALUES(1,
                    // ...),(2, ...)," ends in ")" before "; " is added.
                    if (!InsertLote.ToString().EndsWith("VALUES"))
                    {
                        sConsulta = sConsulta + InsertLote.ToString().Substring(0, InsertLote.Length - 1) + "; ";
                    }

                    if (!InsertMultilote.ToString().EndsWith("VALUES"))
                    {
                        sConsulta = sConsulta + InsertMultilote.ToString().Substring(0, InsertMultilote.Length - 1) + "; ";
                    }

                    if (!InsertRespuestasLote.ToString().EndsWith("VALUES"))
                    {
                        // Answer rows are kept apart from sConsulta and run as their own command
                        // after the main REPLACEs.
                        INSERTAR = INSERTAR + InsertRespuestasLote.ToString().Substring(0, InsertRespuestasLote.Length - 1) + "; ";
                    }

                    if (!InsertLoteMultilote.ToString().EndsWith("VALUES"))
                    {
                        sConsulta = sConsulta + InsertLoteMultilote.ToString().Substring(0, InsertLoteMultilote.Length - 1) + "; ";
                    }

                    // Se borran los lotes y los datos que se han ido cargando en la tabla
                    IDbCommand comando5 = AccesoDatosGenerico.CreateCommand(conexion, BORRAR);
                    comando5.Transaction = transaccion;
                    comando5.ExecuteNonQuery();


                    /////////////////////////////////
                    // INSERTAMOS 
                    //////////////////////////////////
                    IDbCommand comando = AccesoDatosGenerico.CreateCommand(conexion, sConsulta);
                    comando.Transaction = transaccion;
                    // c is the affected-row count the provider returns for the whole
                    // multi-statement batch.
                    int c = comando.ExecuteNonQuery();


                    if (!String.IsNullOrEmpty(INSERTAR))
                    {
                        IDbCommand comando1 = AccesoDatosGenerico.CreateCommand(conexion, INSERTAR);
                        comando1.Transaction = transaccion;
                        comando1.ExecuteNonQuery();
                    }

                    // Comprobamos que se ha insertado el registro correctamente.
                    int iRegInsertoBBDD = form.dtInsertImport.Rows.Count;
                    // A count below the number of rows in form.dtInsertImport only adds an error
                    // line to the report; no exception is raised.
                    if (c < iRegInsertoBBDD)
                    {
                        Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ErrorItemsInserted"));
                    }
                }
            }
            catch (Exception ex)
            {
                // The shared list is cleared under its lock so other threads see a consistent
                // state; the exception then goes on to the caller.
                lock (listaBalanzasEnviarModificaciones)
                {
                    listaBalanzasEnviarModificaciones.Clear();
                }
                throw ex;
            }
        }
        /// <summary>
        /// Queues one multilot header tuple into InsertLote, which is the multilot builder at the
        /// call site, and soft-deletes for the id in all three tables. Clase is fixed to
        /// int.MinValue, so IdClase gets -2147483648. NombreMultilote is appended verbatim, so the
        /// field value must already be a valid SQL literal.
        /// </summary>
        private static void GuardaMultilote(FileConfig linea, StringBuilder InsertLote, StringBuilder DeleteLote, StringBuilder DeleteRespuestasLote, StringBuilder DeleteMultilote)
        {

            // Inicializamos las variables .
            Int64 idMultilote = 0;
            String NombreMultilote = String.Empty;
            String Peso = "NULL";
            Int32 i32Clase = int.MinValue;
            String Clase = i32Clase.ToString();
            String Operacion = "'A'";


            // Iteramos por todos los campos del lote
            foreach (FileConfig.Field campo in linea.listFields)
            {
                switch (campo.name)
                {

                    case "IdMultilote":
                        Int64.TryParse(campo.value.ToString(), out idMultilote);
                        break;
                    case "NombreElemAsociado":
                        NombreMultilote = campo.value.ToString();
                        break;
                    case "Peso":
                        // Peso is normalised for the current culture. '.' is swapped for the
                        // culture's decimal separator, the value is parsed, and the separator is
                        // swapped back to '.' for SQL. Example for a comma culture: "12.5" becomes
                        // "12,5", then 12.5, then "12,5", then "12.5". A failed parse gives "0",
                        // and a missing Peso field stays "NULL".
                        String sValor = campo.value.ToString().Replace('.', Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator[0]);
                        double dPeso = 0;

                        double.TryParse(sValor, out dPeso);

                        Peso = dPeso.ToString().Replace(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator[0], '.');
                        break;

                }
            }

            // The same id is written as IdElemAsociado and as IdMultilote. This flags the header
            // row, any answers stored under it, and every membership row of this multilot.
            DeleteLote.Append(" IdElemAsociado = " + idMultilote.ToString() + " OR");
            DeleteRespuestasLote.Append(" IdElemAsociado = " + idMultilote.ToString() + " OR");
            DeleteMultilote.Append(" IdMultilote = " + idMultilote.ToString() + " OR");
            InsertLote.Append("(" + idMultilote.ToString() + ", " + NombreMultilote + ", " + Clase + ", " + Peso + ", " +
                Globales.IdEmpresa + ", 1, " + Operacion + ", 'RGI'" + "),");

        }
        /// <summary>
        /// Queues one dat_multilote membership tuple. An IdClase that is missing or unparsable
        /// leaves Clase at int.MinValue, or 0 after a failed TryParse. Peso follows the same
        /// culture round-trip as in GuardaMultilote.
        /// </summary>
        private static void GuardaLoteMultilote(FileConfig linea, StringBuilder InsertMultilote)
        {

            // Inicializamos las variables .
            Int64 idMultilote = 0;
            Int64 idLote = 0;
            Int32 Clase = int.MinValue;
            String Peso = "NULL";
            String Operacion = "'A'";


            // Iteramos por todos los campos del lote
            foreach (FileConfig.Field campo in linea.listFields)
            {
                switch (campo.name)
                {

                    case "IdMultilote":
                        Int64.TryParse(campo.value.ToString(), out idMultilote);
                        break;
                    case "IdElemAsociado":
                        Int64.TryParse(campo.value.ToString(), out idLote);
                        break;
                    case "Peso":
                        String sValor = campo.value.ToString().Replace('.', Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator[0]);
                        double dPeso = 0;

                        double.TryParse(sValor, out dPeso);

                        Peso = dPeso.ToString().Replace(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator[0], '.');
                        break;

                    case "IdClase":
                        int.TryParse(campo.value.ToString(), out Clase);
                        break;

                }
            }


            InsertMultilote.Append("(" + idMultilote.ToString() + ", " + idLote.ToString() + ", " + Clase.ToString() + ", " + Peso + ", ");
            InsertMultilote.Append(Globales.IdEmpresa + ", 1, " + Operacion + ", 'RGI'" + "),");
        }
        /// <summary>
        /// Reads the lot's fields and its ordered "Valor" answers. The lot is queued only when a
        /// non-empty IdClase field was seen, which moves Responsable off "NULL". It then queues
        /// soft-deletes, the lot tuple and one answer tuple per matching class parameter. Without a
        /// class, only a report line is written.
        /// </summary>
        private static void GuardaLote(FileConfig linea, StringBuilder InsertLote, StringBuilder InsertRespuestasLote, StringBuilder DeleteLote, StringBuilder DeleteRespuestasLote, StringBuilder DeleteMultilote)
        {
            // Index into the class's parameter rows. It advances once per answer, so the n-th
            // answer pairs with the n-th parameter.
            Int32 iPosicionRespuesta = 0;
            // Inicializamos las variables . 
            Int64 idLote = 0;
            String NombreLote = String.Empty;
            Int32 Clase = 0;
            String Peso = "NULL";
            String Responsable = "NULL";
            String EstadoAnimal = String.Empty;
            String DireccionLogica = String.Empty;
            String Operacion = "'A'";

            List<String> lRespuestas = new List<String>();

            // Iteramos por todos los campos del lote
            foreach (FileConfig.Field campo in linea.listFields)
            {
                switch (campo.name)
                {

                    case "IdElemAsociado":
                        Int64.TryParse(campo.value.ToString(), out idLote);
                        break;

                    case "NombreElemAsociado":
                        NombreLote = campo.value.ToString();
                        break;

                    case "IdClase":
                        // An empty IdClase leaves Responsable as "NULL", and the lot goes to the
                        // error report. A value that fails to parse still sets Responsable to "0"
                        // and goes on.
                        if (String.IsNullOrEmpty(campo.value.ToString()))
                        {
                            break;
                        }
                        int.TryParse(campo.value.ToString(), out Clase);
                        Responsable = Clase.ToString();
                        break;

                    case "Peso":                        
                        String sValor = campo.value.ToString().Replace('.', Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator[0]);
                        double dPeso = 0;

                        double.TryParse(sValor, out dPeso);

                        Peso = dPeso.ToString().Replace(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator[0], '.');
                        break;

                    case "EstadoAnimal":
                        EstadoAnimal = campo.value.ToString();
                        break;

                    case "DireccionLogica":
                        DireccionLogica = campo.value.ToString();
                        break;
                    case "Valor":
                        // Valor fields may repeat. Their order in listFields decides which class
                        // parameter each answer is stored under.
                        lRespuestas.Add(campo.value.ToString());
                        break;

                }
            }

            
            if(!"NULL".Equals(Responsable)){
                // Ponemos a borrar el lote y las respuestas del mismo
                DeleteLote.Append(" IdElemAsociado = " + idLote.ToString() + " OR");
                DeleteRespuestasLote.Append(" IdElemAsociado = " + idLote.ToString() + " OR");
                // This also flags dat_multilote rows whose IdMultilote equals this lot's id.
                DeleteMultilote.Append(" IdMultilote = " + idLote.ToString() + " OR");

                // Añadimos el lote que vamos a insertar en la BBDD
                InsertLote.Append("(" + idLote.ToString() + ", " + NombreLote + ", " + Responsable + ", " + Peso + ", ");
                // EstadoAnimal and DireccionLogica are appended verbatim when present and as NULL
                // when empty.
                if (!String.IsNullOrEmpty(EstadoAnimal))
                {
                    InsertLote.Append(EstadoAnimal + ", ");
                }
                else
                {
                    InsertLote.Append("NULL, ");
                }
                if (!String.IsNullOrEmpty(DireccionLogica))
                {
                    InsertLote.Append(DireccionLogica + ", ");
                }
                else
                {
                    InsertLote.Append("NULL, ");
                }
                InsertLote.Append(Globales.IdEmpresa + ", 1, " + Operacion + ", 'RGI'" + "),");


                    if (lRespuestas.Count > 0)
                    {
                        // Reads the class's parameters in Orden order. The query runs on
                        // AccesoDatosGenerico.Connection with no transaction attached.
                        String Consulta = "SELECT c.`IdParametro`, c.`Parametro`, c.`IdDatAdicional` from `dat_param_clase` c WHERE c.`IdClase`=" + Clase + " order by c.`Orden` ASC;";


                        DataTable Datos = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, Consulta).Tables[0];
                        String sAux = String.Empty;

                        foreach (String Respuesta in lRespuestas)
                        {
                            // Answers beyond the number of parameters are dropped. Example: 3
                            // parameters and 5 answers store only the first 3.
                            if (Datos.Rows.Count > iPosicionRespuesta)
                            {
                                String IdDatAdicional = "NULL";
                                Int32 IdParametro = 0;
                                // Each answer is expected to be wrapped in one character on each
                                // side, as in "'4'", and Substring strips them to "4". The answer
                                // must be at least two characters long. When the number is
                                // positive and the parameter has an IdDatAdicional such as "17",
                                // Valor1 becomes '17-4'.
                                Int32.TryParse(Respuesta.Substring(1, Respuesta.Length - 2), out IdParametro);
                                if (IdParametro > 0 && !String.IsNullOrEmpty(Datos.Rows[iPosicionRespuesta]["IdDatAdicional"].ToString()))
                                {
                                    IdDatAdicional = "'" + Datos.Rows[iPosicionRespuesta]["IdDatAdicional"].ToString() + "-" + Respuesta.Substring(1, Respuesta.Length - 2) + "'";
                                }

                                // Valor takes the answer text verbatim. Parametro has its single
                                // quotes doubled so it stays a valid SQL string.
                                sAux = sAux + "(" + idLote.ToString() + ", " + Clase.ToString() + ", '" + Datos.Rows[iPosicionRespuesta]["IdParametro"] + "', '" + Datos.Rows[iPosicionRespuesta]["Parametro"].ToString().Replace("'", "''") + "', '" + Datos.Rows[iPosicionRespuesta]["IdDatAdicional"] +
                                            "', " + Respuesta + ", " + IdDatAdicional + ", " + Globales.IdEmpresa + ", 1, " + Operacion + ", 'RGI'" + "),";

                            }
                            // Objetivo, empezar por la segunda columan ya que el primero es el de ID
                            iPosicionRespuesta++;
                        }
                        InsertRespuestasLote.Append(sAux);
                    }
            }
            else
            {
                // The %lote% placeholder in the translated message is replaced by the lot id.
                Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("LoteSinClase").Replace("%lote%",idLote.ToString()) + " " + AccesoMensajes.ObtenerTraduccion("ErrorItemsInserted"));                    
            }
        }

        /// <summary>
        /// Flags a multilot's header row in dat_elem_asociado and all its membership rows in
        /// dat_multilote. Answer rows in dat_detalle_elem_asociado are not touched.
        /// </summary>
        private static void BorraMultilote(FileConfig linea, StringBuilder DeleteLote, StringBuilder DeleteMultilote)
        {

            Int64 idMultilote = 0;

            // Iteramos por todos los campos del lote
            foreach (FileConfig.Field campo in linea.listFields)
            {
                switch (campo.name)
                {
                    case "IdMultilote":
                        Int64.TryParse(campo.value.ToString(), out idMultilote);
                        break;
                }
            }

            DeleteLote.Append(" IdElemAsociado = " + idMultilote.ToString() + " OR");
            DeleteMultilote.Append(" IdMultilote = " + idMultilote.ToString() + " OR");
        }
        /// <summary>
        /// Flags a lot and its answer rows. Membership rows in dat_multilote are left as they are.
        /// </summary>
        private static void BorraLote(FileConfig linea, StringBuilder DeleteLote, StringBuilder DeleteRespuestasLote)
        {

            Int64 idLote = 0;

            // Iteramos por todos los campos del lote
            foreach (FileConfig.Field campo in linea.listFields)
            {
                switch (campo.name)
                {

                    case "IdElemAsociado":
                        Int64.TryParse(campo.value.ToString(), out idLote);
                        break;
                }
            }

            DeleteLote.Append(" IdElemAsociado = " + idLote.ToString() + " OR");
            DeleteRespuestasLote.Append(" IdElemAsociado = " + idLote.ToString() + " OR");
        }


          ///////////////////////
        // TRAZABILIDAD DE CLASES
        //////////////////////
        internal static void InsertarTrazabilidadClases(IDbConnection iDbConnection, IDbTransaction oTransaccion, GeneralConfig fichero, FrmMain form, FileConfig.TypeDataFile tipoFichero, string sqlListaBalanzasFichero)
        {
            try
            {
                if (fichero.lstDelete != null && fichero.lstDelete.Count > 0)
                {
                    EliminarTrazabilidadClasesLotes(iDbConnection, oTransaccion, fichero.lstDelete, form);
                    EliminarTrazabilidadClasesPreguntas(iDbConnection, oTransaccion, fichero.lstDelete, form);
                    EliminarTrazabilidadClases(iDbConnection, oTransaccion, fichero.lstDelete, form);
                }

                if (form.ContieneLineasInsertar)
                {
                    // lstError and lstWarning are reset here and again at the start of
                    // ActualizarTrazabilidadClases.
                    lstError = new List<FileError>();
                    lstWarning = new List<FileWarning>();

                    ActualizarTrazabilidadClases(iDbConnection, oTransaccion, fichero.lstDeleteForInsert, form);





                }



                CargarAsociacionesTrazabilidadClases(iDbConnection, oTransaccion, sqlListaBalanzasFichero);
                CargarAsociacionesPreguntasTrazabilidadClases(iDbConnection, oTransaccion, sqlListaBalanzasFichero);
                CargarAsociacionesLotes(iDbConnection, oTransaccion, sqlListaBalanzasFichero);

                // Terminar de borrar
                if (fichero.lstDelete != null && fichero.lstDelete.Count > 0)
                {
                    EliminarTotalmenteTrazabilidadClases(iDbConnection, oTransaccion, fichero.lstDelete, form);
                }



            }
            catch (Exception ex)
            {
                throw ex;
            }
        }




        /// <summary>
        /// Builds one SQL batch per group of import rows. The rows in a group share a
        /// CamposNoInsertar value, and so a column layout. Per-row deletes of class data are queued
        /// first. Then each row's tuple is appended, and its questions are saved straight away
        /// through AddSiPreguntas, GuardarPreguntas and GuardarDetallePreguntas. Each group's batch
        /// then runs in the transaction and its affected rows are summed for the report.
        /// </summary>
        public static void ActualizarTrazabilidadClases(IDbConnection conexion, IDbTransaction transaccion, List<FileConfig> lstFilasDeleteForInsert, FrmMain form)
        {

            IDbCommand comando = null;

            int iNumFila = 0;
            try
            {
                Int32 rgRegModificadosClases = 0;
                lstError = new List<FileError>();
                lstWarning = new List<FileWarning>();

               

                if (form.ContieneLineasInsertar)
                {
                    StringBuilder sInsertsPreguntas = new StringBuilder();

                    #region "Delete"


                    // These delete statements are only queued in sInsertsPreguntas. They run as
                    // the start of the first group's batch and are not run if there are no groups.
                    for (Int32 i = 0; i < lstFilasDeleteForInsert.Count; i++)
                    {

                        FileConfig fileConfigFila = lstFilasDeleteForInsert[i];

                        // Ponemos los comandos para eliminar la información optenida y añadir la nueva
                        ///////////////////////////
                        /// /BORRAMOS
                        //////////////////////////
                        

                        object oIdClase = string.Empty;

                        // Sacamos el IdClase
                        foreach (FileConfig.Field campo in fileConfigFila.listFields)
                        {
                            if ("IdClase".Equals(campo.name))
                            {
                                oIdClase = campo.value;
                                break;
                            }
                        }

                        

                        // IdEmpresa is fixed to 1 here. oIdClase is concatenated as it is, so it
                        // must be a valid SQL literal.
                        sInsertsPreguntas.Append("Delete FROM dat_clase WHERE IdEmpresa = 1 AND IdClase = " + oIdClase + ";");
                        sInsertsPreguntas.Append("Delete FROM dat_clase_t_b WHERE IdEmpresa = 1 AND IdClase = " + oIdClase + ";");
                        sInsertsPreguntas.Append("Delete FROM dat_param_clase_t_b WHERE IdEmpresa = 1 AND IdClase = " + oIdClase + ";");





                        form.RegArticulo = Convert.ToString(oIdClase);         // Mostramos el registro por pantalla

                        // Damos tiempo para pintar en caso de Update
                        // No se pueden mezclar, solo insert or update
                        Application.DoEvents();
                        if (iNumFila % FrmMain.FrecuenciaSleep == 0)
                        {
                            Thread.Sleep(1);
                        }
                        iNumFila++;
                    }



                    /////////////
                    // Añadimos la cabecera del Insert, en caso de que no haya registros no se añade nada.  
                    // La querys para la inserción en la tabla multitabla, que
                    // se ejecutarán después de las del maestro.
                    String OperacionOnDuplicKey = "'A'";
                    String OperacionOnDuplicKeyDetalle = "'M'";

                    DataView dv = new DataView(form.dtInsertImport);

                    // ToTable(true, ...) returns the distinct CamposNoInsertar values, so each
                    // loop pass below handles one group.
                    DataTable dt1 = dv.ToTable(true, "CamposNoInsertar");

                    #endregion


                    // Recorremos el dtinsertimport por filas para los campos que no insertamos pondremos su valor por defecto
                    for (Int32 i = 0; i < dt1.Rows.Count; i++)
                    {
                        DataRow[] FilasInsert = form.dtInsertImport.Select("CamposNoInsertar = '" + dt1.Rows[i]["CamposNoInsertar"] + "'");

                        if (FilasInsert.Length > 0)
                        {

                            // The INSERT header is built from the group's first row, so every row
                            // in the group must supply its columns in the same order.
                            InsertarCabeceraTrazabilidadClases(sInsertsPreguntas, (FileConfig)FilasInsert[0]["LstInsert"]);

                            iNumFila = 0;

                            // iCont counts the rows in the current chunk. It starts at 1 so that
                            // the check fires right after the 500th row. After a flush it is set
                            // to 0 and then incremented to 1 in the same pass.
                            int iCont = 1;

                            for (Int32 j = 0; j < FilasInsert.Length; j++)
                            {

                                //Se crea una tabla para insertar las preguntas
                                DataTable PreguntasCorrectasInsert = new DataTable();
                                PreguntasCorrectasInsert.Columns.Add("IdClase", typeof(int));
                                for (int a = 1; a <= 20; a++)
                                {
                                    PreguntasCorrectasInsert.Columns.Add("Pregunta" + a.ToString(), typeof(String));
                                }
                                for (int a = 1; a <= 20; a++)
                                {
                                    PreguntasCorrectasInsert.Columns.Add("hayPregunta" + a.ToString(), typeof(bool));
                                }




                                FileConfig fileConfigFila = (FileConfig)FilasInsert[j]["LstInsert"];
                                sInsertsPreguntas.Append("(");
                                object oIdClase = String.Empty;
                                String The_Name = String.Empty;

                                OperacionOnDuplicKey = "'A'";
                                OperacionOnDuplicKeyDetalle = "'M'";



                                object[] preguntas = new object[20];

                                for (int a = 0; a < 20; a++)
                                {
                                   
                                    preguntas[a] = String.Empty ;
                                }
                                // Every flag starts true, and the field loop only ever sets true.
                                // So all 20 slots count as present and AddSiPreguntas returns true
                                // for each row, while unsupplied questions stay empty.
                                bool[] hayPregunta = new bool[20];
                                for (int a = 0; a < 20; a++)
                                {
                                    hayPregunta[a] = true;
                                }
                                Int32 ContDetalle = 1;
                                foreach (FileConfig.Field campo in fileConfigFila.listFields)
                                {
                                    // Fields of type SINRELACION are skipped. The Operacion field
                                    // sets the operation codes. Virtual fields are question slots.
                                    // The remaining fields with notInsert == null become tuple
                                    // values.
                                    if (campo.type != FileConfig.TipoDato.SINRELACION.ToString())
                                    {
                                        if (campo.name != "Operacion")
                                        {
                                            if (EsCampoVirtualTrazabilidadClases(campo.name) == false)
                                            {

                                                if (campo.notInsert == null)
                                                {
                                                    // Values are appended verbatim with a trailing
                                                    // comma, so each must already be a SQL literal, and
                                                    // their order follows listFields.
                                                    sInsertsPreguntas.Append(campo.value + ",");
                                                    if ("IdClase".Equals(campo.name))
                                                    {
                                                       oIdClase = campo.value;
                                                        
                                                    }
                                                    if ("NombreClase".Equals(campo.name))
                                                    {
                                                        The_Name =  Convert.ToString(campo.value);

                                                    }
                                                    
                                                }



                                            }
                                            else
                                            {

                                                if ("Pregunta1".Equals(campo.name))
                                                {
                                                   
                                                   
                                                        hayPregunta[0] = true;
                                                        preguntas[0] = campo.value;
                                                    
                                                }
                                                else if ("Pregunta2".Equals(campo.name))
                                                {
                                                   
                                                   
                                                        hayPregunta[1] = true;
                                                        preguntas[1] = campo.value;
                                                    
                                                }

                                                else if ("Pregunta3".Equals(campo.name))
                                                {
                                                   
                                                   
                                                        hayPregunta[2] = true;
                                                        preguntas[2] = campo.value;
                                                    
                                                }
                                                else if ("Pregunta4".Equals(campo.name))
                                                {
                                                   
                                                   
                                                        hayPregunta[3] = true;
                                                        preguntas[3] = campo.value;
                                                    
                                                }
                                                else if ("Pregunta5".Equals(campo.name))
                                                {
                                                   
                                                   
                                                        hayPregunta[4] = true;
                                                        preguntas[4] = campo.value;
                                                    
                                                }
                                                else if ("Pregunta6".Equals(campo.name))
                                                {
                                                   
                                                   
                                                        hayPregunta[5] = true;
                                                        preguntas[5] = campo.value;
                                                    
                                                }
                                                else if ("Pregunta7".Equals(campo.name))
                                                {
                                                   
                                                   
                                                        hayPregunta[6] = true;
                                                        preguntas[6] = campo.value;
                                                    
                                                }
                                                else if ("Pregunta8".Equals(campo.name))
                                                {
                                                   
                                                   
                                                        hayPregunta[7] = true;
                                                        preguntas[7] = campo.value;
                                                    
                                                }
                                                else if ("Pregunta9".Equals(campo.name))
                                                {
                                                   
                                                   
                                                        hayPregunta[8] = true;
                                                        preguntas[8] = campo.value;
                                                    
                                                }
                                                else if ("Pregunta10".Equals(campo.name))
                                                {
                                                   
                                                   
                                                        hayPregunta[9] = true;
                                                        preguntas[9] = campo.value;
                                                    
                                                }
                                                else if ("Pregunta11".Equals(campo.name))
                                                {
                                                   
                                                   
                                                        hayPregunta[10] = true;
                                                        preguntas[10] = campo.value;
                                                    
                                                }
                                                else if ("Pregunta12".Equals(campo.name))
                                                {
                                                   
                                                   
                                                        hayPregunta[11] = true;
                                                        preguntas[11] = campo.value;
                                                    
                                                }
                                                else if ("Pregunta13".Equals(campo.name))
                                                {
                                                   
                                                   
                                                        hayPregunta[12] = true;
                                                        preguntas[12] = campo.value;
                                                    
                                                }
                                                else if ("Pregunta14".Equals(campo.name))
                                                {
                                                   
                                                   
                                                        hayPregunta[13] = true;
                                                        preguntas[13] = campo.value;
                                                    
                                                }
                                                else if ("Pregunta15".Equals(campo.name))
                                                {
                                                   
                                                   
                                                        hayPregunta[14] = true;
                                                        preguntas[14] = campo.value;
                                                    
                                                }
                                                else if ("Pregunta16".Equals(campo.name))
                                                {
                                                   
                                                   
                                                        hayPregunta[15] = true;
                                                        preguntas[15] = campo.value;
                                                    
                                                }
                                                else if ("Pregunta17".Equals(campo.name))
                                                {
                                                   
                                                   
                                                        hayPregunta[16] = true;
                                                        preguntas[16] = campo.value;
                                                    
                                                }
                                                else if ("Pregunta18".Equals(campo.name))
                                                {
                                                   
                                                   
                                                        hayPregunta[17] = true;
                                                        preguntas[17] = campo.value;
                                                    
                                                }
                                                else if ("Pregunta19".Equals(campo.name))
                                                {
                                                   
                                                   
                                                        hayPregunta[18] = true;
                                                        preguntas[18] = campo.value;
                                                    
                                                }
                                                else if ("Pregunta20".Equals(campo.name))
                                                {
                                                   
                                                   
                                                        hayPregunta[19] = true;
                                                        preguntas[19] = campo.value;
                                                    
                                                }






                                            }


                                        }
                                        else
                                        {
                                               // The row's Operacion value sets both the tuple's
                                               // operation and the ON DUPLICATE code. Both are
                                               // reset to 'A' and 'M' at the start of each row.
                                               OperacionOnDuplicKeyDetalle = Convert.ToString(campo.value);

                                            OperacionOnDuplicKey = Convert.ToString(campo.value);
                                        }
                                    }
                                }
                                // Se añaden todos los campos comunes de las tablas
                                
                                sInsertsPreguntas.Append(1 + ", " + ContDetalle + ", " + OperacionOnDuplicKey + ", 'rgi', CURRENT_TIMESTAMP()), ");
                                // The questions are written immediately, in the transaction,
                                // before this group's multi-row insert command runs.
                                bool SiPreguntas = AddSiPreguntas(conexion, ref PreguntasCorrectasInsert, oIdClase, preguntas, hayPregunta);
                                // Si tiene preguntas puestas metemos preguntas
                                if (SiPreguntas == true)
                                {

                               GuardarPreguntas(comando, conexion, transaccion, PreguntasCorrectasInsert);
                               GuardarDetallePreguntas(comando, conexion, transaccion, PreguntasCorrectasInsert);




                                }

                                // Dividimos el insert en partes de 500 líneas, para que no coga ninguna query muy grande
                                // y provoque un timeout
                                if (iCont == 500)
                                {
                                    // A flush appends the ON DUPLICATE tail using the latest row's
                                    // detail code, and reopens a header only if rows remain.
                                    // Example with 1200 rows: flushes after rows 500 and 1000,
                                    // then the final flush below handles the last 200. With 1000
                                    // rows, both flushes happen here and the final check skips.
                                    InsertarOnDuplicateTrazabilidadClases(sInsertsPreguntas, (FileConfig)FilasInsert[0]["LstInsert"], OperacionOnDuplicKeyDetalle);

                                    if (j < FilasInsert.Length - 1)
                                    {
                                        InsertarCabeceraTrazabilidadClases(sInsertsPreguntas, (FileConfig)FilasInsert[0]["LstInsert"]);
                                        
                                    }
                                    iCont = 0;
                                }

                                form.RegArticulo = oIdClase + " - " + The_Name;         // Mostramos el registro por pantalla
                                // Damos tiempo para pintar en caso de Update
                                // No se pueden mezclar, solo insert or update
                                Application.DoEvents();
                                if (iNumFila % FrmMain.FrecuenciaSleep == 0)
                                {
                                    Thread.Sleep(1);
                                }

                                // Objetivo, parar la importación
                                if (FrmMain.CerrarAplicacion == true)
                                {
                                    // A close request aborts the import by throwing. The catch
                                    // clears the shared list before rethrowing.
                                    throw new Exception(LogApl.userClosed);
                                }
                                iNumFila++;
                                iCont++;
                            }
                            // En caso de que el último insert no sea divisible entre 500 lo insertamos
                            if (FilasInsert.Length % 500 != 0)
                            {
                                InsertarOnDuplicateTrazabilidadClases(sInsertsPreguntas, (FileConfig)FilasInsert[0]["LstInsert"], OperacionOnDuplicKeyDetalle);
                            }
                            // The whole group batch runs as one command: every chunk, plus the
                            // queued deletes for the first group. The builder is then emptied for
                            // the next group.
                            comando = AccesoDatosGenerico.CreateCommand(conexion, sInsertsPreguntas.ToString());
                            comando.Transaction = transaccion;
                            int regModificados = comando.ExecuteNonQuery();
                            rgRegModificadosClases += regModificados;
                            sInsertsPreguntas.Length = 0;


                        }


                        // Comprobamos que se ha insertado el registro correctamente.
                        int iRegInsertoBBDD = form.dtInsertImport.Rows.Count;
                        // This check runs once per group. It compares the running affected-row
                        // total with the total number of rows in dtInsertImport, and the
                        // translated message has "*" replaced by that total.
                        if (rgRegModificadosClases >= iRegInsertoBBDD)
                        {
                            Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ItemsInserted").Replace("*", iRegInsertoBBDD.ToString()));
                        }
                        else
                        {
                            Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ErrorItemsInserted"));
                        }
                    }
                }
            }
            // En caso de pulsar cerrar figurará como error, pero no es así
            catch (Exception ex)
            {
                // The shared list is cleared under its lock before the exception reaches the
                // caller.
                lock (listaBalanzasEnviarModificaciones)
                {
                    listaBalanzasEnviarModificaciones.Clear();
                }
                throw ex;
            }

        }

        #region Funciones privadas

        /// <summary>
        /// Existe la clase indicada.
        /// </summary>
        private static int ExisteClase(IDbCommand comando, IDbConnection conexion, IDbTransaction transaccion, object idClase)
        {

            String sql = String.Empty;


            sql = "Select * from dat_clase where idClase = " + idClase + ";";
            DataTable dtRemData = AccesoDatosGenerico.EjecutaQuery(conexion, sql).Tables[0];

            if (dtRemData.Rows.Count > 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }

        }

        /// <summary>
        /// Fills one row of dtPreguntas with the class id and the text of each flagged question
        /// slot. The row is added only if at least one slot was flagged, and the return value says
        /// whether it was.
        /// </summary>
        private static Boolean AddSiPreguntas(IDbConnection conexion, ref DataTable dtPreguntas, object idClase, object[] preguntas,bool[] hayPregunta)
        {
            
           Boolean SiExisteAlguna = false;
            int i = 0;
            
            DataRow row = dtPreguntas.NewRow();


            for (i = 0; i < 20; i++)
            {
                if(hayPregunta[i] == true) {
                    row["IdClase"] = idClase;
                    SiExisteAlguna = true;
                    row["hayPregunta" + Convert.ToString(i+1)] = true;
                    if (!String.IsNullOrEmpty(Convert.ToString(preguntas[i])))
                    {
                        if (Convert.ToString(preguntas[i]) != "''")
                        {
                            // This strips the outer SQL quotes but keeps doubled quotes. The
                            // "@#%!" placeholder shields each "''" while single quotes are
                            // removed, then "''" is restored. Example: "'It''s'" becomes "It''s",
                            // which stays a valid literal when quoted again later.
                            preguntas[i] = Convert.ToString(preguntas[i]).Replace("''", "@#%!");
                            preguntas[i] = Convert.ToString(preguntas[i]).Replace("'", "");
                            preguntas[i] = Convert.ToString(preguntas[i]).Replace("@#%!", "''");
                        }
                        else
                        {
                            // A value that is exactly "''", an empty SQL string, becomes the empty
                            // string.
                            preguntas[i] = Convert.ToString(preguntas[i]).Replace("'", "");

                        }
                        row["Pregunta" + Convert.ToString(i + 1)] = Convert.ToString(preguntas[i]);
                    }
                    else
                    {
                        row["Pregunta" + Convert.ToString(i + 1)] = String.Empty;
                    }
                   
                        
                        
                    


                }
                

                
            }

            if (SiExisteAlguna == true)
            {
                dtPreguntas.Rows.Add(row);

            }
            // Si hay preguntas retornamos true
            return SiExisteAlguna;


        }
        /// <summary>
        /// Finds every stored answer of the class in dtPreguntas row 0. For each one it queues
        /// three UPDATEs: Parametro is set to the question text whose number equals IdParametro,
        /// the answer is flagged modified, and its lot is flagged modified. All of them run as one
        /// command in the transaction.
        /// </summary>
        private static void GuardarDetallePreguntas(IDbCommand comando, IDbConnection conexion, IDbTransaction transaccion, DataTable dtPreguntas)
        {
            
            // Objetivo, buscar una a una las Preguntas que me entran
            System.Text.StringBuilder Update = new System.Text.StringBuilder();
            String Delete = String.Empty;
            // The first column of row 0 holds IdClase. The table must have a row, and that value
            // must parse as an integer.
            Int32 Clase = Int32.Parse(dtPreguntas.Rows[0][0].ToString());
            // Without a transaction, the connection is closed and reopened before the lookup. With
            // one, the open connection is kept so the transaction is not lost.
            if (transaccion == null)
            {
                conexion.Close();
                conexion.Open();
            }
            String Consulta = "Select IdElemAsociado,IdClase,IdParametro from dat_detalle_elem_asociado where idClase = " + Clase + ";";
            DataTable Pregunta = AccesoDatosGenerico.EjecutaQuery(conexion, Consulta).Tables[0];

            if (Pregunta.Rows.Count > 0)
            {
                foreach (DataRow rBalanza in Pregunta.Rows)
                {
                    // IdParametro picks the column Pregunta{IdParametro}, so stored ids must be
                    // between 1 and 20. The question text goes inside single quotes, relying on
                    // the doubled quotes that AddSiPreguntas kept.
                    Delete = Delete + "UPDATE dat_detalle_elem_asociado SET Parametro = '" + dtPreguntas.Rows[0]["Pregunta" + Int32.Parse(rBalanza["IdParametro"].ToString())] + "' Where IdClase=" + rBalanza["IdClase"] + " and IdParametro = " + Int32.Parse(rBalanza["IdParametro"].ToString()) + " and IdElemAsociado = " + Int32.Parse(rBalanza["IdElemAsociado"].ToString()) + ";";
                    Delete = Delete + "UPDATE dat_detalle_elem_asociado SET Modificado = 1 Where IdClase=" + rBalanza["IdClase"] + " and IdParametro = " + Int32.Parse(rBalanza["IdParametro"].ToString()) + " and IdElemAsociado = " + Int32.Parse(rBalanza["IdElemAsociado"].ToString()) + ";";
                    // The lot row is flagged once for each of its answers, so a lot with several
                    // answers gets the same UPDATE several times.
                    Delete = Delete + "UPDATE dat_elem_asociado SET Modificado = 1 Where IdClase=" + rBalanza["IdClase"] + " and IdElemAsociado = " + Int32.Parse(rBalanza["IdElemAsociado"].ToString()) + ";";


                }
                if (!String.IsNullOrEmpty(Delete.ToString()))
                {
                    comando = AccesoDatosGenerico.CreateCommand(conexion, Delete.ToString());
                    comando.Transaction = transaccion;
                    comando.ExecuteNonQuery();

                }



            }
        }
        #endregion
    }
}
