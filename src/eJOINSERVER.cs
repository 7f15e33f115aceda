/// <summary>
/// Server choice, with RealServer 0 as the default and TestServer 1.
/// </summary>
public enum eJOINSERVER
{
	RealServer,
	TestServer,
}
