/*
 * Empty component, so attaching it adds no behaviour or data.
 */
using UnityEngine;

public class MailRead : MonoBehaviour
{
}
