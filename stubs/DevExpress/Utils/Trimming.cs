// Stand-in for DevExpress.Utils.Trimming (DevExpress is not served): the values the suite names.

namespace DevExpress.Utils
{
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
}
