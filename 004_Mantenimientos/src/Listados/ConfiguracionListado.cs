/*
 * Builds a named grid layout from a preset value and pushes it onto a DevExpress GridView. The
 * constructor stores the preset, looks up its translated name and fills five arrays through
 * CargarConfiguracion. Those arrays hold column names in display order, grouping levels, filter
 * expressions, sort keys and summary definitions. Aplicar later resets every column of a view and
 * replays the arrays onto it. The static NumeroDecimalesImporte is read while the arrays are
 * built, so it must be set before a preset is constructed. The view's DataSource must be a
 * DataView for the summary step to work.
 */
using System;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using GarbeLor;
using System.Data;
using System.Windows.Forms;
using System.Configuration;
using ConfigurationManager = System.Configuration.ConfigurationManager;

namespace Mantenimientos.Listados
{
    /// <summary>
    /// Each instance is one fixed layout. Its arrays are filled once in the constructor, and
    /// nothing in this class changes them afterwards, so the same instance can be applied to
    /// several views.
    /// </summary>
    class ConfiguracionListado
    {
        /// <summary>
        /// CargarConfiguracion has a case for every value except PERSONALIZADO, so for that value
        /// the five arrays keep their null initial values.
        /// </summary>
        public enum CONFIGURACIONES
        {
            PERSONALIZADO,
            ARTICULO,
            VENDEDOR,
            I_V_A,
            ANIMAL,
            LINEAS_ANULADAS,
            GRAN_TOTAL
        }
        /// <summary>
        /// Arrays stay null until CargarConfiguracion assigns them. Every handled preset assigns
        /// all five, using an empty array rather than null when it has no entries.
        /// </summary>
        private string[] lstCamposVisibles = null;
        private string[] lstCamposAgrupados = null;
        /// <summary>
        /// Filter entries pair a column name with a filter expression string, which Aplicar passes
        /// whole to ColumnFilterInfo.
        /// </summary>
        private filtro[] lstCamposFiltrados = null;
        private string[] lstCamposOrdenados = null;
        /// <summary>
        /// Summary definitions are applied in array order, and each one adds both a group summary
        /// and a column footer summary.
        /// </summary>
        private sumatorios[] lstCamposSumatorios = null;
        private CONFIGURACIONES configuracion;
        /// <summary>
        /// Display name taken from the message catalogue by the lowercased preset name; ToString
        /// returns it.
        /// </summary>
        private string traduccion;

        /// <summary>
        /// campo is the grid column field name. valor is a complete filter expression such as
        /// "EstadoLinea = 0", not a bare value.
        /// </summary>
        public struct filtro
        {
            public string campo;
            public string valor;
        }

        /// <summary>
        /// One summary to show for a column. Aplicar decides how the format is chosen from the
        /// column name (see Aplicar).
        /// </summary>
        public struct sumatorios
        {
            public string campo;
            /// <summary>
            /// Count counts rows. Custom means the grid does not compute the value itself but
            /// raises its custom summary event for it.
            /// </summary>
            public SummaryItemType operacion;
            /// <summary>
            /// Composite format string such as "{0:n3}". An empty string leaves the value
            /// unformatted. For amount columns whose decimals agree, Aplicar ignores this and
            /// builds its own format.
            /// </summary>
            public string formato;
        }
        public CONFIGURACIONES Configuracion 
        {
            get { return configuracion; }
        }
        public string Traduccion
        {
            get { return traduccion; }
        }

        public string[] LstCamposVisibles
        {
            get { return this.lstCamposVisibles; }
        }

        public string[] LstCamposAgrupados
        {
            get { return this.lstCamposAgrupados; }
        }

        public filtro[] LstCamposFiltrados
        {
            get { return this.lstCamposFiltrados; }
        }

        public string[] LstCamposOrdenados
        {
            get { return this.lstCamposOrdenados; }
        }

        public sumatorios[] LstCamposSumatorios
        {
            get { return this.lstCamposSumatorios; }
        }

        /// <summary>
        /// Shared by all instances through the static property. Nothing in this class reads it.
        /// </summary>
        static string divisa;
        public static string Divisa
        {
            get { return divisa; }
            set { divisa = value; }
        }
        /// <summary>
        /// Shared by all presets. It is baked into the "{0:nN} " format strings when
        /// CargarConfiguracion runs, so changing it later does not affect presets already built.
        /// For example, a value of 2 gives "{0:n2} ".
        /// </summary>
        static int numeroDecimalesImporte;
        public static int NumeroDecimalesImporte
        {
            get { return numeroDecimalesImporte; }
            set { numeroDecimalesImporte = value; }
        }

        /// <summary>
        /// Order matters here: the preset must be stored before the translation lookup and before
        /// CargarConfiguracion, because both read the configuracion field.
        /// </summary>
        public ConfiguracionListado(CONFIGURACIONES configuracion_)
        {
            this.configuracion = configuracion_;
            // The key is the enum name in lower case. For example, I_V_A becomes "i_v_a" and
            // GRAN_TOTAL becomes "gran_total".
            this.traduccion = AccesoMensajes.ObtenerTraduccion(configuracion.ToString().ToLower());
            this.CargarConfiguracion();
        }
        /// <summary>
        /// Resets the view, then sets visibility, column order, grouping, filters, ascending sorts
        /// and summaries from the arrays. Every name in the arrays must match a column field name
        /// of the view, because columns are looked up by name with no check.
        /// </summary>
        public void Aplicar(GridView vista)
        {
            // Batches all the column changes so the view redraws once, at EndUpdate, rather than
            // after every assignment.
            vista.BeginUpdate();
            // Drops the view's current filter, so filters from an earlier preset or set by the
            // user do not stay active.
            vista.ActiveFilter.Clear();
            
            // Clears every column first, so only this preset's visibility, grouping, footer
            // summaries, filters and sorts remain.
            foreach (GridColumn columna in vista.Columns)
            {
                columna.Visible = false;
                columna.GroupIndex = -1;
                columna.SortOrder = DevExpress.Data.ColumnSortOrder.None;
                columna.VisibleIndex = -1;
                columna.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.None;
                columna.FilterInfo = null;
            }
            // Makes every listed column visible first; the next loop then places them in order.
            for (int i = 0; i < this.LstCamposVisibles.Length; i++)
            {
                vista.Columns[LstCamposVisibles[i]].Visible = true;
            }
            // Array position becomes the column position. In ARTICULO, "Fecha" goes to position 0
            // and "ImporteConDtoTotal" to position 5.
            for (int i = 0; i < this.LstCamposVisibles.Length; i++)
            {
                vista.Columns[LstCamposVisibles[i]].VisibleIndex = i;
            }
            // Array position becomes the grouping level. In ARTICULO, rows are grouped by
            // "NombreTienda" first, then by "Descripcion" inside each store.
            for (int i = 0; i < LstCamposAgrupados.Length; i++)
            {
                vista.Columns[LstCamposAgrupados[i]].GroupIndex = i;
            }
            // Each filter expression is attached to its own column. In I_V_A this keeps only rows
            // whose EstadoLinea equals 0.
            for (int i = 0; i < LstCamposFiltrados.Length; i++)
            {
                vista.Columns[LstCamposFiltrados[i].campo].FilterInfo = new ColumnFilterInfo(LstCamposFiltrados[i].valor);
            }
            // The first listed column sorts first. Every preset lists exactly one sort column,
            // always in ascending order.
            for (int i = 0; i < LstCamposOrdenados.Length; i++)
            {
                vista.Columns[LstCamposOrdenados[i]].SortIndex = i;
                vista.Columns[LstCamposOrdenados[i]].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            }
            // Group summaries from any earlier preset are removed before this preset's summaries
            // are added.
            vista.GroupSummary.Clear();
            // Columns whose names contain "Importe" or "Precio" take a currency format. Any other
            // column, such as Peso or NumTicket, uses its own formato unchanged.
            foreach (sumatorios s in this.LstCamposSumatorios)
            {
                //A los importes y al precio le ponemos la cantidad de decimales que tienen
                if (s.campo.Contains("Importe") || s.campo.Contains("Precio"))
                {
                    //primero miramos que todos los importes tengan la misma cantidad de decimales y si no lo tienen ponemos el de la configuración
                    if (FuncionesGenerales.TodosDecimalesIguales(((DataView)vista.DataSource).Table)) //Si tiene incluido el campo IDARTICULO da fallo porque modifica todos los datos
                    {
                        //cogemos el idtienda del primer registro
                        if (((DataView)vista.DataSource).Table.Rows.Count > 0)
                        {
                            // Only the first row's IdTienda picks the currency format, so the
                            // DataView's table must have that column. Convert.ToInt16 throws if
                            // the value cannot be converted.
                            int idTienda = Convert.ToInt16(((DataView)vista.DataSource).Table.Rows[0]["IdTienda"]);
                            // Wraps the store's format specifier in a composite format. For
                            // example, a specifier of "c2" gives "{0:c2}".
                            string format = "{0:" + Formato.Estilos.FormatoMoneda(idTienda) + "}";
                            GridGroupSummaryItem item = new GridGroupSummaryItem();
                            item.FieldName = s.campo;
                            item.SummaryType = s.operacion;
                            // Ties the group summary to this column, so the grid shows it under
                            // that column in each group's footer.
                            item.ShowInGroupColumnFooter = vista.Columns[s.campo];
                            item.DisplayFormat = format;

                            //Para que los muestre en tarjetas múltiples el dato funcionando lo tienen que tener los dos modos
                            item.Tag = 1;
                            // The group summary is added to the view first, and the same operation
                            // and format are then copied onto the column's footer summary.
                            vista.GroupSummary.Add(item);

                            vista.Columns[s.campo].SummaryItem.SummaryType = s.operacion;
                            vista.Columns[s.campo].SummaryItem.DisplayFormat = format;
                            vista.Columns[s.campo].SummaryItem.Tag = 1;
                        }
                        else
                        {
                            //formato numérico por defecto
                            GridGroupSummaryItem item = new GridGroupSummaryItem();
                            // An empty table has no store to choose a format from, so a general
                            // number format is used instead.
                            item.FieldName = s.campo;
                            item.SummaryType = s.operacion;
                            item.ShowInGroupColumnFooter = vista.Columns[s.campo];
                            item.DisplayFormat = "{0:n}";
                            //Para que los muestre en tarjetas múltiples el dato funcionando lo tienen que tener los dos modos
                            item.Tag = 1;
                            vista.GroupSummary.Add(item);

                            vista.Columns[s.campo].SummaryItem.SummaryType = s.operacion;
                            vista.Columns[s.campo].SummaryItem.DisplayFormat = "{0:n}";
                        }
                    }
                    else
                    {
                        //ponemos el de la configuración
                        GridGroupSummaryItem item = new GridGroupSummaryItem();
                        // Reached when the decimals check fails. The preset's own "{0:nN} " format
                        // is used, with N taken from NumeroDecimalesImporte at construction time.
                        item.FieldName = s.campo;
                        item.SummaryType = s.operacion;
                        item.ShowInGroupColumnFooter = vista.Columns[s.campo];
                        // In this branch the column footer summary stays cleared (SummaryType
                        // None), so the total appears only at group level.
                        item.DisplayFormat = s.formato;

                        //Para que los muestre en tarjetas múltiples el dato funcionando lo tienen que tener los dos modos
                        item.Tag = 1;
                        vista.GroupSummary.Add(item);

                        //quitamos los de la columna
                        vista.Columns[s.campo].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.None;
 
                    }

                }
                else
                {
                    // For columns that are not amounts, the preset's format is used exactly as
                    // written. For example, Peso gets "{0:n3}" and NumTicket gets an empty format
                    // with Count.
                    GridGroupSummaryItem item = new GridGroupSummaryItem();
                    item.FieldName = s.campo;
                    item.SummaryType = s.operacion;
                    item.ShowInGroupColumnFooter = vista.Columns[s.campo];
                    item.DisplayFormat = s.formato;
                    //Para que los muestre en tarjetas múltiples el dato funcionando lo tienen que tener los dos modos
                    item.Tag = 1;
                    vista.GroupSummary.Add(item);

                    // Shows the same total in the column footer as the group footer shows.
                    vista.Columns[s.campo].SummaryItem.SummaryType = s.operacion;
                    vista.Columns[s.campo].SummaryItem.DisplayFormat = s.formato;
                    vista.Columns[s.campo].SummaryItem.Tag = 1;
                }
            }
            // Ends the batch opened by BeginUpdate; the grid applies all the changes made above in
            // one redraw.
            vista.EndUpdate();
            //tiene que estar antes la actualización o el totalizador de la cabecera no se actualiza
            vista.RefreshData();
            vista.RefreshEditor(true);
        }
        /// <summary>
        /// Fills the five arrays for the stored preset. In every array, the order of entries is the
        /// order Aplicar applies them in.
        /// </summary>
        private void CargarConfiguracion()
        {
            // Every handled case assigns all five arrays, even empty ones, because Aplicar reads
            // every array's Length without a null check.
            switch (configuracion)
            {
                //Si hacemos cambios aquí también habría que hacelos en MdiVendedor
                case CONFIGURACIONES.ARTICULO:
                    //En los arrays los campos van en el orden que se establecen
                    lstCamposVisibles = new string[] {"Fecha", 
                                                      "IdArticulo", 
                                                      "NumTicket", 
                                                      "Tipo", 
                                                      "Peso", 
                                                      "ImporteConDtoTotal"};
                    // Grouping is by store and then by item description, so Descripcion is not
                    // among the visible columns.
                    lstCamposAgrupados = new string[] { "NombreTienda", 
                                                        "Descripcion" };
                    // An empty array rather than null, so the filter loop in Aplicar simply runs
                    // zero times.
                    lstCamposFiltrados = new filtro[] { };
                    lstCamposOrdenados = new string[] { "Fecha" };

                    // Amount formats are built from NumeroDecimalesImporte at this moment. For
                    // example, 3 decimals gives "{0:n3} ", with a trailing space.
                    lstCamposSumatorios = new sumatorios[] { 
                                                                new sumatorios 
                                                                    { 
                                                                        // Count of rows, used as the number of lines in each
                                                                        // group.
                                                                        campo = "NumTicket", 
                                                                        operacion = SummaryItemType.Count, 
                                                                        formato = string.Empty 
                                                                    },
                                                                new sumatorios 
                                                                    { 
                                                                        campo = "Peso", 
                                                                        operacion = SummaryItemType.Custom, 
                                                                        formato = "{0:n3}" 
                                                                    },
                                                                new sumatorios 
                                                                    { 
                                                                        campo = "ImporteConDtoTotal", 
                                                                        operacion = SummaryItemType.Custom, 
                                                                        formato = "{0:n" + NumeroDecimalesImporte + "} " 
                                                                    },
                                                            };
                    break;
                // Same columns and summaries as ARTICULO, plus a visible "Descripcion", with the
                // second grouping level by seller name.
                case CONFIGURACIONES.VENDEDOR:
                    lstCamposVisibles = new string[] {"Fecha", 
                                                      "IdArticulo",
                                                      "Descripcion",
                                                      "NumTicket", 
                                                      "Tipo", 
                                                      "Peso", 
                                                      "ImporteConDtoTotal"};
                    lstCamposAgrupados = new string[] { "NombreTienda", 
                                                        "NombreVendedor" };
                    lstCamposFiltrados = new filtro[] { };
                    lstCamposOrdenados = new string[] { "Fecha" };

                    lstCamposSumatorios = new sumatorios[] { 
                                                                new sumatorios 
                                                                    { 
                                                                        campo = "NumTicket", 
                                                                        operacion = SummaryItemType.Count, 
                                                                        formato = string.Empty 
                                                                    },
                                                                new sumatorios 
                                                                    { 
                                                                        campo = "Peso", 
                                                                        operacion = SummaryItemType.Custom, 
                                                                        formato = "{0:n3}" 
                                                                    },
                                                                new sumatorios 
                                                                    { 
                                                                        campo = "ImporteConDtoTotal", 
                                                                        operacion = SummaryItemType.Custom, 
                                                                        formato = "{0:n" + NumeroDecimalesImporte + "} " 
                                                                    },
                                                            };
                    break;
                case CONFIGURACIONES.I_V_A:
                    // Shows, for each line, three amounts: the amount without IVA, the IVA part
                    // and the total. All three names contain "Importe", so all three take the
                    // currency handling in Aplicar.
                    lstCamposVisibles = new string[] {
                                                      "Fecha", 
                                                      "NumTicket", 
                                                      "ImporteSinIVAConDtoLConDtoTotal", 
                                                      "ImporteDelIVAConDtoLConDtoTotal", 
                                                      "ImporteConDtoTotal"};
                    // Groups by store and then by IVA percentage, giving one subtotal block for
                    // each rate.
                    lstCamposAgrupados = new string[] {
                                                        "NombreTienda",
                                                        "PorcentajeIVA"
                                                      };
                    // Only rows where EstadoLinea equals 0 count toward the tax totals.
                    lstCamposFiltrados = new filtro[] {
                                                        new filtro 
                                                        { 
                                                            campo = "EstadoLinea", 
                                                            valor = "EstadoLinea = 0" 
                                                        },
                                                      };
                    lstCamposOrdenados = new string[] {"Fecha"};

                    lstCamposSumatorios = new sumatorios[] { 
                                                                new sumatorios 
                                                                    { 
                                                                        // This preset has no Count summary. The three amount
                                                                        // sums are its only totals.
                                                                        campo = "ImporteSinIVAConDtoLConDtoTotal", 
                                                                        operacion = SummaryItemType.Custom, 
                                                                        formato = "{0:n" + NumeroDecimalesImporte + "} " 
                                                                    },
                                                                new sumatorios 
                                                                    { 
                                                                        campo = "ImporteDelIVAConDtoLConDtoTotal", 
                                                                        operacion = SummaryItemType.Custom, 
                                                                        formato = "{0:n" + NumeroDecimalesImporte + "} " 
                                                                    },
                                                                new sumatorios 
                                                                    { 
                                                                        campo = "ImporteConDtoTotal", 
                                                                        operacion = SummaryItemType.Custom, 
                                                                        formato = "{0:n" + NumeroDecimalesImporte + "} " 
                                                                    },
                                                            };
                    
                    break;
                // Groups lines by IdElemAsociado and totals only weight. LoteAnimal is shown as an
                // ordinary column.
                case CONFIGURACIONES.ANIMAL:
                    lstCamposVisibles = new string[] {
                                                      "Fecha", 
                                                      "NombreTienda", 
                                                      "NumTicket", 
                                                      "IdArticulo", 
                                                      "Descripcion", 
                                                      "Peso", 
                                                      "LoteAnimal"};
                    // A single grouping level, with no grouping by store.
                    lstCamposAgrupados = new string[] {
                                                        "IdElemAsociado",
                                                      };
                    // Same row filter as I_V_A: only rows where EstadoLinea equals 0.
                    lstCamposFiltrados = new filtro[] {
                                                        new filtro 
                                                        { 
                                                            campo = "EstadoLinea", 
                                                            valor = "EstadoLinea = 0" 
                                                        },
                                                      };
                    lstCamposOrdenados = new string[] {"Fecha"};
                    lstCamposSumatorios = new sumatorios[] { 
                                                                new sumatorios 
                                                                    { 
                                                                        campo = "Peso", 
                                                                        operacion = SummaryItemType.Custom, 
                                                                        formato = "{0:n3}" 
                                                                    }
                                                            };


                    break;
                // The mirror of the I_V_A and ANIMAL filters. EstadoLinea is shown as a column,
                // and only rows where it equals 1 are kept.
                case CONFIGURACIONES.LINEAS_ANULADAS:
                    lstCamposVisibles = new string[] {
                                                      "Fecha",
                                                      "EstadoLinea", 
                                                      "NumTicket", 
                                                      "IdArticulo", 
                                                      "Descripcion", 
                                                      "Peso", 
                                                      "ImporteConDtoTotal"};
                    lstCamposAgrupados = new string[] {
                                                        "NombreTienda",
                                                      };
                    // The only preset whose filter keeps EstadoLinea 1 rather than 0.
                    lstCamposFiltrados = new filtro[] {
                                                        new filtro 
                                                        { 
                                                            campo = "EstadoLinea", 
                                                            valor = "EstadoLinea = 1" 
                                                        },
                                                      };
                    lstCamposOrdenados = new string[] {"Fecha"};

                    lstCamposSumatorios = new sumatorios[] { 
                                                                new sumatorios 
                                                                    { 
                                                                        campo = "NumTicket", 
                                                                        operacion = SummaryItemType.Count, 
                                                                        formato = string.Empty 
                                                                    },
                                                                new sumatorios 
                                                                    { 
                                                                        campo = "Peso", 
                                                                        operacion = SummaryItemType.Custom, 
                                                                        formato = "{0:n3}" 
                                                                    },
                                                                new sumatorios 
                                                                    { 
                                                                        campo = "ImporteConDtoTotal", 
                                                                        operacion = SummaryItemType.Custom, 
                                                                        formato = "{0:n" + NumeroDecimalesImporte + "} " 
                                                                    },
                                                            };

                    break;
                // Groups by store and then by date, so Fecha is a grouping level here rather than
                // a visible column.
                case CONFIGURACIONES.GRAN_TOTAL:
                    lstCamposVisibles = new string[] {
                                                      "IdArticulo",
                                                      "Descripcion", 
                                                      "NumTicket", 
                                                      "Tipo", 
                                                      "Peso", 
                                                      "ImporteConDtoTotal"};
                    lstCamposAgrupados = new string[] { "NombreTienda", 
                                                        "Fecha" };
                    lstCamposFiltrados = new filtro[] { };
                    // The only preset that sorts by item rather than by date, because date is
                    // already a grouping level.
                    lstCamposOrdenados = new string[] { "IdArticulo" };

                    lstCamposSumatorios = new sumatorios[] { 
                                                                new sumatorios 
                                                                    { 
                                                                        campo = "NumTicket", 
                                                                        operacion = SummaryItemType.Count, 
                                                                        formato = string.Empty 
                                                                    },
                                                                new sumatorios 
                                                                    { 
                                                                        campo = "Peso", 
                                                                        operacion = SummaryItemType.Custom, 
                                                                        formato = "{0:n3}" 
                                                                    },
                                                                new sumatorios 
                                                                    { 
                                                                        campo = "ImporteConDtoTotal", 
                                                                        operacion = SummaryItemType.Custom, 
                                                                        formato = "{0:n" + NumeroDecimalesImporte + "} " 
                                                                    },
                                                            };
                    break;
            }
        }
        /// <summary>
        /// Returns the translated name, so anything that shows this object as text shows that name
        /// instead of the type name.
        /// </summary>
        public override string ToString()
        {
            return traduccion;
        }
    }
}
