/*
 * Sends text packets through a lazily created singleton. Each send opens a new game-server
 * connection, sets both timeouts to 3000, appends the connection to m_SocketList and writes the
 * UTF-8 bytes, logging with a shared counter when enabled.
 */
using System.Net.Sockets;
using System.Text;
using System.Collections.Generic;
using UnityEngine;

public class NetworkManager
{
	static NetworkManager _instance = null;

	public List<cNetwork> m_SocketList = new List<cNetwork>();
	public List<string> m_PacketList = new List<string>();

	public static NetworkManager GetInstance() {
		if (_instance == null) {
			_instance = new NetworkManager();
		}
		return _instance;
	}
	
	public void SendPacket(string sPacket)
	{
        cNetwork socket = connect_game_server();

        byte[] data = new byte[sPacket.Length];
        data = System.Text.Encoding.UTF8.GetBytes(sPacket);


        // A failed connection returns null, so the packet is dropped with no log.
        if (null != socket)
		{
			if (socket.SendGamePacket(data))
			{
				if (SharedObject2.GetInstance().ShowNetworkPacket)
				{
					Debug.Log("(+" + SharedObject2.sendcount + ")Send : "  + sPacket);
					// The counter advances only for packets that were sent and logged.
					SharedObject2.sendcount++;
				}
			}
		}
	}
	
	public cNetwork connect_game_server() {
		
		cNetwork newSocket = new cNetwork();
		if (newSocket.ConnectGameServer())
        {
			newSocket.SetTimeOut(3000);
			newSocket.SetReceiveTimeout(3000);
			m_SocketList.Add(newSocket);
			return newSocket;
		}
		return null;
	}
}
