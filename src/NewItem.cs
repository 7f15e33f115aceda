/*
 * Holds a reference to an item GameObject, set in the Inspector; it has no behaviour of its own.
 */
using UnityEngine;

public class NewItem : MonoBehaviour
{
    public GameObject Item;
}
