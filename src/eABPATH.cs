/// <summary>
/// Three sources: local, CDN server or CDN test server, with local 0.
/// </summary>
public enum eABPATH
{
	local,
	CDNServer,
	CDNTestServer
}
