using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;

/// <summary>
/// One request to the game server over its own TCP connection (NetworkManager makes one per packet).
/// A worker thread reads the reply until the server closes or "\r\n\r\n"; IsCompleted, polled on the
/// main thread, hands the UTF-8 text to NetworkManager.m_PacketList.
/// </summary>
public class cNetwork
{
	private TcpClient m_Client = new TcpClient();
	private string m_sReply = null;
	private volatile bool m_bReceived = false;

	/// <summary>
	/// Connects to GLOBAL.ServerInfo: the real address when ConnectToReal, otherwise the test one.
	/// </summary>
	public bool ConnectGameServer()
	{
		Server info = GLOBAL.ServerInfo;
		if (info == null || !info.ServerOn)
			return false;

		try
		{
			if (info.ConnectToReal)
				m_Client.Connect(info.RealServerIP, info.RealServerPort);
			else
				m_Client.Connect(info.TestServerIP, info.TestServerPort);
			return true;
		}
		catch (Exception e)
		{
			Debug.LogError("cNetwork connect failed : " + e.Message);
			m_Client.Close();
			return false;
		}
	}

	public void SetTimeOut(int ms)
	{
		m_Client.SendTimeout = ms;
	}

	public void SetReceiveTimeout(int ms)
	{
		m_Client.ReceiveTimeout = ms;
	}

	public bool SendGamePacket(byte[] data)
	{
		try
		{
			m_Client.GetStream().Write(data, 0, data.Length);
		}
		catch (Exception e)
		{
			Debug.LogError("cNetwork send failed : " + e.Message);
			m_Client.Close();
			m_bReceived = true;
			return false;
		}

		Thread thread = new Thread(Receive);
		thread.IsBackground = true;
		thread.Start();
		return true;
	}

	// 워커 스레드: 응답을 끝까지 받고 소켓을 닫는다. 시간 초과면 응답 없이 끝난다.
	private void Receive()
	{
		byte[] buffer = new byte[4096];
		System.IO.MemoryStream received = new System.IO.MemoryStream();
		try
		{
			NetworkStream stream = m_Client.GetStream();
			int read;
			while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
			{
				received.Write(buffer, 0, read);
				if (Encoding.UTF8.GetString(received.ToArray()).Contains("\r\n\r\n"))
					break;
			}
		}
		catch (Exception e)
		{
			Debug.LogError("cNetwork receive failed : " + e.Message);
		}
		m_Client.Close();

		string text = Encoding.UTF8.GetString(received.ToArray());
		int end = text.IndexOf("\r\n\r\n");
		if (end >= 0)
			text = text.Substring(0, end);
		m_sReply = text.Trim();
		m_bReceived = true;
	}

	/// <summary>
	/// Main thread: true once the exchange is over; the reply, if any, is then queued for PacketListCheck.
	/// </summary>
	public bool IsCompleted()
	{
		if (!m_bReceived)
			return false;

		if (!string.IsNullOrEmpty(m_sReply))
		{
			NetworkManager.GetInstance().m_PacketList.Add(m_sReply);
			m_sReply = null;
		}
		return true;
	}
}
