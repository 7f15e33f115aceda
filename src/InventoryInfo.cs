/*
 * Inventory occupancy and maximum, plus next expansion's capacity, currency, price, description.
 */
using UnityEngine;

public struct InventoryInfo
{
    public string mOccupyInventory;
    public string mMaxInventory ;
    public string mNextCapacity ;
    public string mNextCurrncy ;
    public string mNextPrice ;
    public string mNextDesc ;
}
