/*
 * Lee y escribe ficheros .ini (secciones [nombre] con líneas clave=valor), como hace la API de
 * perfiles privados de Windows: secciones y claves sin distinguir mayúsculas, el valor por defecto
 * cuando falta la clave o el fichero, y al escribir se crea la sección o la clave que no exista.
 */
namespace UpgradeDB
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    public class cIniArray
    {
        /// <summary>
        /// Devuelve el valor de la clave en la sección, o sDefault si no está.
        /// </summary>
        public string IniGet(string sFileName, string sSection, string sKeyName, string sDefault)
        {
            if (!File.Exists(sFileName))
                return sDefault;
            string seccion = null;
            foreach (string linea in File.ReadAllLines(sFileName, Encoding.Default))
            {
                string l = linea.Trim();
                if (l.StartsWith("[") && l.EndsWith("]"))
                    seccion = l.Substring(1, l.Length - 2).Trim();
                else if (seccion != null && string.Equals(seccion, sSection, StringComparison.OrdinalIgnoreCase) && !l.StartsWith(";") && !l.StartsWith("#"))
                {
                    int igual = l.IndexOf('=');
                    if (igual > 0 && string.Equals(l.Substring(0, igual).Trim(), sKeyName, StringComparison.OrdinalIgnoreCase))
                        return l.Substring(igual + 1).Trim();
                }
            }
            return sDefault;
        }

        /// <summary>
        /// Devuelve los nombres de las secciones del fichero (vacío si no existe).
        /// </summary>
        public string[] IniGetSections(string sFileName)
        {
            List<string> secciones = new List<string>();
            if (File.Exists(sFileName))
                foreach (string linea in File.ReadAllLines(sFileName, Encoding.Default))
                {
                    string l = linea.Trim();
                    if (l.StartsWith("[") && l.EndsWith("]"))
                        secciones.Add(l.Substring(1, l.Length - 2).Trim());
                }
            return secciones.ToArray();
        }

        /// <summary>
        /// Escribe clave=valor en la sección, sustituyendo el valor que hubiera.
        /// </summary>
        public void IniWrite(string sFileName, string sSection, string sKeyName, string sValue)
        {
            List<string> lineas = File.Exists(sFileName) ? new List<string>(File.ReadAllLines(sFileName, Encoding.Default)) : new List<string>();
            int inicio = -1, fin = lineas.Count;
            for (int i = 0; i < lineas.Count; i++)
            {
                string l = lineas[i].Trim();
                if (l.StartsWith("[") && l.EndsWith("]"))
                {
                    if (inicio >= 0) { fin = i; break; }
                    if (string.Equals(l.Substring(1, l.Length - 2).Trim(), sSection, StringComparison.OrdinalIgnoreCase))
                        inicio = i;
                }
            }
            if (inicio < 0)
            {
                lineas.Add("[" + sSection + "]");
                lineas.Add(sKeyName + "=" + sValue);
            }
            else
            {
                int pos = -1;
                for (int i = inicio + 1; i < fin; i++)
                {
                    string l = lineas[i].Trim();
                    int igual = l.IndexOf('=');
                    if (igual > 0 && string.Equals(l.Substring(0, igual).Trim(), sKeyName, StringComparison.OrdinalIgnoreCase))
                    { pos = i; break; }
                }
                if (pos >= 0)
                    lineas[pos] = sKeyName + "=" + sValue;
                else
                {
                    // tras la última línea no vacía de la sección
                    int ins = fin;
                    while (ins - 1 > inicio && lineas[ins - 1].Trim().Length == 0) ins--;
                    lineas.Insert(ins, sKeyName + "=" + sValue);
                }
            }
            File.WriteAllLines(sFileName, lineas.ToArray(), Encoding.Default);
        }
    }
}
