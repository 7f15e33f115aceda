/*
 * Internal signature that converts one object into another, both untyped.
 */
namespace LitJson
{
	internal delegate object ImporterFunc(object input);
}
