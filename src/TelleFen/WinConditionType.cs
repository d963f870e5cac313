/*
 * Win condition kinds with CleanBoard at zero, covering board, collection, match, column, trigger
 * and destroy goals.
 */
namespace TelleFen
{
    public enum WinConditionType { CleanBoard, CollectTiles, MatchTiles, ClearTopColumns, ClearTopColumn, ListenTrigger, DestroyTiles }
}
