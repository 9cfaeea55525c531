/*
 * Holds one font entry as three strings (description, size and style) together with a
 * NUMEROFONTVARIABLE slot number. Every instance starts at slot Font_0, and the slot changes only
 * through the NumFontVariable setter. Nothing in the class checks or converts the strings, so each
 * keeps whatever text the caller passes, including null or empty.
 */
using System.Drawing;

namespace LN.Fonts
{
    public class FuenteWindows
    {
        private string descripcion;

        /// <summary>
        /// Size is kept as text, not a number; any parsing is left to whoever reads it, and no
        /// range is enforced here.
        /// </summary>
        private string size;

        private string estilo;

        /// <summary>
        /// Set to Font_0 by the constructor, so a font that is never given a slot still reads back
        /// as slot 0.
        /// </summary>
        private FuenteWindows.NUMEROFONTVARIABLE numFontVariable;

        public FuenteWindows.NUMEROFONTVARIABLE NumFontVariable
        {
            get
            {
                return this.numFontVariable;
            }
            set
            {
                this.numFontVariable = value;
            }
        }

        public string Descripcion
        {
            get
            {
                return this.descripcion;
            }
            set
            {
                this.descripcion = value;
            }
        }

        public string Size
        {
            get
            {
                return this.size;
            }
            set
            {
                this.size = value;
            }
        }

        public string Estilo
        {
            get
            {
                return this.estilo;
            }
            set
            {
                this.estilo = value;
            }
        }

        /// <summary>
        /// All three strings are stored unchanged, and the slot is reset to Font_0 whatever the
        /// arguments are.
        /// </summary>
        public FuenteWindows(string descripcion_, string size_, string estilo_)
        {
            this.descripcion = descripcion_;
            this.size = size_;
            this.estilo = estilo_;
            this.numFontVariable = FuenteWindows.NUMEROFONTVARIABLE.Font_0;
        }

        /// <summary>
        /// Members carry the implicit values 0 to 89 in order, so Font_N converts to the integer N;
        /// for example (int)Font_12 is 12. Inserting or reordering a member would shift every later
        /// value.
        /// </summary>
        public enum NUMEROFONTVARIABLE
        {
            Font_0,
            Font_1,
            Font_2,
            Font_3,
            Font_4,
            Font_5,
            Font_6,
            Font_7,
            Font_8,
            Font_9,
            Font_10,
            Font_11,
            Font_12,
            Font_13,
            Font_14,
            Font_15,
            Font_16,
            Font_17,
            Font_18,
            Font_19,
            Font_20,
            Font_21,
            Font_22,
            Font_23,
            Font_24,
            Font_25,
            Font_26,
            Font_27,
            Font_28,
            Font_29,
            Font_30,
            Font_31,
            Font_32,
            Font_33,
            Font_34,
            Font_35,
            Font_36,
            Font_37,
            Font_38,
            Font_39,
            Font_40,
            Font_41,
            Font_42,
            Font_43,
            Font_44,
            Font_45,
            Font_46,
            Font_47,
            Font_48,
            Font_49,
            Font_50,
            Font_51,
            Font_52,
            Font_53,
            Font_54,
            Font_55,
            Font_56,
            Font_57,
            Font_58,
            Font_59,
            Font_60,
            Font_61,
            Font_62,
            Font_63,
            Font_64,
            Font_65,
            Font_66,
            Font_67,
            Font_68,
            Font_69,
            Font_70,
            Font_71,
            Font_72,
            Font_73,
            Font_74,
            Font_75,
            Font_76,
            Font_77,
            Font_78,
            Font_79,
            Font_80,
            Font_81,
            Font_82,
            Font_83,
            Font_84,
            Font_85,
            Font_86,
            Font_87,
            Font_88,
            Font_89
        }

    }
}
