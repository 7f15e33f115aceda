/*
 * Aquarium event codes. FirstEnter is 0, so SellFish is 5.
 */
using UnityEngine;

public enum AquaEvent
{
    FirstEnter = 0,
    SelectAqua,
    SetBaseAqua,
    GetGold,
    FishMove,
    SellFish,
}
