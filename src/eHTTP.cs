/*
 * Six HTTP request kinds, numbered 0 to 5 in order.
 */
using UnityEngine;


public enum eHTTP
{
    getTypes,
    addComplaint,
    getlist,
    customer,
    merchant,
    getMessage,
}
