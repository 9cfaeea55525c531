// Stand-in for DevExpress.Skins.SkinManager (DevExpress is not served): the names of the registered skins.
using System.Collections.Generic;

namespace DevExpress.Skins
{
    public class SkinManager
    {
        public static SkinManager Default { get; } = new SkinManager();
        /// <summary>
        /// Plain names here, where DevExpress holds skin container objects.
        /// </summary>
        public List<string> Skins { get; } = new List<string> { "DevExpress Style", "Caramel", "Money Twins", "Lilian", "The Asphalt World", "iMaginary", "Black", "Blue" };
        public static bool FormSkinsEnabled { get; private set; }
        public static void EnableFormSkins() => FormSkinsEnabled = true;
        internal void Registrar(params string[] nombres) { foreach (string n in nombres) if (!Skins.Contains(n)) Skins.Add(n); }
    }
}
