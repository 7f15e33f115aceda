/// <summary>
/// Two tension sizes, where smalltension is 0 and the default.
/// </summary>
enum Tension
{
    smalltension,
    bigtension,
}
