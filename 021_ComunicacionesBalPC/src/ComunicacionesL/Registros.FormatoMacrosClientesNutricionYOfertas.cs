using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FuncionesCom;
using System.Data;
#if (_PLATAFORMA_ORIGEN_INTERBASE)
using System.Data.Odbc;
#elif (_PLATAFORMA_ORIGEN_MYSQL)
using MySql.Data.MySqlClient;
#endif

namespace ComunicacionesBalPC.ComunicacionesL
{
    public partial class Registros
    {
        
        public static List<byte[]> GenerarM6_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, int numeroMacro, string combinacion, IDbConnection oConexion, LogApp oLog)
        {
            List<byte[]> listaMacros = new List<byte[]>();
            byte[] linea = new byte[130];
            //IdRegistro
            linea[0] = 0x30;    //"0"
            linea[1] = 0x30;    //"0"
            linea[2] = 77;    //"M"
            linea[3] = 54;    //"6"

            //1º Registro
            string seccionLinea = "1";    //primera   
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(seccionLinea), 0, linea, 4, 1);
            var macroSplit = combinacion.Split('|');
            string esUltimo = "1";

            if (macroSplit.Length >= 20)
            {
                esUltimo = "0";
            }
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(esUltimo), 0, linea, 5, 1);      //0 Si, 1 => No        
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(numeroMacro, 3, oLog)), 0, linea, 6, 3);       //número macro          

            int secLinea = 0;
            foreach (var macroItem in macroSplit)
            {
                var macroDatos = macroItem.Split(':');

                int numeroTecla = 0;
                int.TryParse(macroDatos[0], out numeroTecla);
                
                //para que la trama de la grabación se valide debe estar con 2 posiciones
                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(numeroTecla, 2, oLog)), 0, linea, (secLinea * 6) + 9, 2);
                string _EtiquetaTecla = "T";    //"T"
                if (macroDatos[2].Equals("1"))      //tipo etiqueta
                {
                    _EtiquetaTecla = "P";    //"P"
                }
                else if (macroDatos[2].Equals("2"))     //tipo etiqueta
                {
                    _EtiquetaTecla = "D";    //"D"
                }
                Buffer.BlockCopy(Encoding.UTF8.GetBytes(_EtiquetaTecla), 0, linea, (secLinea * 6) + 11, 1);

                int _tipoArticulo = 0;
                int.TryParse(macroDatos[1], out _tipoArticulo);
                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(_tipoArticulo, 3, oLog)), 0, linea, (secLinea * 6) + 12, 3);

                secLinea += 1;
                if (secLinea == 20) //límite por línea.
                {
                    secLinea = 0;
                    seccionLinea = "2";    //secundaria               
                    listaMacros.Add(linea);

                    linea = new byte[130];
                    linea[0] = 0x30;    //"0"
                    linea[1] = 0x30;    //"0"
                    linea[2] = 77;    //"M"
                    linea[3] = 54;    //"6"
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(seccionLinea), 0, linea, 4, 1);
                    esUltimo = (macroSplit.Length - listaMacros.Count * 20 >= 20) ? "0" : "1";     // 0 Si, 1 => No
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(esUltimo), 0, linea, 5, 1);
                        //número macro      
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(numeroMacro, 3, oLog)), 0, linea, 6, 3);
                }
            }
            if (secLinea < 20 || secLinea > 20)
                listaMacros.Add(linea);
            return listaMacros;
        }

        private static List<byte[]> GenerarC5_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataRow[] drClientes, IDbConnection oConexion, LogApp oLog)
        {
            List<byte[]> listaClientes = new List<byte[]>();
            foreach (DataRow drFila in drClientes)
            {
                byte[] linea = ObtenerComienzoRegistro(drFila, oLog);

                #region Nombre

                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(1), 2, oLog)), 0, linea, 15, 2);   //Cod: Descripción.
                string sDatos = Convert.ToString(drFila["Nombre"]);
                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(sDatos.Length), 2, oLog)), 0, linea, 17, 2);   //Longitud del campo a incorporar al registro.
                Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sDatos, sDatos.Length, true, true, oConexion, oLog), 0, linea, 19, sDatos.Length);    //Ajuste del campo con las normativas de encriptación, charset soportados por la balanza indicada.

                #endregion

                #region NombrLargo

                int _Cursor = 19 + sDatos.Length; //19 por Nombre Anterior

                sDatos = Convert.ToString(drFila["NombreLargo"]);

                if (string.IsNullOrEmpty(sDatos))
                {
                    sDatos = " ";
                }

                if (_Cursor + 4 + sDatos.Length > 130) // _Cursor + _Tag(4) + Longitud de campo
                {
                    linea = FuncionesComunes.RellenarCadenaConBlancos(linea, 130, oLog);  // Longitud total del registro 130 caracteres
                    listaClientes.Add(linea);
                    linea = ObtenerComienzoRegistro(drFila, oLog);
                    _Cursor = 15;
                }

                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(2, 2, oLog)), 0, linea, _Cursor, 2);    //Cod: Descripción.
                _Cursor += 2;

                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(sDatos.Length, 2, oLog)), 0, linea, _Cursor, 2);   //Longitud del campo a incorporar al registro.
                _Cursor += 2;

                Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sDatos, sDatos.Length, true, true, oConexion, oLog), 0, linea, _Cursor, sDatos.Length); //Ajuste del campo con las normativas de encriptación, charset soportados por la balanza indicada.
                _Cursor += sDatos.Length;

                #endregion

                #region Direccion

                sDatos = Convert.ToString(drFila["Direccion"]);

                if (string.IsNullOrEmpty(sDatos))
                {
                    sDatos = " ";
                }

                if (_Cursor + 4 + sDatos.Length > 130) // _Cursor + _Tag(4) + Longitud de campo
                {
                    linea = FuncionesComunes.RellenarCadenaConBlancos(linea, 130, oLog);  // Longitud total del registro 130 caracteres
                    listaClientes.Add(linea);
                    linea = ObtenerComienzoRegistro(drFila, oLog);
                    _Cursor = 15;
                }

                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(3), 2, oLog)), 0, linea, _Cursor, 2);   //Cod: Descripción.
                _Cursor += 2;
                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(sDatos.Length), 2, oLog)), 0, linea, _Cursor, 2);   //Longitud del campo a incorporar al registro.
                _Cursor += 2;

                Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sDatos, sDatos.Length, true, true, oConexion, oLog), 0, linea, _Cursor, sDatos.Length);    //Ajuste del campo con las normativas de encriptación, charset soportados por la balanza indicada. 
                _Cursor += sDatos.Length;

                #endregion

                #region CodPostal

                sDatos = Convert.ToString(drFila["CodPostal"]);

                if (string.IsNullOrEmpty(sDatos))
                {
                    sDatos = " ";
                }

                if (_Cursor + 4 + sDatos.Length > 130) // _Cursor + _Tag(4) + Longitud de campo
                {
                    linea = FuncionesComunes.RellenarCadenaConBlancos(linea, 130, oLog);  // Longitud total del registro 130 caracteres
                    listaClientes.Add(linea);
                    linea = ObtenerComienzoRegistro(drFila, oLog);
                    _Cursor = 15;
                }

                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(4), 2, oLog)), 0, linea, _Cursor, 2);   //Cod: Descripción.
                _Cursor += 2;

                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(sDatos.Length), 2, oLog)), 0, linea, _Cursor, 2);   //Longitud del campo a incorporar al registro.
                _Cursor += 2;
                Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sDatos, sDatos.Length, true, true, oConexion, oLog), 0, linea, _Cursor, sDatos.Length);    //Ajuste del campo con las normativas de encriptación, charset soportados por la balanza indicada.
                _Cursor += sDatos.Length;

                #endregion

                #region Localidad

                sDatos = Convert.ToString(drFila["Localidad"]);

                if (string.IsNullOrEmpty(sDatos))
                {
                    sDatos = " ";
                }

                if (_Cursor + 4 + sDatos.Length > 130) // _Cursor + _Tag(4) + Longitud de campo
                {
                    linea = FuncionesComunes.RellenarCadenaConBlancos(linea, 130, oLog);  // Longitud total del registro 130 caracteres
                    listaClientes.Add(linea);
                    linea = ObtenerComienzoRegistro(drFila, oLog);
                    _Cursor = 15;
                }

                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(5), 2, oLog)), 0, linea, _Cursor, 2);   //Cod: Descripción.
                _Cursor += 2;

                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(sDatos.Length), 2, oLog)), 0, linea, _Cursor, 2);   //Longitud del campo a incorporar al registro.
                _Cursor += 2;

                Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sDatos, sDatos.Length, true, true, oConexion, oLog), 0, linea, _Cursor, sDatos.Length); //Ajuste del campo con las normativas de encriptación, charset soportados por la balanza indicada.
                _Cursor += sDatos.Length;

                #endregion

                #region NIF

                sDatos = Convert.ToString(drFila["NIF"]);

                if (string.IsNullOrEmpty(sDatos))
                {
                    sDatos = " ";
                }

                if (_Cursor + 4 + sDatos.Length > 130) // _Cursor + _Tag(4) + Longitud de campo
                {
                    linea = FuncionesComunes.RellenarCadenaConBlancos(linea, 130, oLog);  // Longitud total del registro 130 caracteres
                    listaClientes.Add(linea);
                    linea = ObtenerComienzoRegistro(drFila, oLog);
                    _Cursor = 15;
                }

                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(6), 2, oLog)), 0, linea, _Cursor, 2);   //Cod: Descripción.
                _Cursor += 2;

                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(sDatos.Length), 2, oLog)), 0, linea, _Cursor, 2);   //Longitud del campo a incorporar al registro.
                _Cursor += 2;

                Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sDatos, sDatos.Length, true, true, oConexion, oLog), 0, linea, _Cursor, sDatos.Length);
                _Cursor += sDatos.Length;    //Ajuste del campo con las normativas de encriptación, charset soportados por la balanza indicada.

                #endregion

                #region FormatoEtiqueta

                if (drFila.Table.Columns.Contains("FormatoEtiqueta"))
                {
                    sDatos = Convert.ToString(drFila["FormatoEtiqueta"]);

                    if (string.IsNullOrEmpty(sDatos))
                    {
                        sDatos = " ";
                    }

                    if (_Cursor + 4 + sDatos.Length > 130) // _Cursor + _Tag(4) + Longitud de campo
                    {
                        linea = FuncionesComunes.RellenarCadenaConBlancos(linea, 130, oLog);  // Longitud total del registro 130 caracteres
                        listaClientes.Add(linea);
                        linea = ObtenerComienzoRegistro(drFila, oLog);
                        _Cursor = 15;
                    }

                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(8), 2, oLog)), 0, linea, _Cursor, 2);   //Cod: Descripción.
                    _Cursor += 2;

                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(sDatos.Length), 2, oLog)), 0, linea, _Cursor, 2);   //Longitud del campo a incorporar al registro.
                    _Cursor += 2;

                    Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sDatos, sDatos.Length, true, true, oConexion, oLog), 0, linea, _Cursor, sDatos.Length);
                    _Cursor += sDatos.Length;    //Ajuste del campo con las normativas de encriptación, charset soportados por la balanza indicada.
                }

                #endregion

                #region EAN

                if (drFila.Table.Columns.Contains("EAN"))
                {
                    sDatos = Convert.ToString(drFila["EAN"]);

                    if (string.IsNullOrEmpty(sDatos))
                    {
                        sDatos = " ";
                    }

                    if (_Cursor + 4 + sDatos.Length > 130) // _Cursor + _Tag(4) + Longitud de campo
                    {
                        linea = FuncionesComunes.RellenarCadenaConBlancos(linea, 130, oLog);  // Longitud total del registro 130 caracteres
                        listaClientes.Add(linea);
                        linea = ObtenerComienzoRegistro(drFila, oLog);
                        _Cursor = 15;
                    }

                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(9), 2, oLog)), 0, linea, _Cursor, 2);   //Cod: Descripción.
                    _Cursor += 2;

                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(sDatos.Length), 2, oLog)), 0, linea, _Cursor, 2);   //Longitud del campo a incorporar al registro.
                    _Cursor += 2;

                    Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sDatos, sDatos.Length, true, true, oConexion, oLog), 0, linea, _Cursor, sDatos.Length);    //Ajuste del campo con las normativas de encriptación, charset soportados por la balanza indicada.
                }

                #endregion

                linea = FuncionesComunes.RellenarCadenaConBlancos(linea, 130, oLog);  // Longitud total del registro 130 caracteres
                listaClientes.Add(linea);
            }
            return listaClientes;
        }
        
        private static byte[] ObtenerComienzoRegistro(DataRow dr, LogApp oLog)
        {
            byte[] buffer = new byte[130];

            //IdRegistro
            buffer[0] = 0x30;    //"0"
            buffer[1] = 0x30;    //"0"
            buffer[2] = 67;    //"C"
            buffer[3] = 53;    //"5"

            //IdInstruccion
            buffer[4] = 0x30;    //"0"
            buffer[5] = 0x30;    //"0"
            buffer[6] = 0x30;    //"0"
            buffer[7] = 0x30;    //"0"

            int _IdCliente = 0;
            int.TryParse(Convert.ToString(dr["IdCliente"]), out _IdCliente);

            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(_IdCliente, 6, oLog)), 0, buffer, 8, 6);   //Id:Cliente.

            string tagAltaBaja = "A";    //"A"
            if ("0".Equals(Convert.ToString(dr["Activo"])))
            {
                tagAltaBaja = "B";    //"B"
            }

            Buffer.BlockCopy(Encoding.UTF8.GetBytes(tagAltaBaja), 0, buffer, 14, 1);   //TAG de  Alta/Baja.            

            return buffer;
        }
        
        private static List<byte[]> GenerarPW_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataRow[] drFilas, IDbConnection oConexion, LogApp oLog)
        {
            List<byte[]> lstPWBytes = new List<byte[]>();
            foreach (DataRow drFila in drFilas)
            {
                byte[] linea = new byte[130];

                //IdRegistro
                linea[0] = 0x30;    //"0"
                linea[1] = 0x30;    //"0"
                linea[2] = 80;    //"P"
                linea[3] = 87;    //"W"

                //IdInstruccion
                linea[4] = 0x30;    //"0"
                linea[5] = 0x30;    //"0"

                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drFila["Tipo"]), 2, oLog)), 0, linea, 6, 2);   //Departamento cambio de Password.

                string sDatos = Convert.ToString(drFila["PwdActual"]);
                Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sDatos, 6, true, true, oConexion, oLog), 0, linea, 8, 6);    //Ajuste del campo con las normativas de encriptación, charset soportados por la balanza indicada.           

                sDatos = Convert.ToString(drFila["PwdNuevo"]);
                Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sDatos, 6, true, true, oConexion, oLog), 0, linea, 14, 6);    //Ajuste del campo con las normativas de encriptación, charset soportados por la balanza indicada.    

                linea = FuncionesComunes.RellenarCadenaConBlancos(linea, 130, oLog);  // Longitud total del registro 130 caracteres
                lstPWBytes.Add(linea);
            }

            return lstPWBytes;
        }
        
        public static List<byte[]> GenerarNR_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataRow drArticulo, bool bAlta, IDbConnection oConexion, LogApp oLog)
        {
            List<byte[]> lstNRBytes = new List<byte[]>();
            if (drArticulo.Table.Columns.Contains("TextoNutricional1_1"))
            {
                for (int i = 1; i <= 14; i++)
                {
                    string sTexto1 = Convert.ToString(drArticulo["TextoNutricional" + i + "_1"]);
                    string sTexto2 = Convert.ToString(drArticulo["TextoNutricional" + i + "_2"]);
                    bool bOk = true;
                    if (string.IsNullOrEmpty(sTexto1) && string.IsNullOrEmpty(sTexto2) && bAlta)
                    {
                        bOk = false;
                    }
                    if (bOk)
                    {
                        int iLongitudCadena = sTexto1.Length;
                        iLongitudCadena += sTexto2.Length;
                        if (iLongitudCadena > 0)
                        {
                            iLongitudCadena++;
                        }

                        byte[] linea = new byte[130];

                        //IdRegistro
                        linea[0] = 0x30;    //"0"
                        linea[1] = 0x30;    //"0"
                        linea[2] = 78;    //"N"
                        linea[3] = 82;    //"R"

                        //IdInstruccion
                        linea[4] = 0x30;    //"0"
                        linea[5] = 0x30;    //"0"

                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)), 0, linea, 6, 6);   //IdArticulo.
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(i, 3, oLog)), 0, linea, 12, 3);   //Número de Registro de linea Infomacion Nutricional.

                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iLongitudCadena, 3, oLog)), 0, linea, 15, 3);   //Nr de caracteres de la linea de Infomacion Nutricional Valor + Unidades.

                        if (sTexto1.Length > 0)
                        {
                            Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sTexto1, sTexto1.Length, true, true, oConexion, oLog), 0, linea, 18, sTexto1.Length);
                            linea[18 + sTexto1.Length] = 15;
                            if (sTexto2.Length > 0)
                            {
                                Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sTexto2, sTexto2.Length, true, true, oConexion, oLog), 0, linea, 18 + sTexto1.Length + 1, sTexto2.Length);    //Ajuste del campo con las normativas de encriptación, charset soportados por la balanza indicada.
                            }
                        }
                        else
                        {
                            if (sTexto2.Length > 0)
                            {
                                linea[18] = 15;
                                Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sTexto2, sTexto2.Length, true, true, oConexion, oLog), 0, linea, 19, sTexto2.Length);    //Ajuste del campo con las normativas de encriptación, charset soportados por la balanza indicada.
                            }
                        }

                        linea = FuncionesComunes.RellenarCadenaConCeros(linea, 130, oLog);   // De acuerdo con la documentación del protocolo de báscula
                        lstNRBytes.Add(linea);
                    }
                }
            }

            return lstNRBytes;
        }
        
        public static List<byte[]> GenerarNP_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataTable dtPreguntas, bool bAlta, IDbConnection oConexion, LogApp oLog)
        {
            List<byte[]> lstNPBytes = new List<byte[]>();
            foreach (DataRow drFila in dtPreguntas.Rows)
            {
                Boolean bOK = true;
                if (bAlta && string.IsNullOrEmpty(Convert.ToString(drFila["Pregunta"])))
                {
                    bOK = false;
                }
                if (bOK)
                {
                    int TEXT_LENGTH = Convert.ToString(drFila["Pregunta"]).Length;
                    byte[] linea = new byte[130];

                    //IdRegistro
                    linea[0] = 0x30;    //"0"
                    linea[1] = 0x30;    //"0"
                    linea[2] = 78;    //"N"
                    linea[3] = 80;    //"P"

                    //IdInstruccion
                    linea[4] = 0x30;    //"0"
                    linea[5] = 0x30;    //"0"

                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drFila["IdPregunta"]), 3, oLog)), 0, linea, 6, 3);   //Código de la pregunta Franq. 3 dígitos.
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(TEXT_LENGTH), 3, oLog)), 0, linea, 9, 3);   //Longitud del campo a incorporar al registro.
                    Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(drFila["Pregunta"]), TEXT_LENGTH, true, true, oConexion, oLog), 0, linea, 12, TEXT_LENGTH);    //Ajuste del campo con las normativas de encriptación, charset soportados por la balanza indicada.

                    linea = FuncionesComunes.RellenarCadenaConBlancos(linea, 130, oLog);  // Longitud total del registro 130 caracteres
                    lstNPBytes.Add(linea);
                }
            }
            return lstNPBytes;
        }
        
        private static List<byte[]> GenerarNT_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataRow[] drFilas, IDbConnection oConexion, LogApp oLog)
        {
            List<byte[]> lstNTBytes = new List<byte[]>();
            foreach (DataRow drFila in drFilas)
            {
                byte[] linea = new byte[130];

                //IdRegistro
                linea[0] = 0x30;    //"0"
                linea[1] = 0x30;    //"0"
                linea[2] = 78;    //"N"
                linea[3] = 84;    //"T"

                //IdInstruccion
                linea[4] = 0x30;    //"0"
                linea[5] = 0x30;    //"0"

                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drFila["NumeroFinDia"]), 4, oLog)), 0, linea, 6, 4);   //Número de Fin de día.                
                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drFila["NumeroTicket"]), 6, oLog)), 0, linea, 10, 6);   //Número Ticket Actual.                

                linea = FuncionesComunes.RellenarCadenaConBlancos(linea, 130, oLog);  // Longitud total del registro 130 caracteres
                lstNTBytes.Add(linea);
            }
            return lstNTBytes;
        }
        
        public static List<byte[]> GenerarOT_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataTable dtOfertasTemporales, bool bAlta, IDbConnection oConexion, LogApp oLog)
        {
            List<byte[]> lstOTBytes = new List<byte[]>();  // Linea de Oferta Temporal
            int registrosDatos = 0;
            int lineDataCount = dtOfertasTemporales.Rows.Count;
            byte[] linea = new byte[130];

            for (int k = 1; k <= lineDataCount; k++)
            {
                DataRow drOfertaTemporal = dtOfertasTemporales.Rows[k - 1];
                if (registrosDatos == 0)
                {
                    //IdRegistro
                    linea[0] = 0x30;    //"0"
                    linea[1] = 0x30;    //"0"
                    linea[2] = 79;    //"O"
                    linea[3] = 84;    //"T"

                    //IdInstruccion
                    linea[4] = 0x30;    //"0"
                    linea[5] = 0x30;    //"0"
                }

                DateTime dtFecha = new DateTime();
                string sFDesde = new string('0', 6);
                string sFHDesde = new string('0', 4);
                if (DateTime.TryParse(Convert.ToString(drOfertaTemporal["FechaInicio"]), out dtFecha))
                {
                    sFDesde = dtFecha.ToString("ddMMyy");
                    sFHDesde = dtFecha.ToString("HHmm");
                }
                string sFHasta = new string('0', 6);
                string sFHHasta = new string('0', 4);
                if (DateTime.TryParse(Convert.ToString(drOfertaTemporal["FechaFin"]), out dtFecha))
                {
                    sFHasta = dtFecha.ToString("ddMMyy");
                    sFHHasta = dtFecha.ToString("HHmm");
                }

                //Lineas de datos para el mensaje ->  "OTLNNLGGDDTTHHMMDDTTHHMM\n"  => Tamaño = 22.
                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drOfertaTemporal["IdOfertaTemporal"]), 2, oLog)), 0, linea, registrosDatos * 22 + 6, 2);  //Número de Línea.
                Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sFDesde, 6, true, true, oConexion, oLog), 0, linea, registrosDatos * 22 + 8, 6);    //Fecha Desde dd-mm- yy.                
                Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sFHDesde, 4, true, true, oConexion, oLog), 0, linea, registrosDatos * 22 + 14, 4);   //Hora Desde hh-mm. 
                Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sFHasta, 6, true, true, oConexion, oLog), 0, linea, registrosDatos * 22 + 18, 6);   //Fecha Hasta dd-mm- yy.                
                Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sFHHasta, 4, true, true, oConexion, oLog), 0, linea, registrosDatos * 22 + 24, 4);   //Hora Hasta hh-mm. 

                registrosDatos++;
                if (registrosDatos == 5)  //límite por línea.
                {
                    linea = FuncionesComunes.RellenarCadenaConCeros(linea, 130, oLog);   // De acuerdo con la documentación del protocolo de báscula
                    lstOTBytes.Add(linea);

                    linea = new byte[130];
                    registrosDatos = 0;
                }
            }//for

            if (registrosDatos > 0)
            {
                linea = FuncionesComunes.RellenarCadenaConCeros(linea, 130, oLog);   // De acuerdo con la documentación del protocolo de báscula
                lstOTBytes.Add(linea);
            }

            return lstOTBytes;
        }
        
        public static string GenerarOT(Balanza.TIPO_BALANZA oTipoBalanza, string sDirLogica, string sGrupo, DataRow drOferta, IDbConnection oConexion, LogApp oLog)
        {
            StringBuilder sbLn = new StringBuilder();
            string sOferta = drOferta["IdTarifa"].ToString();

            sbLn.Append(sDirLogica + "OT" + sGrupo);

            sOferta = new string('0', (4 - sOferta.Length)) + sOferta;


            DateTime dtFecha = new DateTime();
            string sFDesde = new string('0', 6);
            string sFHDesde = new string('0', 4);
            if (DateTime.TryParse(Convert.ToString(drOferta["FechaInicio"]), out dtFecha))
            {
                sFDesde = dtFecha.ToString("ddMMyy");
                sFHDesde = dtFecha.ToString("HHmm");
            }
            string sFHasta = new string('0', 6);
            string sFHHasta = new string('0', 4);
            if (DateTime.TryParse(Convert.ToString(drOferta["FechaFin"]), out dtFecha))
            {
                sFHasta = dtFecha.ToString("ddMMyy");
                sFHHasta = dtFecha.ToString("HHmm");
            }

            sbLn.Append(sOferta.Substring(2, 2));
            sbLn.Append(sFDesde);
            sbLn.Append(sFHDesde);
            sbLn.Append(sFHasta);
            sbLn.Append(sFHHasta);

            sbLn.Append(new string('0', (116 - sbLn.Length)));
            sbLn.Append(sOferta.Substring(0, 2));
            sbLn.Append(new string('0', (130 - sbLn.Length)));

            return sbLn.ToString();
        }

        public static string GenerarOTVacio(Balanza.TIPO_BALANZA oTipoBalanza, string sDirLogica, string sGrupo, DataRow drDatos, IDbConnection oConexion, LogApp oLog)
        {
            StringBuilder sbLn = new StringBuilder();
            string sOferta = drDatos["IdTarifa"].ToString();

            sbLn.Append(sDirLogica + "OT" + sGrupo);

            sOferta = new string('0', (4 - sOferta.Length)) + sOferta;

            sbLn.Append(sOferta.Substring(2, 2));
            sbLn.Append("000000");
            sbLn.Append("0000");
            sbLn.Append("000000");
            sbLn.Append("0000");

            sbLn.Append(new string('0', (116 - sbLn.Length)));
            sbLn.Append(sOferta.Substring(0, 2));
            sbLn.Append(new string('0', (130 - sbLn.Length)));

            return sbLn.ToString();
        }

        public static List<byte[]> GenerarOD_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataTable dtOfertasTemporales, IDbConnection oConexion, LogApp oLog)
        {
            List<byte[]> lstODBytes = new List<byte[]>();
            int registrosDatos = 0;
            int lineDataCount = dtOfertasTemporales.Rows.Count;
            byte[] linea = new byte[130];
            for (int i = 0; i < lineDataCount; i++)
            {
                DataRow drOfertaTemporal = dtOfertasTemporales.Rows[i];
                if (registrosDatos == 0)
                {
                    //IdRegistro
                    linea[0] = 0x30;    //"0"
                    linea[1] = 0x30;    //"0"
                    linea[2] = 79;    //"O"
                    linea[3] = 68;    //"D"

                    //IdInstruccion
                    linea[4] = 0x30;    //"0"
                    linea[5] = 0x30;    //"0"
                }

                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drOfertaTemporal["IdOfertaTemporal"]), 2, oLog)), 0, linea, registrosDatos * 12 + 6, 2);  //Número de Línea.                    

                string sDias = Convert.ToString(drOfertaTemporal["Dias"]);
                
                // 0-> Seleccionado    1->No seleccionado
                string sTratado = string.Empty;
                /*1*/
                if (sDias.Contains("1")) sTratado = "0"; else sTratado = "1";
                /*2*/
                if (sDias.Contains("2")) sTratado += "0"; else sTratado += "1";
                /*3*/
                if (sDias.Contains("3")) sTratado += "0"; else sTratado += "1";
                /*4*/
                if (sDias.Contains("4")) sTratado += "0"; else sTratado += "1";
                /*5*/
                if (sDias.Contains("5")) sTratado += "0"; else sTratado += "1";
                /*6*/
                if (sDias.Contains("6")) sTratado += "0"; else sTratado += "1";
                /*7*/
                if (sDias.Contains("7")) sTratado += "0"; else sTratado += "1";

                Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sTratado, 7, true, true, oConexion, oLog), 0, linea, registrosDatos * 12 + 8, 7);    //Numeros con los días de la semana seleccionados.                            

                registrosDatos++;
                if (registrosDatos == 9)  //límite por línea.
                {
                    linea = FuncionesComunes.RellenarCadenaConCeros(linea, 130, oLog);   // De acuerdo con la documentación del protocolo de báscula
                    lstODBytes.Add(linea);

                    linea = new byte[130];
                    registrosDatos = 0;
                }
            }//for

            if (registrosDatos > 0)
            {
                linea = FuncionesComunes.RellenarCadenaConCeros(linea, 130, oLog);   // De acuerdo con la documentación del protocolo de báscula
                lstODBytes.Add(linea);
            }

            return lstODBytes;
        }
        
        public static List<byte[]> GenerarOL_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataTable dtOfertasTemporales, bool bAlta, IDbConnection oConexion, LogApp oLog)
        {
            List<byte[]> lstOLBytes = new List<byte[]>();
            int registrosDatos = 0;
            int lineDataCount = dtOfertasTemporales.Rows.Count;
            byte[] linea = new byte[130];

            for (int k = 1; k <= lineDataCount; k++)
            {                
                DataRow drOfertaTemporal = dtOfertasTemporales.Rows[k - 1];
                if (registrosDatos == 0)
                {
                    //IdRegistro
                    linea[0] = 0x30;    //"0"
                    linea[1] = 0x30;    //"0"
                    linea[2] = 79;    //"O"
                    linea[3] = 76;    //"L"

                    //IdInstruccion
                    linea[4] = 0x30;    //"0"
                    linea[5] = 0x30;    //"0"
                }

                DateTime dtFecha = new DateTime();
                string sFDesde = new string('0', 6);
                string sFHDesde = new string('0', 4);
                if (DateTime.TryParse(Convert.ToString(drOfertaTemporal["FechaInicio"]), out dtFecha))
                {
                    sFDesde = dtFecha.ToString("ddMMyy");
                    sFHDesde = dtFecha.ToString("HHmm");
                }
                string sFHasta = new string('0', 6);
                string sFHHasta = new string('0', 4);
                if (DateTime.TryParse(Convert.ToString(drOfertaTemporal["FechaFin"]), out dtFecha))
                {
                    sFHasta = dtFecha.ToString("ddMMyy");
                    sFHHasta = dtFecha.ToString("HHmm");
                }

                //Lineas de datos para el mensaje ->  "OTLNNLGGDDTTHHMMDDTTHHMM\n"
                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drOfertaTemporal["IdArticulo"]), 6, oLog)), 0, linea, registrosDatos * 26 + 6, 6);  //IdArticulo. => Tamaño = 26.
                Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sFDesde, 6, true, true, oConexion, oLog), 0, linea, registrosDatos * 26 + 12, 6);    //Fecha Desde dd-mm- yy.                
                Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sFHDesde, 4, true, true, oConexion, oLog), 0, linea, registrosDatos * 26 + 18, 4);   //Hora Desde hh-mm. 
                Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sFHasta, 6, true, true, oConexion, oLog), 0, linea, registrosDatos * 26 + 22, 6);   //Fecha Hasta dd-mm- yy.                
                Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sFHHasta, 4, true, true, oConexion, oLog), 0, linea, registrosDatos * 26 + 28, 4);   //Hora Hasta hh-mm. 

                registrosDatos++;
                if (registrosDatos == 4)  //límite por linea.
                {
                    linea = FuncionesComunes.RellenarCadenaConCeros(linea, 130, oLog);   // De acuerdo con la documentación del protocolo de báscula
                    lstOLBytes.Add(linea);

                    linea = new byte[130];
                    registrosDatos = 0;
                }
            }//for

            if (registrosDatos > 0)
            {
                linea = FuncionesComunes.RellenarCadenaConCeros(linea, 130, oLog);   // De acuerdo con la documentación del protocolo de báscula
                lstOLBytes.Add(linea);
            }

            return lstOLBytes;
        }
        
        public static string GenerarOL(Balanza.TIPO_BALANZA oTipoBalanza, string sDirLogica, string sGrupo, DataRow drDatos, DataRow drOferta, IDbConnection oConexion, LogApp oLog)
        {
            StringBuilder sbLn = new StringBuilder();

            int iArticle = 0;
            int.TryParse(Convert.ToString(drDatos["IdArticulo"]), out iArticle);
            string idArticulo = iArticle.ToString("000000");

            sbLn.Append(sDirLogica + "OL" + sGrupo);

            DateTime dtFecha = new DateTime();
            string sFDesde = new string('0', 6);
            string sFHDesde = new string('0', 4);
            if (DateTime.TryParse(Convert.ToString(drOferta["FechaInicio"]), out dtFecha))
            {
                sFDesde = dtFecha.ToString("ddMMyy");
                sFHDesde = dtFecha.ToString("HHmm");
            }
            string sFHasta = new string('0', 6);
            string sFHHasta = new string('0', 4);
            if (DateTime.TryParse(Convert.ToString(drOferta["FechaFin"]), out dtFecha))
            {
                sFHasta = dtFecha.ToString("ddMMyy");
                sFHHasta = dtFecha.ToString("HHmm");
            }

            sbLn.Append(idArticulo);
            sbLn.Append(sFDesde);
            sbLn.Append(sFHDesde);
            sbLn.Append(sFHasta);
            sbLn.Append(sFHHasta);

            sbLn.Append(new string('0', (130 - sbLn.Length)));
            return sbLn.ToString();
        }
    }
}
