/*
 * Builds, per scale, the byte records for traceability animals, departments, recipes, nutrition
 * questions, ticket numbers and temporary offers. It reads rows from the store database through
 * AccesoDatosGenerico and passes them to the Generar*_EnBytes record builders. Each public method
 * returns a Hashtable whose values are List<byte[]>; most methods key each entry by the text
 * IdEmpresa-IdTienda-IdBalanzaMaestra, while departments are keyed by scale type. Overloads taking
 * DataRow[] encode rows the caller already chose; overloads taking bSoloModificados query either
 * the per-scale change tables (*_t_b) or every non-deleted row. A column named OperacionReal
 * carries the A/M/B letter each record is built from, and the numbered parameter queries rely on a
 * MySQL @i reset run just before them on the same connection.
 */
using System;
using System.Data;
using FuncionesCom;
using System.Collections;
using System.Collections.Generic;

namespace ComunicacionesBalPC.ComunicacionesL
{
    public partial class Registros
    {
        #region Registros Animales
        /// <summary>
        /// Genera los registros para los animales que no se han enviado nunca
        /// </summary>
        /// <param name="lstBalanzas"></param>
        /// <param name="drAnimales"></param>
        /// <param name="oConexion"></param>
        /// <param name="oLog"></param>
        /// <returns></returns>
        public static Hashtable GenerarRegistrosAnimales(List<Balanza> lstBalanzas, DataRow[] drAnimales, IDbConnection oConexion, LogApp oLog)
        {
            #region Obtenemos la parte correspondiente a la trazabilidad para pasarsela a las balanzas y luego generar las lineas
            // The helper column is added only when rows are given, because the table is reached
            // through drAnimales[0]; every row must belong to that one table, since the column is
            // added once and then written on each row.
            if (drAnimales.Length > 0)
            {
                //Añadimos la columna OperacionReal a la tabla porque a veces es A-Modificación, a veces es A-Alta, etc.
                drAnimales[0].Table.Columns.Add("OperacionReal", typeof(System.String));
                // Activo "0" becomes B, and any other value, including null (which
                // Convert.ToString turns into an empty string), becomes A, so a row with Activo 1
                // or missing is sent as a new load.
                foreach (DataRow drAnimal in drAnimales)
                {
                    if (Convert.ToString(drAnimal["Activo"]).Equals("0"))
                        drAnimal["OperacionReal"] = "B";
                    else
                        drAnimal["OperacionReal"] = "A"; //Nueva carga y no vale para nada cambiarlo, tenemos que indicarle que es una carga nueva, porque no existe.
                }
            }
            #endregion

            //Generamos todas las lineas de animales
            Hashtable hRegistros = new Hashtable();
            // Each scale is handled on its own; lstClasesReceta is rebuilt per scale, so a class
            // header is emitted at most once per scale but again for the next scale.
            for (int iContadorBalanzas = 0; iContadorBalanzas < lstBalanzas.Count; iContadorBalanzas++)
            {
                string Clave = string.Empty;
                List<int> lstClasesReceta = new List<int>();
                Balanza filaBalanza = lstBalanzas[iContadorBalanzas];
                // Key format: empresa 1, tienda 12, maestra 3 gives "1-12-3". Hashtable.Add below
                // throws on a repeated key, so two scales sharing these three values in
                // lstBalanzas would make the call fail.
                string strClave = filaBalanza.IdEmpresa + "-" + filaBalanza.IdTienda + "-" + filaBalanza.IdBalanzaMaestra;
                //Si la balanza tiene el PDF del 417 a 1 no le mandamos la trazabilidad, por lo que no se procesa nada, ya que esa trazabilidad no la mandamos a esta balanza
                int iTrazabilidadPdf417 = 0;
                // The value is looked up per scale before anything is built; the test below lets
                // every non-D900 scale through, but a D900 scale only when this returns 0, so a
                // skipped D900 scale has no key at all in the result.
                iTrazabilidadPdf417 = ObtenerTrazabilidadPDF417(filaBalanza.IdBalanzaMaestra, filaBalanza.IdTienda, filaBalanza.IdEmpresa, oConexion);
                if (filaBalanza.TipoBalanza != Balanza.TIPO_BALANZA.D900 || iTrazabilidadPdf417 == 0)
                {
                    // Lines for this scale accumulate in order: for each animal, a class header
                    // when its class is first met, then the animal record, then its answer
                    // records.
                    List<byte[]> bytesLineasAnimales = new List<byte[]>();
                    foreach (DataRow drAnimal in drAnimales)
                    {
                        // Deleted animals (B) skip the class header and the answers, but still get
                        // their B7 or B0 record below.
                        if (Convert.ToString(drAnimal["OperacionReal"]) != "B")
                        {
                            int iClaveClase = 0;
                            // An IdClase that does not parse as an integer emits no class header
                            // and is not remembered, while the animal still gets its own records.
                            if (int.TryParse(Convert.ToString(drAnimal["IdClase"]), out iClaveClase))
                            {
                                if (!lstClasesReceta.Contains(iClaveClase))
                                {
                                    // SERIE_H and D900 read the class row and build a 4V record
                                    // from its first row; if the class is deleted or absent
                                    // nothing is emitted, yet the class is still marked as seen.
                                    if (filaBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H || filaBalanza.TipoBalanza == Balanza.TIPO_BALANZA.D900)
                                    {
                                        Clave = "SELECT dat_clase.IdClase, dat_clase.Operacion as OperacionReal FROM dat_clase WHERE Operacion != 'B'  AND dat_clase.IdClase = " + iClaveClase;
                                        DataTable dtClase = AccesoDatosGenerico.EjecutaQuery(oConexion, Clave).Tables[0];
                                        if (dtClase.Rows.Count > 0)
                                            bytesLineasAnimales.AddRange(Generar4V_EnBytes(filaBalanza.TipoBalanza, oConexion, dtClase.Rows[0], oLog));
                                    }
                                    else if (filaBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L && lstClasesReceta.Count == 0)
                                    {
                                        // Resets the MySQL user variable @i on this connection; it
                                        // must run right before the numbering query on the same
                                        // session, or IdIndice would continue from the last value.
                                        // The query is not restricted to iClaveClase, so it
                                        // returns every non-deleted class parameter, numbered from
                                        // 1 in empresa, clase, parametro order.
                                        AccesoDatosGenerico.EjecutaQuery(oConexion, "SELECT @i:=0;");
                                        Clave = "SELECT @i:=@i+1 AS IdIndice, IdClase, IdParametro, Parametro FROM dat_param_clase where operacion!='B' ORDER BY idempresa, idclase, idparametro";
                                        DataTable dtParamClase = AccesoDatosGenerico.EjecutaQuery(oConexion, Clave).Tables[0];
                                        // GenerarLM_EnBytes receives the whole Balanza, unlike the
                                        // other builders here, which receive only its type.
                                        bytesLineasAnimales.AddRange(GenerarLM_EnBytes(filaBalanza, dtParamClase, oConexion, oLog));
                                    }
                                    // Marks the class as done whichever branch ran, including
                                    // scale types that match neither branch and emit no header.
                                    lstClasesReceta.Add(iClaveClase);
                                }
                            }
                        }
                        // Every animal, deletions included, gets exactly one record here: B7 for
                        // SERIE_H and D900, B0 for every other type.
                        if (filaBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H || filaBalanza.TipoBalanza == Balanza.TIPO_BALANZA.D900)
                            bytesLineasAnimales.Add(GenerarB7_EnBytes(filaBalanza.TipoBalanza, drAnimal, oConexion, oLog));
                        else
                            bytesLineasAnimales.Add(GenerarB0_EnBytes(filaBalanza.TipoBalanza, drAnimal, oConexion, oLog));
                        //Si es modificar o alta o sea borrar no hacer nada más
                        if (Convert.ToString(drAnimal["OperacionReal"]) != "B")
                        {
                            // DFS decides which column is the answer when IdDatAdicional is empty
                            // (Valor1 with DFS, Valor without); otherwise the answer is looked up
                            // in dat_datadicional using Valor as the key. LIMIT caps the answers
                            // at CantidadRespuestasAnimal for the scale type.
                            if (DatosComunes.DFS)
                            {
                                //Obtenemos las lineas de datos adicionales para los animales
                                Clave = "SELECT d.IdClase, d.IdParametro, IF(d.IdDatAdicional='', d.Valor1, (select valordatadicional from dat_datadicional where iddatadicional=d.IdDatAdicional AND ClaveDatAdicional=d.Valor)) as Respuesta FROM dat_detalle_elem_asociado d WHERE d.IdElemAsociado=" + Convert.ToInt32(drAnimal["IdElemAsociado"])
                                + " AND d.Operacion!='B' LIMIT " + LimitacionesDatos.Obtener(filaBalanza.TipoBalanza, oConexion, oLog).Trazabilidad.CantidadRespuestasAnimal.ToString();
                            }
                            else
                            {
                                //Obtenemos las lineas de datos adicionales para los animales
                                Clave = "SELECT d.IdClase, d.IdParametro, IF(d.IdDatAdicional='', d.Valor, (select valordatadicional from dat_datadicional where iddatadicional=d.IdDatAdicional AND ClaveDatAdicional=d.Valor)) as Respuesta FROM dat_detalle_elem_asociado d WHERE d.IdElemAsociado=" + Convert.ToInt32(drAnimal["IdElemAsociado"])
                                + " AND d.Operacion!='B' LIMIT " + LimitacionesDatos.Obtener(filaBalanza.TipoBalanza, oConexion, oLog).Trazabilidad.CantidadRespuestasAnimal.ToString();
                            }

                            DataTable dtRespuestasAnimal = AccesoDatosGenerico.EjecutaQuery(oConexion, Clave).Tables[0];
                            // SERIE_L turns the answers into LI, LJ and LK records; every other
                            // type reaching this point gets a single B8 block with all answers.
                            if (filaBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
                            {
                                // Up to ten answers go into one LI call; with more, the first ten
                                // go to LI and the rest to LJ. For example, 13 answers give LI
                                // rows 0 to 9 and LJ rows 10 to 12.
                                if (dtRespuestasAnimal.Rows.Count <= 10)
                                    bytesLineasAnimales.AddRange(GenerarLI_EnBytes(filaBalanza.TipoBalanza, oConexion, Convert.ToInt32(drAnimal["IdElemAsociado"]), dtRespuestasAnimal.Select(), oLog));
                                else
                                {
                                    // Rows are copied by index into new arrays so each builder
                                    // receives just its slice.
                                    DataRow[] rowsAux = new DataRow[10];
                                    for (int i = 0; i < 10; i++)
                                        rowsAux[i] = dtRespuestasAnimal.Rows[i];
                                    bytesLineasAnimales.AddRange(GenerarLI_EnBytes(filaBalanza.TipoBalanza, oConexion, Convert.ToInt32(drAnimal["IdElemAsociado"]), rowsAux, oLog));
                                    // The second array is sized Rows.Count - 10, which is at least
                                    // 1 here because this branch needs more than ten rows.
                                    rowsAux = new DataRow[dtRespuestasAnimal.Rows.Count - 10];
                                    for (int i = 0; i < (dtRespuestasAnimal.Rows.Count - 10); i++)
                                        rowsAux[i] = dtRespuestasAnimal.Rows[i + 10];
                                    bytesLineasAnimales.AddRange(GenerarLJ_EnBytes(filaBalanza.TipoBalanza, oConexion, Convert.ToInt32(drAnimal["IdElemAsociado"]), rowsAux, oLog));
                                }

                                // An LK record follows when the animal has any answers, built from
                                // those answers plus the numbered class parameter table, which
                                // again needs the @i reset on the same connection immediately
                                // before it.
                                if (dtRespuestasAnimal.Rows.Count > 0)
                                {
                                    AccesoDatosGenerico.EjecutaQuery(oConexion, "SELECT @i:=0;");
                                    Clave = "SELECT @i:=@i+1 AS IdIndice, IdClase, IdParametro FROM dat_param_clase where operacion!='B' ORDER BY idempresa, idclase, idparametro";
                                    DataTable dtParamClase = AccesoDatosGenerico.EjecutaQuery(oConexion, Clave).Tables[0];
                                    bytesLineasAnimales.AddRange(GenerarLK_EnBytes(filaBalanza.TipoBalanza, oConexion, Convert.ToInt32(drAnimal["IdElemAsociado"]), dtRespuestasAnimal.Select(), dtParamClase, oLog));
                                }
                            }
                            else
                                bytesLineasAnimales.AddRange(GenerarB8_EnBytes(filaBalanza.TipoBalanza, oConexion, Convert.ToInt32(drAnimal["IdElemAsociado"]), dtRespuestasAnimal.Select(), oLog));
                        }
                    }
                    // A scale that passed the PDF417 test gets an entry even with no animals,
                    // holding an empty list.
                    hRegistros.Add(strClave, bytesLineasAnimales);
                }
            }
            #region Devolvemos la tabla sin la columna OperacionReal para no afectar a los clientes de que no vean datos que no existen en la tabla
            // Removing the helper column returns the caller's table to its own columns; the
            // Contains test keeps Remove from throwing when the column is absent.
            if (drAnimales.Length > 0 && drAnimales[0].Table.Columns.Contains("OperacionReal"))
                drAnimales[0].Table.Columns.Remove("OperacionReal");
            #endregion
            return hRegistros;
        }

        /// <summary>
        /// Este método tiene mucha carga por lo que recomiendo usarlo cuando el lado del servidor en el módulo correspondiente, por ejemplo el de ventas, se ejecute solamente una vez.
        /// </summary>
        /// <param name="bSoloModificados">Hace que solo se incluyan los registros modificados</param>
        /// <param name="lstBalanzas"></param>
        /// <param name="oConexion"></param>
        /// <param name="oLog"></param>
        /// <returns></returns>
        public static Hashtable GenerarRegistrosAnimales(List<Balanza> lstBalanzas, bool bSoloModificados, IDbConnection oConexion, LogApp oLog)
        {
            //Generamos todas las lineas de animales
            string Clave = string.Empty;
            // Unlike the DataRow[] overload, this one queries animals for each scale and emits no
            // class header records (4V or LM).
            Hashtable hRegistros = new Hashtable();
            for (int iContadorBalanzas = 0; iContadorBalanzas < lstBalanzas.Count; iContadorBalanzas++)
            {
                Balanza filaBalanza = lstBalanzas[iContadorBalanzas];
                string strClave = filaBalanza.IdEmpresa + "-" + filaBalanza.IdTienda + "-" + filaBalanza.IdBalanzaMaestra;
                //Si la balanza tiene el PDF del 417 a 1 no le mandamos la trazabilidad, por lo que no se procesa nada, ya que esa trazabilidad no la mandamos a esta balanza
                int iTrazabilidadPdf417 = 0;
                // Same PDF417 gate as the other overload: a D900 scale with a nonzero value gets
                // no key.
                iTrazabilidadPdf417 = ObtenerTrazabilidadPDF417(filaBalanza.IdBalanzaMaestra, filaBalanza.IdTienda, filaBalanza.IdEmpresa, oConexion);
                if (filaBalanza.TipoBalanza != Balanza.TIPO_BALANZA.D900 || iTrazabilidadPdf417 == 0)
                {
                    //Este tipo de balanza utiliza el modificado
                    if (bSoloModificados)
                    {
                        // The changed-only load reads the scale's change table. The RIGHT JOIN
                        // keeps change rows whose animal no longer exists in dat_elem_asociado, so
                        // deletions still come back, with OperacionReal taken from
                        // dat_elem_asociado_t_b. Rows are limited to this scale's empresa, tienda
                        // and maestra, to IdElemAsociado between AnimalesPrimero and
                        // AnimalesUltimo, and to AnimalesTotal rows, all from the limits of the
                        // scale type.
                        Clave = "SELECT dat_elem_asociado_t_b.IdElemAsociado, dat_elem_asociado_t_b.Operacion as OperacionReal, dat_elem_asociado.* FROM dat_elem_asociado RIGHT JOIN dat_elem_asociado_t_b"
                        + " ON  dat_elem_asociado.IdEmpresa=dat_elem_asociado_t_b.IdEmpresa AND dat_elem_asociado.IdElemAsociado=dat_elem_asociado_t_b.IdElemAsociado "
                        + " WHERE dat_elem_asociado_t_b.Modificado=1 "
                        + " AND dat_elem_asociado_t_b.IdElemAsociado>=" + LimitacionesDatos.Obtener(filaBalanza.TipoBalanza, oConexion, oLog).Trazabilidad.AnimalesPrimero
                        + " AND dat_elem_asociado_t_b.IdElemAsociado<=" + LimitacionesDatos.Obtener(filaBalanza.TipoBalanza, oConexion, oLog).Trazabilidad.AnimalesUltimo
                        + " AND (dat_elem_asociado_t_b.IdEmpresa=" + filaBalanza.IdEmpresa + " AND dat_elem_asociado_t_b.IdTienda=" + filaBalanza.IdTienda + " AND dat_elem_asociado_t_b.IdBalanza=" + filaBalanza.IdBalanzaMaestra + ")"
                        + " LIMIT " + LimitacionesDatos.Obtener(filaBalanza.TipoBalanza, oConexion, oLog).Trazabilidad.AnimalesTotal;
                    }
                    else
                    {
                        // The full load reads every non-deleted animal in the same id range and
                        // row cap, not filtered by empresa or tienda; OperacionReal is the row's
                        // own Operacion.
                        Clave = "SELECT dat_elem_asociado.*, dat_elem_asociado.Operacion as OperacionReal FROM dat_elem_asociado WHERE Operacion != 'B' "
                        + " AND IdElemAsociado>=" + LimitacionesDatos.Obtener(filaBalanza.TipoBalanza, oConexion, oLog).Trazabilidad.AnimalesPrimero
                        + " AND IdElemAsociado<=" + LimitacionesDatos.Obtener(filaBalanza.TipoBalanza, oConexion, oLog).Trazabilidad.AnimalesUltimo
                        + " LIMIT " + LimitacionesDatos.Obtener(filaBalanza.TipoBalanza, oConexion, oLog).Trazabilidad.AnimalesTotal;
                    }
                    // One query runs per scale, so the full load is read again for each scale in
                    // the list.
                    DataTable dtAnimales = AccesoDatosGenerico.EjecutaQuery(oConexion, Clave).Tables[0];
                    List<byte[]> bytesLineasAnimales = new List<byte[]>();
                    foreach (DataRow drAnimal in dtAnimales.Rows)
                    {
                        // B7 is used for SERIE_H and D900 only when DFS is set; without DFS every
                        // type gets B0.
                        if (DatosComunes.DFS)
                        {
                            if (filaBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H || filaBalanza.TipoBalanza == Balanza.TIPO_BALANZA.D900)
                                bytesLineasAnimales.Add(GenerarB7_EnBytes(filaBalanza.TipoBalanza, drAnimal, oConexion, oLog));
                            else
                                bytesLineasAnimales.Add(GenerarB0_EnBytes(filaBalanza.TipoBalanza, drAnimal, oConexion, oLog));
                        }
                        else
                            bytesLineasAnimales.Add(GenerarB0_EnBytes(filaBalanza.TipoBalanza, drAnimal, oConexion, oLog));
                        //Si es modificar o alta o sea borrar no hacer nada más
                        if (Convert.ToString(drAnimal["OperacionReal"]) != "B")
                        {
                            // LP scales get extra B4 records right after the animal record, before
                            // the answers.
                            if (filaBalanza.TipoBalanza == Balanza.TIPO_BALANZA.LP)
                                bytesLineasAnimales.AddRange(GenerarB4_EnBytes(filaBalanza.TipoBalanza, drAnimal, oConexion, oLog));

                            if (DatosComunes.DFS)
                            {
                                //Obtenemos las lineas de datos adicionales para los animales
                                Clave = "SELECT d.IdClase, d.IdParametro, IF(d.IdDatAdicional='', d.Valor1, (select valordatadicional from dat_datadicional where iddatadicional=d.IdDatAdicional AND ClaveDatAdicional=d.Valor)) as Respuesta FROM dat_detalle_elem_asociado d WHERE d.IdElemAsociado=" + Convert.ToInt32(drAnimal["IdElemAsociado"])
                                + " AND d.Operacion!='B' LIMIT " + LimitacionesDatos.Obtener(filaBalanza.TipoBalanza, oConexion, oLog).Trazabilidad.CantidadRespuestasAnimal.ToString();
                            }
                            else
                            {
                                //Obtenemos las lineas de datos adicionales para los animales
                                Clave = "SELECT d.IdClase, d.IdParametro, IF(d.IdDatAdicional='', d.Valor, (select valordatadicional from dat_datadicional where iddatadicional=d.IdDatAdicional AND ClaveDatAdicional=d.Valor)) as Respuesta FROM dat_detalle_elem_asociado d WHERE d.IdElemAsociado=" + Convert.ToInt32(drAnimal["IdElemAsociado"])
                                + " AND d.Operacion!='B' LIMIT " + LimitacionesDatos.Obtener(filaBalanza.TipoBalanza, oConexion, oLog).Trazabilidad.CantidadRespuestasAnimal.ToString();
                            }
                            DataTable dtRespuestasAnimal = AccesoDatosGenerico.EjecutaQuery(oConexion, Clave).Tables[0];
                            // SERIE_L and LP share the LI/LJ split and the LK record, with the
                            // same ten-answer boundary as the other overload; for instance 4
                            // answers give one LI call holding all four, then one LK call.
                            if (filaBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L || filaBalanza.TipoBalanza == Balanza.TIPO_BALANZA.LP)
                            {
                                if (dtRespuestasAnimal.Rows.Count <= 10)
                                    bytesLineasAnimales.AddRange(GenerarLI_EnBytes(filaBalanza.TipoBalanza, oConexion, Convert.ToInt32(drAnimal["IdElemAsociado"]), dtRespuestasAnimal.Select(), oLog));
                                else
                                {
                                    // Answers 0 to 9 go into the LI slice and the remainder into
                                    // the LJ slice.
                                    DataRow[] rowsAux = new DataRow[10];
                                    for (int i = 0; i < 10; i++)
                                        rowsAux[i] = dtRespuestasAnimal.Rows[i];
                                    bytesLineasAnimales.AddRange(GenerarLI_EnBytes(filaBalanza.TipoBalanza, oConexion, Convert.ToInt32(drAnimal["IdElemAsociado"]), rowsAux, oLog));
                                    rowsAux = new DataRow[dtRespuestasAnimal.Rows.Count - 10];
                                    for (int i = 0; i < (dtRespuestasAnimal.Rows.Count - 10); i++)
                                        rowsAux[i] = dtRespuestasAnimal.Rows[i + 10];
                                    bytesLineasAnimales.AddRange(GenerarLJ_EnBytes(filaBalanza.TipoBalanza, oConexion, Convert.ToInt32(drAnimal["IdElemAsociado"]), rowsAux, oLog));
                                }

                                if (dtRespuestasAnimal.Rows.Count > 0)
                                {
                                    // The @i reset must come right before the numbering query on
                                    // this connection, as in the other overload.
                                    AccesoDatosGenerico.EjecutaQuery(oConexion, "SELECT @i:=0;");
                                    Clave = "SELECT @i:=@i+1 AS IdIndice, IdClase, IdParametro FROM dat_param_clase where operacion!='B' ORDER BY idempresa, idclase, idparametro";
                                    DataTable dtParamClase = AccesoDatosGenerico.EjecutaQuery(oConexion, Clave).Tables[0];
                                    bytesLineasAnimales.AddRange(GenerarLK_EnBytes(filaBalanza.TipoBalanza, oConexion, Convert.ToInt32(drAnimal["IdElemAsociado"]), dtRespuestasAnimal.Select(), dtParamClase, oLog));
                                }
                            }
                            else
                            {
                                // Other types get B8 with DFS; without DFS they get one LJ call
                                // holding all answers, with no LI or LK record.
                                if (DatosComunes.DFS)
                                    bytesLineasAnimales.AddRange(GenerarB8_EnBytes(filaBalanza.TipoBalanza, oConexion, Convert.ToInt32(drAnimal["IdElemAsociado"]), dtRespuestasAnimal.Select(), oLog));
                                else
                                    bytesLineasAnimales.AddRange(GenerarLJ_EnBytes(filaBalanza.TipoBalanza, oConexion, Convert.ToInt32(drAnimal["IdElemAsociado"]), dtRespuestasAnimal.Select(), oLog));
                            }

                        }
                    }
                    // A scale whose query returns no animals still gets an empty list under its
                    // key.
                    hRegistros.Add(strClave, bytesLineasAnimales);
                }
            }
            return hRegistros;
        }
		#endregion

        #region Registros Departamentos
		/// <summary>
		/// Datos para las lineas de Departamentos
		/// </summary>
		/// <param name="lstBalanzas"></param>
		/// <param name="bSoloModificados">Hace que solo se incluyan los registros modificados</param>
		/// <returns></returns>
        public static Hashtable GenerarRegistrosDepartamentos(List<Balanza> lstBalanzas, bool bSoloModificados, IDbConnection oConexion, LogApp oLog)
		{
            // The result is keyed by TIPO_BALANZA rather than by scale, so all scales of one type
            // share a single list.
            Hashtable hRegistros = new Hashtable();
            // If dat_departamento does not exist, nothing is built, the absence is logged and an
            // empty Hashtable is returned.
            if (DatosComunes.Existe_dat_departamento(oConexion))
            {
                string Clave = string.Empty;
                // Collects each scale type once, skipping the enum's default value and LP, so LP
                // scales and scales with no type set get no department records.
                List<Balanza.TIPO_BALANZA> TipoBalanzas = new List<Balanza.TIPO_BALANZA>();
                foreach (Balanza Balanza in lstBalanzas)
                    if (Balanza.TipoBalanza != default(Balanza.TIPO_BALANZA) && Balanza.TipoBalanza != Balanza.TIPO_BALANZA.LP
                        && !TipoBalanzas.Contains(Balanza.TipoBalanza))
                        TipoBalanzas.Add(Balanza.TipoBalanza);
                foreach (Balanza.TIPO_BALANZA TipoBalanza in TipoBalanzas)
                {
                    // The query does not depend on the type, so the same rows are read once per
                    // distinct type and encoded by GenerarZ2_EnBytes in that type's format; with
                    // bSoloModificados only rows with Modificado=1 are taken.
                    Clave = "SELECT IdDepartamento, NombreDepartamento FROM dat_departamento WHERE Operacion != 'B'";
                    if (bSoloModificados)
                        Clave = Clave + " AND Modificado=1";
                    DataTable dtDepartamentos = AccesoDatosGenerico.EjecutaQuery(oConexion, Clave).Tables[0];
                    List<byte[]> lstDepartamentos = new List<byte[]>();
                    // With no rows the type still gets a key, holding an empty list.
                    if (dtDepartamentos.Rows.Count > 0)
                        lstDepartamentos = GenerarZ2_EnBytes(TipoBalanza, dtDepartamentos, oConexion, oLog);
                    hRegistros.Add(TipoBalanza, lstDepartamentos);
                }
            }
            else oLog.GuardaLog("No existe tabla dat_departamento");

            return hRegistros;

        }
        #endregion

        #region Registros de Recetas
        /// <summary>
        /// Registros de las recetas de la tienda
        /// </summary>
        /// <param name="lstBalanzas"></param>
        /// <param name="oConexion"></param>
        /// <param name="oLog"></param>
        /// <returns></returns>
        public static Hashtable GenerarRegistrosRecetas(List<Balanza> lstBalanzas, DataRow[] drRecetas, IDbConnection oConexion, LogApp oLog)
        {
            // Returns an empty Hashtable when dat_receta does not exist; otherwise at most one
            // entry per typed scale, keyed by empresa-tienda-maestra.
            Hashtable hRegistros = new Hashtable();
            string Clave = string.Empty;
            if (DatosComunes.Existe_dat_receta(oConexion))
            {
                //Obtenemos la parte correspondiente a las recetas para pasarsela a las balanzas y luego generar las lineas
                for (int iContadorBalanzas = 0; iContadorBalanzas < lstBalanzas.Count; iContadorBalanzas++)
                {
                    Balanza filaBalanza = lstBalanzas[iContadorBalanzas];
                    // Scales whose type is the enum default are skipped; LP is not excluded here,
                    // unlike in the bSoloModificados overload.
                    if (filaBalanza.TipoBalanza != default(Balanza.TIPO_BALANZA))
                    {
                        string strClave = filaBalanza.IdEmpresa + "-" + filaBalanza.IdTienda + "-" + filaBalanza.IdBalanzaMaestra;
                        string Dato = string.Empty;
                        // The table is rebuilt for every scale, so the rename below runs on each
                        // one; the rows need an Operacion column, since Columns["Operacion"]
                        // returns null otherwise and the rename would throw.
                        DataTable dtRecetasBalanza = FuncionesComunes.CrearTabla(drRecetas);   //Obtenemos la tabla que nos envían y la pasamos a otra tabla
                        dtRecetasBalanza.Columns["Operacion"].ColumnName = "OperacionReal"; //Cambiamos el nombre de la columna para que en el proceso de graba fichero lo detecte como operación Real B-Baja, A-Alta y M-Mod.
                        // A scale gets no key when the table has no rows.
                        if (dtRecetasBalanza.Rows.Count > 0)
                        {
                            //Generamos la cabecera de las recetas
                            List<byte[]> bytesLineasRecetas = GenerarLB_EnBytes(filaBalanza.TipoBalanza, filaBalanza.TipoDisplay, dtRecetasBalanza, oConexion, oLog);
                            // The LB header records cover all recipes, deletions included; this
                            // loop then adds the text block only for recipes that are not B.
                            foreach (DataRow receta in dtRecetasBalanza.Rows)
                            {
                                //Las recetas dadas de baja no llevan líneas
                                if (Convert.ToString(receta["OperacionReal"]) == "B")
                                    continue;
                                string sBlancos = string.Empty;
                                string lineareceta = string.Empty;
                                int numeroLinea = 0;
                                int numeroLineaAnt = 0;
                                int iReceta = 0;
                                // A non-numeric IdReceta leaves iReceta at 0, so lines are then
                                // read for recipe 0.
                                int.TryParse(Convert.ToString(receta["IdReceta"]), out iReceta);
                                // Lines are ordered by NumeroLinea, which the gap filling below
                                // depends on.
                                Clave = "SELECT * FROM dat_receta_lineas WHERE IdEmpresa = " + filaBalanza.IdEmpresa + " AND IdReceta = " + iReceta + " ORDER BY NumeroLinea";
                                DataTable dtLineaReceta = AccesoDatosGenerico.EjecutaQuery(oConexion, Clave).Tables[0];
                                foreach (DataRow linea in dtLineaReceta.Rows)
                                {
                                    int.TryParse(Convert.ToString(linea["numeroLinea"]), out numeroLinea);
                                    //Algunas balanzas no saben representar '0' o nulo, por lo que las líneas se rellenan con blancos
                                    Dato = FuncionesComunes.RellenarCadenaConBlancos(Convert.ToString(linea["TextoLinea"]), 50, oLog);
                                    sBlancos = string.Empty;
                                    sBlancos = FuncionesComunes.RellenarCadenaConBlancos(sBlancos, ((numeroLinea - numeroLineaAnt) - 1) * 50, oLog);
                                    lineareceta = lineareceta + sBlancos + Dato;
                                    numeroLineaAnt = numeroLinea;
                                }
                                if (numeroLinea < 40) //Si trata de rellenar con blancos hasta la línea 40 pero esto podría ser mayor que 40.
                                {
                                    numeroLinea = 41;
                                    sBlancos = string.Empty;
                                    sBlancos = FuncionesComunes.RellenarCadenaConBlancos(sBlancos, ((numeroLinea - numeroLineaAnt) - 1) * 50, oLog);
                                    lineareceta += sBlancos;
                                }
                                // GenerarLC_EnBytes receives the list built so far and its result
                                // replaces it, so the header records come first, then each
                                // recipe's LC records in row order.
                                bytesLineasRecetas = GenerarLC_EnBytes(bytesLineasRecetas, filaBalanza.TipoBalanza, iReceta, lineareceta, oConexion, oLog);
                            }
                            hRegistros.Add(strClave, bytesLineasRecetas);
                        }
                    }
                }
            }
            return hRegistros;
        }

        /// <summary>
        /// Este método tiene mucha carga por lo que recomiendo usarlo cuando el lado del servidor en el módulo correspondiente, por ejemplo el de ventas, se ejecute solamente una vez.
        /// </summary>
        /// <param name="bSoloModificados">Hace que solo se incluyan los registros modificados</param>
        /// <param name="lstBalanzas"></param>
        /// <param name="oConexion"></param>
        /// <param name="oLog"></param>
        /// <returns></returns>
        public static Hashtable GenerarRegistrosRecetas(List<Balanza> lstBalanzas, bool bSoloModificados, IDbConnection oConexion, LogApp oLog)
        {
            //Generamos todas las lineas de las recetas
            Hashtable hRegistros = new Hashtable();
            string Clave = string.Empty;
            // Same layout as the DataRow[] overload, but the rows come from a query per scale and
            // LP scales are left out.
            if (DatosComunes.Existe_dat_receta(oConexion))
            {
                for (int iContadorBalanzas = 0; iContadorBalanzas < lstBalanzas.Count; iContadorBalanzas++)
                {
                    Balanza filaBalanza = lstBalanzas[iContadorBalanzas];
                    //En las balanzas LP las recetas no se utilizan
                    if (filaBalanza.TipoBalanza != default(Balanza.TIPO_BALANZA) && filaBalanza.TipoBalanza != Balanza.TIPO_BALANZA.LP)
                    {
                        string strClave = filaBalanza.IdEmpresa + "-" + filaBalanza.IdTienda + "-" + filaBalanza.IdBalanzaMaestra;
                        //Este tipo de balanza utiliza el modificado
                        string query = string.Empty;
                        string strTexto = string.Empty;
                        if (bSoloModificados)
                        {
                            // Changed-only: the RIGHT JOIN keeps change rows for recipes already
                            // removed from dat_receta, taking OperacionReal from dat_receta_t_b,
                            // limited to this scale's empresa, tienda and maestra with
                            // Modificado=1.
                            query = "SELECT dat_receta_t_b.IdReceta, dat_receta.*, dat_receta_t_b.Operacion as OperacionReal "
                                    + " FROM dat_receta RIGHT JOIN dat_receta_t_b "
                                    + " ON dat_receta.IdEmpresa=dat_receta_t_b.IdEmpresa AND "
                                    + " dat_receta.IdReceta=dat_receta_t_b.IdReceta "
                                    + " WHERE dat_receta_t_b.Modificado=1 "
                                    + " AND (dat_receta_t_b.IdEmpresa=" + filaBalanza.IdEmpresa + " AND dat_receta_t_b.IdTienda=" + filaBalanza.IdTienda + " AND dat_receta_t_b.IdBalanza=" + filaBalanza.IdBalanzaMaestra + ")";
                        }
                        else
                        {
                            // Full load: every non-deleted recipe with IdReceta above 0, for all
                            // empresas, with its own Operacion as OperacionReal.
                            query = "SELECT r.*, r.Operacion as OperacionReal FROM dat_receta r WHERE Operacion != 'B' AND IdReceta > 0";
                        }
                        if (!string.IsNullOrEmpty(query))
                        {
                            DataTable dtRecetas = AccesoDatosGenerico.EjecutaQuery(oConexion, query).Tables[0];
                            // No key is added for a scale whose query returns no recipes.
                            if (dtRecetas.Rows.Count > 0)
                            {
                                //Generamos la cabecera de las recetas
                                List<byte[]> bytesLineasRecetas = GenerarLB_EnBytes(filaBalanza.TipoBalanza, filaBalanza.TipoDisplay, dtRecetas, oConexion, oLog);
                                foreach (DataRow receta in dtRecetas.Rows)
                                {
                                    //Las recetas dadas de baja no llevan líneas
                                    if (Convert.ToString(receta["OperacionReal"]) == "B")
                                        continue;
                                    string sBlancos = string.Empty;
                                    string lineareceta = string.Empty;
                                    int numeroLinea = 0;
                                    int numeroLineaAnt = 0;
                                    int iReceta = 0;
                                    int.TryParse(Convert.ToString(receta["IdReceta"]), out iReceta);
                                    // Lines are read with the scale's IdEmpresa and ordered by
                                    // NumeroLinea, as the slot building below requires.
                                    Clave = "SELECT * FROM dat_receta_lineas WHERE IdEmpresa = " + filaBalanza.IdEmpresa + " AND IdReceta = " + iReceta + " ORDER BY NumeroLinea";
                                    DataTable dtLineaReceta = AccesoDatosGenerico.EjecutaQuery(oConexion, Clave).Tables[0];
                                    foreach (DataRow linea in dtLineaReceta.Rows)
                                    {
                                        int.TryParse(Convert.ToString(linea["numeroLinea"]), out numeroLinea);
                                        //Algunas balanzas no saben representar '0' o nulo, por lo que las líneas se rellenan con blancos
                                        strTexto = FuncionesComunes.RellenarCadenaConBlancos(Convert.ToString(linea["TextoLinea"]), 50, oLog);
                                        sBlancos = string.Empty;
                                        sBlancos = FuncionesComunes.RellenarCadenaConBlancos(sBlancos, ((numeroLinea - numeroLineaAnt) - 1) * 50, oLog);
                                        lineareceta = lineareceta + sBlancos + strTexto;
                                        numeroLineaAnt = numeroLinea;
                                    }
                                    if (numeroLinea < 40) //Si trata de rellenar con blancos hasta la línea 40 pero esto podría ser mayor que 40.
                                    {
                                        numeroLinea = 41;
                                        sBlancos = string.Empty;
                                        sBlancos = FuncionesComunes.RellenarCadenaConBlancos(sBlancos, ((numeroLinea - numeroLineaAnt) - 1) * 50, oLog);
                                        lineareceta += sBlancos;
                                    }
                                    // Each recipe's LC records are appended through the returned
                                    // list, after all the header records.
                                    bytesLineasRecetas = GenerarLC_EnBytes(bytesLineasRecetas, filaBalanza.TipoBalanza, iReceta, lineareceta, oConexion, oLog);
                                }
                                hRegistros.Add(strClave, bytesLineasRecetas);
                            }
                        }
                    }
                }
            }
            return hRegistros;
        }
		#endregion

		#region Registros de Preguntas Nutricionales
			/// <summary>
			/// Registros de las preguntas nutricionales de la tienda
			/// </summary>
			/// <param name="lstBalanzas"></param>
			/// <param name="drPreguntasNutricionales"></param>
			/// <param name="oConexion"></param>
			/// <param name="oLog"></param>
			/// <returns></returns>
			public static Hashtable GenerarRegistrosPreguntasNutricionales(List<Balanza> lstBalanzas, DataRow[] drPreguntasNutricionales, IDbConnection oConexion, LogApp oLog) {
				// An empty Hashtable is returned when dat_nutricionales_preguntas does not exist.
				Hashtable hRegistros = new Hashtable();
				if(DatosComunes.Existe_dat_nutricionales_preguntas(oConexion)) {
					//Obtenemos la parte correspondiente a las preguntas nutricionales para pasarsela a las balanzas y luego generar las lineas
					for(int iContadorBalanzas = 0; iContadorBalanzas < lstBalanzas.Count; iContadorBalanzas++) {
						Balanza filaBalanza = lstBalanzas[iContadorBalanzas];
						// Only SERIE_H and D900 scales get nutrition question records; other
						// scales have no key.
						if(filaBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H || filaBalanza.TipoBalanza == Balanza.TIPO_BALANZA.D900) {
							string strClave = filaBalanza.IdEmpresa + "-" + filaBalanza.IdTienda + "-" + filaBalanza.IdBalanzaMaestra;
							// The given rows are turned into a table for every scale and encoded
							// by GenerarNP_EnBytes with its flag set to false.
							DataTable dtPreguntasNutricionalesBalanzas = FuncionesComunes.CrearTabla(drPreguntasNutricionales);   //Obtenemos la tabla que nos envían y la pasamos a otra tabla
							//Generamos la linea de la pregunta nutricional
							List<byte[]> bytesLineasPreguntasNutricionales = GenerarNP_EnBytes(filaBalanza.TipoBalanza, dtPreguntasNutricionalesBalanzas, false, oConexion, oLog);
							hRegistros.Add(strClave, bytesLineasPreguntasNutricionales);
						}
					}
				}
				return hRegistros;
			}

			/// <summary>
			/// Este método tiene mucha carga por lo que recomiendo usarlo cuando el lado del servidor en el módulo correspondiente, por ejemplo el de ventas, se ejecute solamente una vez.
			/// </summary>
			/// <param name="bSoloModificados">Hace que solo se incluyan los registros modificados</param>
			/// <param name="lstBalanzas"></param>
			/// <param name="oConexion"></param>
			/// <param name="oLog"></param>
			/// <returns></returns>
			public static Hashtable GenerarRegistrosPreguntasNutricionales(List<Balanza> lstBalanzas, bool bSoloModificados, IDbConnection oConexion, LogApp oLog) {
				//Generamos todas las lineas de las preguntas nutricionales
				Hashtable hRegistros = new Hashtable();
				string Clave = string.Empty;
				if(DatosComunes.Existe_dat_nutricionales_preguntas(oConexion)) {
					for(int iContadorBalanzas = 0; iContadorBalanzas < lstBalanzas.Count; iContadorBalanzas++) {
						Balanza filaBalanza = lstBalanzas[iContadorBalanzas];
						//Para los tipos de balanza utilizados
						if(filaBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H || filaBalanza.TipoBalanza == Balanza.TIPO_BALANZA.D900) {
							string strClave = filaBalanza.IdEmpresa + "-" + filaBalanza.IdTienda + "-" + filaBalanza.IdBalanzaMaestra;
							//Este tipo de balanza utiliza el modificado
							if(bSoloModificados) {
								// Changed-only reads this scale's entries in the change table; the
								// LEFT JOIN keeps entries whose question is gone from
								// dat_nutricionales_preguntas, leaving Pregunta null for them.
								// Unlike the other change queries in this class, it has no
								// Modificado filter.
								Clave = "SELECT nptb.IdPregunta, np.Pregunta " +
										" FROM dat_nutricionales_preguntas_t_b nptb LEFT JOIN dat_nutricionales_preguntas np ON nptb.IdEmpresa=np.IdEmpresa AND nptb.IdPregunta=np.IdPregunta " +
										" WHERE nptb.IdEmpresa=" + filaBalanza.IdEmpresa + " AND nptb.IdTienda=" + filaBalanza.IdTienda + " AND nptb.IdBalanza=" + filaBalanza.IdBalanzaMaestra;
							} else {
								// Full load: every non-deleted question, for all empresas.
								Clave = "SELECT IdPregunta, Pregunta FROM dat_nutricionales_preguntas WHERE Operacion!='B'";
							}
							DataTable dtPreguntasNutricionalesBalanzas = AccesoDatosGenerico.EjecutaQuery(oConexion, Clave).Tables[0];
							// The flag passed to GenerarNP_EnBytes is true for a full load and
							// false for a changed-only load, the same false the DataRow[] overload
							// passes.
							List<byte[]> bytesLineasPreguntasNutricionales = GenerarNP_EnBytes(filaBalanza.TipoBalanza, dtPreguntasNutricionalesBalanzas, !bSoloModificados, oConexion, oLog);
							// A SERIE_H or D900 scale gets a key here even when the query returned
							// no rows.
							hRegistros.Add(strClave, bytesLineasPreguntasNutricionales);
						}
					}
				}
				return hRegistros;
			}
		#endregion

		#region Registros de Número de Ticket
			/// <summary>
			/// Registros de los número de tickets de la tienda
			/// </summary>
			/// <param name="lstBalanzas"></param>
			/// <param name="drFilas"></param>
			/// <param name="oConexion"></param>
			/// <param name="oLog"></param>
			/// <returns></returns>
			public static Hashtable GenerarRegistrosNumeroTicket(List<Balanza> lstBalanzas, DataRow[] drFilas, IDbConnection oConexion, LogApp oLog) {
				// Returns an empty Hashtable when dat_numero_ticket does not exist.
				Hashtable hRegistros = new Hashtable();
				//Solo si existe la tabla dat_numero_ticket
				if (DatosComunes.Existe_dat_numero_ticket(oConexion)) {
					// Every scale gets an entry whatever its type, the enum default included; the
					// same drFilas are encoded for each one, in the format of that scale's type.
					for (int iContadorBalanzas = 0; iContadorBalanzas < lstBalanzas.Count; iContadorBalanzas++) {
						Balanza balanza = lstBalanzas[iContadorBalanzas];
						string strClave = balanza.IdEmpresa + "-" + balanza.IdTienda + "-" + balanza.IdBalanzaMaestra;
						List<byte[]> lstLineasBalanzas = GenerarNT_EnBytes(balanza.TipoBalanza, drFilas, oConexion, oLog);
						hRegistros.Add(strClave, lstLineasBalanzas);
					}
				}
				return hRegistros;
			}
		#endregion
		#region Registros de Ofertas Temporales
			/// <summary>
			/// Registros de ofertas temporales de la tienda
			/// </summary>
			/// <param name="lstBalanzas"></param>
			/// <param name="drOfertasTemporales"></param>
			/// <param name="oConexion"></param>
			/// <param name="oLog"></param>
			/// <returns></returns>
			public static Hashtable GenerarRegistrosOfertasTemporales(List<Balanza> lstBalanzas, DataRow[] drOfertasTemporales, IDbConnection oConexion, LogApp oLog) {
				Hashtable hRegistros = new Hashtable();
				// The table is built once from the given rows, before the existence check, and
				// shared by every scale.
				DataTable dtOfertasTemporales = FuncionesComunes.CrearTabla(drOfertasTemporales);   //Obtenemos la tabla que nos envían y la pasamos a otra tabla
				//Solo si existe la tabla dat_ofertas_temporales
				if(DatosComunes.Existe_dat_ofertas_temporales(oConexion)) {
					for(int iContadorBalanzas = 0; iContadorBalanzas < lstBalanzas.Count; iContadorBalanzas++) {
						Balanza oBalanza = lstBalanzas[iContadorBalanzas];
						// Only SERIE_H and D900 scales receive offer records; others have no key.
						if(oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H || oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.D900) {
							string strClave = oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra;

							// Líneas de cabecera
							List<byte[]> lstLineasCabecera = GenerarOT_EnBytes(oBalanza.TipoBalanza, dtOfertasTemporales, false, oConexion, oLog);
							// Líneas de Descuentos
							lstLineasCabecera.AddRange(GenerarOD_EnBytes(oBalanza.TipoBalanza, dtOfertasTemporales, oConexion, oLog));

							// Each scale's list holds the OT header records first, then the OD
							// discount records built from the same table and appended after them.
							hRegistros.Add(strClave, lstLineasCabecera);
						}
					}
				}
				return hRegistros;
			}
		#endregion
	}
}
