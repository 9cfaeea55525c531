/*
 * Holds the application settings and round-trips them through XmlSerializer. Cargar reads a file
 * into a new instance, or returns defaults when the file is missing. Guardar writes the current
 * instance back, creating the folder first. The two public lists split known processes into
 * enabled and disabled, and AniadirProceso and EliminarProceso move a process between them so that
 * an instance sits in at most one list. Proceso is the item type, serialized with its Id and
 * Nombre.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;


namespace FuncionesCom
{
    public class ConfigAplicacion
    {
        /// <summary>
        /// Serialized as they stand because the fields are public. Contains and Remove compare
        /// Proceso by reference, since Proceso does not override Equals, so after Cargar only the
        /// instances already held in these lists will match.
        /// </summary>
        public List<Proceso> lstProcesosSi = new List<Proceso>();
        public List<Proceso> lstProcesosNo = new List<Proceso>();

        private bool bEquipo;
        private bool bAplicacion;
        /// <summary>
        /// Kept as text, so the XML stores whatever string was set; it is null on a fresh instance.
        /// </summary>
        private string nDiasTransacciones;
        /// <summary>
        /// Starts true, so a file that lacks this element, or a missing file, both yield true.
        /// </summary>
        private bool conservarTransaccionesErroneas = true;


        public ConfigAplicacion()
        {
               
        }

        public bool Al_Arrancar_Equipo {
            get { return this.bEquipo; }
            set { this.bEquipo = value; }
        }


        public bool Al_Arrancar_App
        {
            get { return this.bAplicacion; }
            set { this.bAplicacion = value; }
        }


        public string NumDiasBorrarTransacciones
        {
            get { return this.nDiasTransacciones; }
            set { this.nDiasTransacciones = value; }
        }

        public bool ConservarTransaccionesErroneas
        {
            get { return this.conservarTransaccionesErroneas; }
            set { this.conservarTransaccionesErroneas = value; }
        }

        /// <summary>añade un proceso a la lista de procesos activos de la aplicación y lo quita de la lista de no seleccionados</summary>
        public void AniadirProceso(Proceso oProceso)
        {
            if (!lstProcesosSi.Contains(oProceso))
            {
                lstProcesosSi.Add(oProceso);
            }

            if (lstProcesosNo.Contains(oProceso))
            {
                lstProcesosNo.Remove(oProceso);
            }
        }

        public void EliminarProceso(Proceso oProceso)
        {
            if (lstProcesosSi.Contains(oProceso))
            {
               lstProcesosSi.Remove(oProceso);
            }

            if (!lstProcesosNo.Contains(oProceso))
            {
                lstProcesosNo.Add(oProceso);
            }
        }

        public void Guardar(string sRuta)
        {
            //creo la carpeta si no existe
            FileInfo oFichero = new FileInfo(sRuta);
            // CreateDirectory does nothing when the folder already exists; the StreamWriter then
            // replaces any previous file at sRuta.
            Directory.CreateDirectory(oFichero.Directory.FullName);

            XmlSerializer serializer = new XmlSerializer(typeof(ConfigAplicacion));
            using (TextWriter writer = new StreamWriter(sRuta))
            {
                serializer.Serialize(writer, this);
                writer.Close();
            }
        }

        public static ConfigAplicacion Cargar(string sRuta)
        {
            //Si el configuracion no existe, se crea con los datos por defecto
            if (!File.Exists(sRuta))
            {
                // A missing file gives defaults: both start flags false, day count null, erroneous
                // transactions kept, and both lists empty.
                return new ConfigAplicacion();
            }
            XmlSerializer serializer = new XmlSerializer(typeof(ConfigAplicacion));
            using (TextReader reader = new StreamReader(sRuta))
            {
                ConfigAplicacion oConfig = (ConfigAplicacion)serializer.Deserialize(reader);
                reader.Close();
                return oConfig;
            }
        }

        /// <summary> Comprueba si existe el Proceso por proceso. Buscar por Id del proceso </summary>
        /// <param name="iId">int Id del proceso</param>
        public bool ExisteProceso(int iId)
        {
            // Looks up by Id rather than by reference, checking disabled processes first and then
            // enabled ones; it returns true on the first match in either list.
            bool bExiste = false;
            foreach (Proceso oProceso in lstProcesosNo)
            {
                if (oProceso.Id == iId)
                {
                    bExiste = true;
                    break;
                }
            }
            if (!bExiste)
            {
                foreach (Proceso oProceso in lstProcesosSi)
                {
                    if (oProceso.Id == iId)
                    {
                        bExiste = true;
                        break;
                    }
                }
            }
            return bExiste;
        }
    }


    public class Proceso
    {
        private int id;
        private string nombre;

        public Proceso(int iId_, string sNombre_)
        {
            id = iId_;
            nombre = sNombre_;
        }

        public Proceso()
        {
          
        }

        public int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public string Nombre
        {
            get { return this.nombre; }
            set { this.nombre = value; }
        }

 

    }
}
