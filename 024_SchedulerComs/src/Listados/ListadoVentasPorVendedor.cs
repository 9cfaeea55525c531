/*
 * Builds and presents a sales-by-seller report. ObtenerSql produces a MySQL query that totals
 * ticket lines per store, seller and currency over a date range. That range comes either from a
 * parenthesised prefix in the action's filter or from the base FechaDesde and FechaHasta.
 * ConfigurarGrid sets print and grouping options. CargarListado then hides helper columns, groups
 * rows by store, chooses group and footer summary formats depending on whether all rows share the
 * same price decimals, sets translated captions, and widens the Vendedor column to use the
 * remaining paper width. The code relies on accionActual, idEmpresa and anchuraPapel from the base
 * Listados class.
 */
namespace SchedulerComs.Listados
{    
internal class ListadoVentasPorVendedor : Listados
{
   
   public ListadoVentasPorVendedor(SchedulerComs.Programacion.REPETICIONLISTADOS repeticionListados_, Accion accionActual_)
        : base( repeticionListados_,  accionActual_)
   {            
   }

   /// <summary>
   ///  Devolvemos el select correspondiente a este listado o informe.
   /// </summary>
   /// <returns></returns>
   public override string ObtenerSql()
   {
       string filtroaux = accionActual.Filtro;
       string FechaDesdeAux = string.Empty;
       string FechaHastaAux = string.Empty;
       // A filter not starting with " AND" is read as "(D1-D2)" followed by the remaining clauses:
       // pos finds the ')', "D1-D2" is split on '-', and filtroaux keeps only the text after ')'.
       // Each date therefore must not contain '-' itself, since only the first two pieces are
       // used.
       if(!filtroaux.StartsWith(" AND"))
       {
           int pos = filtroaux.IndexOf(')');
           string subcadenaFecha = filtroaux.Substring(1, pos - 1);
           filtroaux = filtroaux.Substring(pos + 1); ;
           string[] fechas = subcadenaFecha.Split('-');
           // The start date gets 00:00:00 and the end date 23:59:59, so the whole last day is
           // included.
           FechaDesdeAux = EscaparLiteral(fechas[0]) + " 00:00:00";
           FechaHastaAux = EscaparLiteral(fechas[1]) + " 23:59:59";
       }
       else
       {
           // Without a date prefix, the range comes from the base class dates, formatted as
           // yyyy-MM-dd.
           FechaDesdeAux = FechaDesde().ToString("yyyy-MM-dd") + " 00:00:00";
           FechaHastaAux = FechaHasta().ToString("yyyy-MM-dd") + " 23:59:59";
       }
       // The Vendedor label reads "id-name- (store)", with an empty name when no seller row
       // matches. Chart also appends price decimals and currency, and uses the literal 'NULL' when
       // the currency is null, because CONCAT with a NULL argument would return NULL. DtoTicket is
       // the line amount minus the amount after all discounts, and DtoLinea falls back to 0 when
       // no line has a discount.
       string sql = "select c.IdTienda, c.NombreTienda, CONCAT(CAST(c.IdVendedor AS CHAR CHARACTER SET utf8), '-', IFNULL(v.Nombre, ''), '- (', c.`NombreTienda`, ')') as Vendedor, "
            + " count(c.IdTicket) as Operaciones, sum(l.Peso) as Peso, " + " (SUM(l.Importe) - SUM(l.ImporteConDtoTotal)) as DtoTicket, IF(sum(l.ImporteDelDescuento) IS NULL, 0, sum(l.ImporteDelDescuento) ) as DtoLinea, " +
            "sum(l.ImporteConDtoTotal) as Importe, "
            + " t.DecimalesPrecio, t.Moneda, IF(t.Moneda IS NULL, CONCAT(CAST(c.IdVendedor AS CHAR CHARACTER SET utf8), '-', IFNULL(v.Nombre, ''), '-(', c.`NombreTienda`, ')-', CAST(t.DecimalesPrecio AS CHAR CHARACTER SET utf8), '-', 'NULL'), "
            + "CONCAT(CAST(c.IdVendedor AS CHAR CHARACTER SET utf8), '-', IFNULL(v.Nombre, ''), '-(', c.`NombreTienda`, ')-', CAST(t.DecimalesPrecio AS CHAR CHARACTER SET utf8), '-', t.Moneda)) as Chart"
            + " from dat_ticket_cabecera c"
            + " left join dat_ticket_linea l on (c.IdEmpresa = l.IdEmpresa and c.IdTienda = l.IdTienda and c.IdBalanzaMaestra = l.IdBalanzaMaestra and c.IdBalanzaEsclava = l.IdBalanzaEsclava and c.TipoVenta = l.TipoVenta and c.IdTicket = l.IdTicket)"
            + " left join dat_vendedor v on (c.IdEmpresa = v.IdEmpresa and c.IdVendedor = v.IdVendedor)"
            + " left join dat_tienda t on (c.`IdTienda`=t.`IdTienda` and c.`IdEmpresa`=t.`IdEmpresa`)"
            + " where c.IdEmpresa = " + idEmpresa + " and l.EstadoLinea = 0";

       sql += " and (c.Fecha >= '" + FechaDesdeAux + "' and c.Fecha <= '" + FechaHastaAux + "')";
        // Las clausulas que vienen del filtro de la interfaz
       filtroaux = filtroaux.Replace("dat_ticket_cabecera", "c");
        if (!string.IsNullOrEmpty(filtroaux))
        {
            sql += filtroaux;
        }

        // Moneda is part of the grouping, so a seller who sold in two currencies at one store gets
        // two rows.
        sql += " group by c.IdTienda, c.IdVendedor, t.Moneda";
        return sql;
   }

   /// <summary>
   /// Backslashes are doubled first and single quotes after, so a value such as O'Neil becomes
   /// O''Neil inside the quoted MySQL literal.
   /// </summary>
   private static string EscaparLiteral(string valor)
   {
       return (valor ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");
   }


   /// <summary>
   /// Printing expands every group and includes detail rows.
   /// </summary>
   public override void ConfigurarGrid(ref DevExpress.XtraGrid.GridControl grdDatos, ref DevExpress.XtraGrid.Views.Grid.GridView grvDatos, ref DevExpress.XtraGrid.Views.Grid.GridView grvLineas)
   {
       grvDatos.OptionsView.ShowGroupExpandCollapseButtons = true;
       grvDatos.OptionsPrint.ExpandAllGroups = true;
       grvDatos.OptionsPrint.PrintDetails = true;
   }

   public override void CargarListado(System.Data.DataSet ds, ref DevExpress.XtraGrid.GridControl grdDatos, ref DevExpress.XtraGrid.Views.Grid.GridView grvDatos, ref DevExpress.XtraGrid.Views.Grid.GridView grvLineas)
   {
       // These columns stay in the data because the formats below read DecimalesPrecio, Moneda and
       // IdTienda from them.
       grvDatos.Columns["IdTienda"].Visible = false;
       grvDatos.Columns["DecimalesPrecio"].Visible = false;
       grvDatos.Columns["Moneda"].Visible = false;
       grvDatos.Columns["Chart"].Visible = false;
       grvDatos.Columns["NombreTienda"].GroupIndex = 0;
       grvDatos.GroupSummary.Clear();

       string operacionesLiteral = GarbeLor.AccesoMensajes.ObtenerTraduccion("Operaciones") + ": ";
       string columnTotalsLiteral = GarbeLor.AccesoMensajes.ObtenerTraduccion("columnLTotal") + ": ";
       
       // Each store group header shows the summed operation count with no decimals.
       DevExpress.XtraGrid.GridGroupSummaryItem resumen1 = new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum,
           "Operaciones",
           null,
           "| " + operacionesLiteral + "{0:n0}");
      
       grvDatos.GroupSummary.Add(resumen1);

       string formato = string.Empty;
       if (ds.Tables[0].Rows.Count > 0)
       {
           int idTienda = 1;
           // TryParse sets idTienda to 0 on failure, so the initial 1 survives only when parsing
           // succeeds.
           System.Int32.TryParse(ds.Tables[0].Rows[0]["IdTienda"].ToString(), out idTienda);
           formato = "{0:" + Formato.Estilos.EmpresaFormatoMoneda(idTienda) + "}";
       }
       else
       {
           // With no rows, the total format falls back to the current culture's currency digits
           // and symbol.
           formato = Formato.Estilos.FormatoMoneda(System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits, System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencySymbol);
       }

       DevExpress.XtraGrid.GridGroupSummaryItem resumen2 = new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum,
           "Importe",
           null,
           columnTotalsLiteral + formato);

       grvDatos.GroupSummary.Add(resumen2);

       grvDatos.Columns["Operaciones"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
       grvDatos.Columns["DtoTicket"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
       grvDatos.Columns["DtoLinea"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
       grvDatos.Columns["Peso"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
       grvDatos.Columns["Importe"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

       grvDatos.OptionsView.ShowFooter = true;
       // Operations and weight are always summed in the footer, whatever the currencies.
       grvDatos.Columns["Operaciones"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
       grvDatos.Columns["Operaciones"].SummaryItem.DisplayFormat = "{0:n0}";
       grvDatos.Columns["Peso"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
       grvDatos.Columns["Peso"].SummaryItem.DisplayFormat = "{0:n3}";

       // Solo se suman los importes si todos los resultados tienen los mismos decimales
       if (GarbeLor.FuncionesGenerales.TodosDecimalesIguales(ds.Tables[0]))
       {
           // si tenemos valores podemos obtener el formato de precio
           if (ds.Tables[0].Rows.Count > 0)
           {
               // The money format is taken from the first row only; that is enough because this
               // branch runs only when all rows share the same decimals.
               string monedaMostrar = "{0:" + Formato.Estilos.FormatoMoneda(System.Convert.ToInt16(System.Convert.ToString(ds.Tables[0].Rows[0]["DecimalesPrecio"])), ds.Tables[0].Rows[0]["Moneda"].ToString()) + "}";
               // Si es igual de decimales podemos hacer las sumas
               grvDatos.Columns["DtoTicket"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
               grvDatos.Columns["DtoTicket"].SummaryItem.DisplayFormat = monedaMostrar;
               grvDatos.Columns["DtoLinea"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
               grvDatos.Columns["DtoLinea"].SummaryItem.DisplayFormat = monedaMostrar;
               
               grvDatos.Columns["Importe"].SummaryItem.DisplayFormat = monedaMostrar;
               grvDatos.Columns["Importe"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
           }
           else
           {
               // Si es igual de decimales podemos hacer las sumas
               grvDatos.Columns["DtoTicket"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
               grvDatos.Columns["DtoTicket"].SummaryItem.DisplayFormat = "{0:n}";
               grvDatos.Columns["DtoLinea"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
               grvDatos.Columns["DtoLinea"].SummaryItem.DisplayFormat = "{0:n}";
               
               grvDatos.Columns["Importe"].SummaryItem.DisplayFormat = "{0:n}";
               grvDatos.Columns["Importe"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
           }
       }
       else
       {
           // With mixed decimals, the money columns get no footer totals at all.
           grvDatos.Columns["DtoTicket"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.None;
           grvDatos.Columns["DtoTicket"].SummaryItem.DisplayFormat = "";
           grvDatos.Columns["DtoLinea"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.None;
           grvDatos.Columns["DtoLinea"].SummaryItem.DisplayFormat = "";
           grvDatos.Columns["Importe"].SummaryItem.DisplayFormat = "";
           grvDatos.Columns["Importe"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.None;
       }

      grvDatos.Columns["Peso"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      grvDatos.Columns["Peso"].DisplayFormat.FormatString = "{0:n3}";

      grvDatos.Columns["DtoTicket"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      // Cells use the standard currency format c of the current culture, while footer totals above
      // follow each row's own currency.
      grvDatos.Columns["DtoTicket"].DisplayFormat.FormatString = "c";
      grvDatos.Columns["DtoLinea"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      grvDatos.Columns["DtoLinea"].DisplayFormat.FormatString = "c";

      grvDatos.Columns["Importe"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      grvDatos.Columns["Importe"].DisplayFormat.FormatString = "c";

      grvDatos.Columns["NombreTienda"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_tienda_Nombre");
      grvDatos.Columns["Vendedor"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("vendedor");
      grvDatos.Columns["Operaciones"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("Operaciones");
      grvDatos.Columns["Peso"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("peso"); 
      grvDatos.Columns["DtoTicket"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("DescuentoTicket");
      grvDatos.Columns["DtoLinea"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("DescuentoLinea");
      grvDatos.Columns["Importe"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("ImporteConDto");


      grvDatos.Columns["Operaciones"].BestFit();
      grvDatos.Columns["Peso"].BestFit();
      // Peso gets 20 extra pixels beyond its best fit.
      grvDatos.Columns["Peso"].Width += 20;
      grvDatos.Columns["DtoTicket"].BestFit();
      grvDatos.Columns["DtoLinea"].BestFit();
      grvDatos.Columns["Importe"].BestFit();
      grvDatos.Columns["Vendedor"].BestFit();

      // For example, with anchuraPapel 1000 and the five numeric columns at 80, 100, 90, 90 and
      // 110, resto is 530. Vendedor then grows to 530 only if its fitted width is smaller; it is
      // never narrowed.
      int resto = anchuraPapel - grvDatos.Columns["Operaciones"].Width - grvDatos.Columns["Peso"].Width - grvDatos.Columns["DtoLinea"].Width -  grvDatos.Columns["DtoTicket"].Width - grvDatos.Columns["Importe"].Width;

      if(grvDatos.Columns["Vendedor"].Width < resto)
      {
          grvDatos.Columns["Vendedor"].Width = resto;
      }
   }
}
}
