// Stands in for ComponentOne C1FlexGrid (C1.Win.C1FlexGrid.C1FlexGrid): the grid control itself;
// everything is declared on C1FlexGridBase.
namespace C1.Win.C1FlexGrid
{
    public class C1FlexGrid : C1FlexGridBase
    {
    }
}
