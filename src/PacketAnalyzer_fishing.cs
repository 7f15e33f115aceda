/*
 * Each frame, this watches a shared queue of sent packets and the network manager's socket list.
 * While packets are pending, it shows the Android indicator and adds up the wait time. After 20
 * seconds without the queue emptying, it removes entries with duplicate request IDs, shows the
 * network error popup and, unless the server is already flagged closed, asks for the server
 * status. The status reply then shows either the server-close popup or the error popup again with
 * the wait reset.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
///
/// packet analyzer
/// 
public partial class PacketAnalyzer_fishing : MonoBehaviour
	{
		private float MAX_FISH_MOVE_JAM = 100f;
		public PacketAnalyzer_fishing()
		{
	
		}
		
		static Dictionary<string, int> dk;
		static Dictionary<string, int> dl;
		static Dictionary<string, int> dm;
		static Dictionary<string, int> dn;

		static Dictionary<string, int> dp;
		static Dictionary<string, int> dq;
		static Dictionary<string, int> dr;
		static Dictionary<string, int> ds;
		static Dictionary<string, int> dt;
		static Dictionary<string, int> du;
		static Dictionary<string, int> dv;
		static Dictionary<string, int> dw;
		static Dictionary<string, int> dx;
		static Dictionary<string, int> dy;
		static Dictionary<string, int> dz;
		static Dictionary<string, int> ea;
		static Dictionary<string, int> eb;
		static Dictionary<string, int> ec;
		static Dictionary<string, int> ed;
		static Dictionary<string, int> ee;
		static Dictionary<string, int> ef;
		static Dictionary<string, int> eg;
		static Dictionary<string, int> eh;
		static Dictionary<string, int> ei;
		static Dictionary<string, int> ej;
		static Dictionary<string, int> ek;
		static Dictionary<string, int> el;
		static Dictionary<string, int> em;
		static Dictionary<string, int> en;
		
		void Update()
		{
			if ( 0 < SharedObject2.GetInstance().m_SendPacketList.Count )
			{
				// The flag is cleared once the indicator is shown and set again only when the
				// queue empties, so the indicator appears once per stretch of pending packets.
				if ( SharedObject2.GetInstance().m_ShowIndicator ) 
				{
					GameObject.Find("UnityCom").GetComponent<AndroidComBase>().ShowAndroidIndicator();
					SharedObject2.GetInstance().m_ShowIndicator = false;
				}
				
				CheckTime();
			}
			else
			{
				// Zeroing the timer whenever the queue is empty means the 20-second limit counts
				// only continuous waiting.
				SharedObject2.GetInstance().m_ShowIndicator = true;
				SharedObject2.GetInstance().m_PacketWaitTime = 0.0f;
			}
			
			PacketListCheck();
			SocketListCheck();
		}
		
		void CheckTime()
		{
			SharedObject2.GetInstance().m_PacketWaitTime += Time.deltaTime ;
			
			// 패킷을 받지 못했을시 처리
			if( 20f <= SharedObject2.GetInstance().m_PacketWaitTime )
			{
				// When two entries share an m_ReqID, entry i is removed and the scan restarts. For
				// example, with the list [A, A], the match at i=0, j=1 removes index 0 and leaves
				// one A, and the loop then ends.
				for ( int i = 0 ; i < SharedObject2.GetInstance().m_SendPacketList.Count ; i++ )
				{
					for ( int j = 0 ; j < SharedObject2.GetInstance().m_SendPacketList.Count; j++ )
					{
						if ( j != i )
						{
							if ( SharedObject2.GetInstance().m_SendPacketList[i].m_ReqID == SharedObject2.GetInstance().m_SendPacketList[j].m_ReqID )
							{
								SharedObject2.GetInstance().m_SendPacketList.Remove(SharedObject2.GetInstance().m_SendPacketList[i]);
								i = 0;
								break;
							}
						}
					}
				}
				
				GameObject.Find("Popup_NetError").GetComponent<NetworkErrPopup>().ShowNetworkErrPopup();
				if(!GLOBAL.isCloseServer)
				{
					StartCoroutine(coCheckCloseServer());
				}
			}
		}
		
		/// <summary>
		/// Yielding null defers the status request by one frame.
		/// </summary>
		private IEnumerator coCheckCloseServer()
		{
			yield return null;
			GLOBAL.mgrRes.CheckServerStatus(new DownloadStringCompletedEventHandler(ResultServerStatusInfo));
		}
		/// <summary>
		/// The JSON reply is mapped onto AssetBundleResource. When server_close is true, the popups
		/// are swapped by toggling their child Camera objects. Errors from parsing or lookups are
		/// logged rather than thrown.
		/// </summary>
		private void ResultServerStatusInfo(object sender, DownloadStringCompletedEventArgs e)
		{
			try
			{
				AssetBundleResource a = LitJson.JsonMapper.ToObject<AssetBundleResource>(e.Result);
				GLOBAL.isCloseServer = Convert.ToBoolean(a.server_close);
				
				if(GLOBAL.isCloseServer)
				{
					GameObject ngobj = GameObject.Find("Popup_NetError").transform.FindChild("Camera").gameObject;
					ngobj.SetActive(false);
					GameObject nsgobj = GameObject.Find("Popup_Server_Close").transform.FindChild("Camera").gameObject;
					nsgobj.SetActive(true);
				}
				else
				{
					GameObject.Find("UnityCom").GetComponent<AndroidComBase>().HideAndroidIndicator(); // 인디게이터 숨김
					GameObject.Find("Popup_NetError").GetComponent<NetworkErrPopup>().ShowNetworkErrPopup(); // 네트워크 에러팝업 다시 표시
					// Resetting the wait time and m_IsSendPacket restarts the timeout cycle.
					SharedObject2.GetInstance().m_PacketWaitTime = 0f;
					SharedObject2.GetInstance().m_IsSendPacket = false;
				}
				bool needstore = Convert.ToBoolean(a.need_store);
				bool needlauncher = Convert.ToBoolean(a.need_launcher);			
			}
			catch(System.Exception ex)
			{
				Debug.LogError("Exception : " + ex.ToString() + "\n" + ex.StackTrace);
			}
		}

		public void SocketListCheck()
		{
			// Iterating backward lets Remove drop completed sockets without skipping entries that
			// have not been checked yet.
			for(int i= NetworkManager.GetInstance().m_SocketList.Count - 1; 0 <= i; --i)
			{
				cNetwork tNetwork = NetworkManager.GetInstance().m_SocketList[i];
				
				if(tNetwork.IsCompleted())
				{
					NetworkManager.GetInstance().m_SocketList.Remove(tNetwork);
				}
			}
		}
	}
