/*
 * Four surface values, numbered 0 to 3 in order.
 */
using UnityEngine;

enum _surface
{
    _1surface,
	_2surface,
	_3surface,
	_4surface,

}
