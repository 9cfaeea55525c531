/*
 * Branding of the company that ships the programs, read from DataCompany.xml in the program's
 * folder: names, copyright, address and the pictures (file names beside the xml). Cargar never
 * fails: a missing or unreadable file gives a Company whose Existe is false, so callers keep the
 * program's own branding.
 *
 * <DataCompany>
 *   <CompanyName/> <ProgramName/> <CopyRight/> <Adress/>
 *   <CompanyImage>file</CompanyImage> <SoftwareImage>file</SoftwareImage> <ProgramIcon>file</ProgramIcon>
 *   <ProgramIni>file</ProgramIni> (the intro picture)
 * </DataCompany>
 */
using System;
using System.Drawing;
using System.IO;
using System.Xml;

namespace ConfigCompany
{
    public class Company
    {
        public bool Existe { get; private set; }
        public string CompanyName { get; private set; }
        public string ProgramName { get; private set; }
        public string CopyRight { get; private set; }
        public string Adress { get; private set; }
        public Image CompanyImage { get; private set; }
        public Image SoftwareImage { get; private set; }
        public Image ProgramIcon { get; private set; }
        public Image ProgramIni { get; private set; }

        public static Company Cargar(string ruta)
        {
            Company company = new Company();
            try
            {
                if (!File.Exists(ruta))
                    return company;

                XmlDocument doc = new XmlDocument();
                doc.Load(ruta);
                XmlElement raiz = doc.DocumentElement;
                string carpeta = ruta.Substring(0, Math.Max(0, ruta.LastIndexOfAny(new char[] { '\\', '/' })));

                company.CompanyName = Texto(raiz, "CompanyName");
                company.ProgramName = Texto(raiz, "ProgramName");
                company.CopyRight = Texto(raiz, "CopyRight");
                company.Adress = Texto(raiz, "Adress");
                company.CompanyImage = Imagen(carpeta, Texto(raiz, "CompanyImage"));
                company.SoftwareImage = Imagen(carpeta, Texto(raiz, "SoftwareImage"));
                company.ProgramIcon = Imagen(carpeta, Texto(raiz, "ProgramIcon"));
                company.ProgramIni = Imagen(carpeta, Texto(raiz, "ProgramIni"));
                company.Existe = true;
            }
            catch (Exception)
            {
                company = new Company();
            }
            return company;
        }

        private static string Texto(XmlElement raiz, string nombre)
        {
            XmlNode nodo = raiz.SelectSingleNode(nombre);
            return nodo == null ? null : nodo.InnerText;
        }

        private static Image Imagen(string carpeta, string fichero)
        {
            if (string.IsNullOrEmpty(fichero))
                return null;
            string ruta = carpeta + "\\" + fichero;
            return File.Exists(ruta) ? Image.FromFile(ruta) : null;
        }
    }
}
