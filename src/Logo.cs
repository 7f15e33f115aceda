/*
 * Empty component: it declares no fields or methods, so adds no behaviour.
 */
using UnityEngine;

public class Logo : MonoBehaviour
{
}
