/*
 * Holds one scale's settings in one object whose string and list setters check their input and
 * throw a plain Exception on bad values. The constructors assign through those same properties, so
 * a bad argument makes construction throw. They also derive the internal IdConfiguration from the
 * model they are given. The import state can be read by anyone but set only from inside the
 * assembly, through a separate write-only property. A static list of Balanza is shared by every
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;
using ComunicacionesBalPC;

namespace ComunicacionesBalPC.ComunicacionesL
{
    public class Scales
    {
        //=============================================================
        // STATIC MEMBERS
        private static List<Balanza> listaBalanzasComunicar = new List<Balanza>();
        //=============================================================

        //=============================================================
        // CUSTOM ENUM

        /// <summary>
        /// Maquina de estados de la importacion de la configuracion
        /// </summary>
        public enum SCALE_IMPORTSTATE { STOP, CORRECT, ERROR, WITHOUTCONNECTION, CANCEL, RETRY };

        /// <summary>
        /// The values are explicit and not consecutive, so casting an int to this enum gives a
        /// named member only for 1 or 20.
        /// </summary>
        public enum SCALE_MODEL { LSERIES = 1, GAMMA500 = 20 };

        public enum SCALE_DISPLAY { ALPHANUMERIC = 1, GRAPHIC = 2 };

        //=============================================================

        //=============================================================
        // MEMBERS
        private SCALE_IMPORTSTATE iImportState;

        private int iIdShop = 1;
        private string sName = "Scale 1";
        private string sMasterAdress = "00";
        private string sIPAdress = "192.168.2.1";
        private int iReceptionPortRX = 3000;
        private int iSendPortTX = 3001;
        private SCALE_MODEL oModel = SCALE_MODEL.GAMMA500;
        private SCALE_DISPLAY oDisplayType = SCALE_DISPLAY.ALPHANUMERIC;
        private string sGroup = "50";
        private List<int> lstSections = new List<int>();
        /// <summary>
        /// Only the constructors keep this in step with the model; assigning Model later leaves
        /// this value as it was.
        /// </summary>
        private int iIdConfiguration = 1;                       // Gamma500 by default
        //=============================================================

        //=============================================================
        // PROPERTIES

        /// <summary>
        /// Codigo del shop habilitado en esta configuracion de la balanza
        /// </summary>
        public int IdShop
        {
            get
            {
                return iIdShop;
            }
            set
            {
                iIdShop = value;
            }
        }


        /// <summary>
        ///  Nombre de la balanza
        /// </summary>
        public string Name
        {
            get
            {
                return sName;
            }
            set
            {
                // Both checks must pass before the field changes, so a rejected name leaves the
                // old one, such as "Scale 1", in place; a 51-character name passes the first check
                // and fails the second.
                if (!FuncionesComunes.IsValidName(value)) throw new Exception("The Scale name can not contain any of " +
                    "the following characters: \\ / : * ? \" < > | ");
                if (value.Length > 50) throw new Exception("Max length of Name is 50");
                sName = value;
            }
        }

        /// <summary>
        /// Master address to identify de scale
        /// </summary>
        public string MasterAddress
        {
            get
            {
                return sMasterAdress;
            }
            set
            {
                // The test is done by FuncionesComunes; when it returns false the exception leaves
                // the stored address unchanged.
                if (!FuncionesComunes.IsMasterDirection(value)) throw new Exception("The Master Address value is not valid");
                sMasterAdress = value;
            }
        }
        
        
        /// <summary>
        /// Ip Address to connec to the scale
        /// </summary>
        public string IpAddress
        {
            get
            {
                return sIPAdress;
            }
            set
            {
                // As with the master address, a failed format test throws before assignment, so
                // the previous IP stays.
                if(!FuncionesComunes.IsValidIpDirection(value)) throw new Exception("The Scale Ip Address format is not valid");
                sIPAdress = value;
            }
        }
        
        /// <summary>
        /// Listen IP port from scale
        /// </summary>
        public int ReceptionPortRX
        {
            get
            {
                return iReceptionPortRX;
            }
            set
            {
                // The port is stored exactly as given; unlike the string properties, no check runs
                // here.
                iReceptionPortRX = value;
            }
        }

        /// <summary>
        /// Destin IP port from scale
        /// </summary>
        public int SendPortTX
        {
            get
            {
                return iSendPortTX;
            }
            set
            {
                iSendPortTX = value;
            }
        }

        /// <summary>
        /// Model, if is GAMMA or TYPE L
        /// </summary>
        public SCALE_MODEL Model
        {
            get
            {
                return oModel;
            }
            set
            {
                oModel = value;
            }
        }

        /// <summary>
        /// Type display, if is alphanumeric or Graphic
        /// </summary>
        public SCALE_DISPLAY DisplayType
        {
            get
            {
                return oDisplayType;
            }
            set
            {
                oDisplayType = value;
            }
        }

        /// <summary>
        /// Group of the scale
        /// </summary>
        public string Group
        {
            get
            {
                return sGroup;
            }
            set
            {
                // Only the length is tested: "7" and "99" pass, while "100" is rejected for having
                // three characters.
                if(value.Length > 2) throw new Exception("Max value of Group is 99");
                sGroup = value;
            }
        }

        /// <summary>
        /// Sections that have the scale
        /// </summary>
        public List<int> ScaleSections
        {
            get
            {
                return lstSections;
            }
            set
            {
                // The count is checked first, then each element; for example, [5, 120] passes the
                // count test and then fails on 120. The caller's list object itself is then kept,
                // so the getter returns that same object.
                if (value.Count > 99) throw new Exception("Max number of Sections are 99");
                for (int i = 0; i < value.Count; i++) if (value[i] > 99) throw new Exception("Max value of Section is 99");
                lstSections = value;
            }
        }

        /// <summary>
        /// Id Configuration Model
        /// </summary>
        internal int IdConfiguration
        {
            get
            {
                return iIdConfiguration;
            }
            // Internal only, so code outside the assembly can read the configuration id through
            // the constructors' choice but cannot set it.
            set
            {
                iIdConfiguration = value;
            }
        }
        
        /// <summary>
        /// Get last state of import the configuration
        /// </summary>
        public SCALE_IMPORTSTATE ImportState
        {
            get
            {
                return iImportState;
            }
        }

        /// <summary>
        /// Set the scale import state
        /// </summary>
        internal SCALE_IMPORTSTATE ImportStateSet
        {
            // This is a write-only counterpart to the public ImportState getter, which keeps state
            // changes inside the assembly while outside code can still read the state.
            set
            {
                iImportState = value;
            }
        }

        internal static List<Balanza> ListaBalanzasComunicar
        {
            get
            {
                return listaBalanzasComunicar;
            }
        }
        //=============================================================

        //=============================================================
        // CONSTUCTORS
        public Scales()
        {
            // Seeds one section with the value 0, so a default scale never has an empty
            // ScaleSections list.
            lstSections.Add(0);
        }

        public Scales(string sMasterAdress_, string sIPAdress_, int iReceptionPortRX_, int iSendPortTX_, SCALE_MODEL oModel_, SCALE_DISPLAY oDisplayType_)
        {
            // Each assignment goes through its property's setter, so an invalid address or IP
            // throws out of the constructor and no object is returned.
            MasterAddress = sMasterAdress_;
            IpAddress = sIPAdress_;
            ReceptionPortRX = iReceptionPortRX_;
            SendPortTX = iSendPortTX_;
            Model = oModel_;
            DisplayType = oDisplayType_;

            // This overload takes no sections, so it adds the same single 0 entry as the default
            // constructor.
            lstSections.Add(0);

            // Maps the model to a configuration id: GAMMA500 (20) gives 1, LSERIES (1) gives 2,
            // and any other cast value, such as 5, also gives 2.
            if (oModel_ == SCALE_MODEL.GAMMA500) iIdConfiguration = 1;
            else if (oModel_ == SCALE_MODEL.LSERIES) iIdConfiguration = 2;
            else iIdConfiguration = 2;
        }

        public Scales(string sMasterAdress_, string sIPAdress_, int iReceptionPortRX_, int iSendPortTX_, SCALE_MODEL oModel_, SCALE_DISPLAY oDisplayType_, List<int> lSections_)
        {
            MasterAddress = sMasterAdress_;
            IpAddress = sIPAdress_;
            ReceptionPortRX = iReceptionPortRX_;
            SendPortTX = iSendPortTX_;
            Model = oModel_;
            DisplayType = oDisplayType_;
            // The supplied list replaces the field through the setter's checks and no 0 is added,
            // so an empty list passed in stays empty.
            ScaleSections = lSections_;

            if (oModel_ == SCALE_MODEL.GAMMA500) iIdConfiguration = 1;
            else if (oModel_ == SCALE_MODEL.LSERIES) iIdConfiguration = 2;
            else iIdConfiguration = 2;
        }
        
        public Scales(string sMasterAdress_, string sIPAdress_, int iReceptionPortRX_, int iSendPortTX_, SCALE_MODEL oModel_, SCALE_DISPLAY oDisplayType_,
            List<int> aSections_, string sGroup_, int iIdShop_, string sName_)
        {
            // In this overload Name is assigned last, so a name with a forbidden character throws
            // only after every other argument has passed its checks.
            MasterAddress = sMasterAdress_;
            IpAddress = sIPAdress_;
            ReceptionPortRX = iReceptionPortRX_;
            SendPortTX = iSendPortTX_;
            Model = oModel_;
            DisplayType = oDisplayType_;
            ScaleSections = aSections_;
            Group = sGroup_;
            IdShop = iIdShop_;
            Name = sName_;

            if (oModel_ == SCALE_MODEL.GAMMA500) iIdConfiguration = 1;
            else if (oModel_ == SCALE_MODEL.LSERIES) iIdConfiguration = 2;
            else iIdConfiguration = 2; // Only by DEFAULT
        }
        //=============================================================
    }
}
