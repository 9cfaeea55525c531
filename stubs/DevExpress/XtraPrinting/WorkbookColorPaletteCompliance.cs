// Stand-in for DevExpress.XtraPrinting.WorkbookColorPaletteCompliance (DevExpress is not served): the values the suite names.

namespace DevExpress.XtraPrinting
{
    public enum WorkbookColorPaletteCompliance { ReducePaletteForExactColors, AdjustColorsToDefaultPalette }
}
