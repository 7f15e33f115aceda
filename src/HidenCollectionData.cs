/*
 * Holds a single collection name string.
 */
using UnityEngine;

public struct HidenCollectionData
{
    public string m_CollectionName;
}
