// Stand-in for the outside library EviLib3: only the enum of window modes that Ene_Win compares
// with EneFrm.Disp_Sw. Values are those of the contour-edit modes set in
// EneFrm.ContourAndMapMenu.cs.
namespace EviLib3
{
    public enum EVENT_AREA
    {
        ENEWIN_SEL_WITH = 107,  // コンター連続線削除: a segment is selected by its start point
        ENEWIN_SEL2_WITH = 108, // コンター領域内削除: a segment is selected when both ends are
    }
}
