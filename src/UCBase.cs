/*
 * Dispatches queued commands one at a time. The uc_add overloads wrap an enum id and a payload
 * into a UCObject and append it. FixedUpdate hands only the head to vir_Command, and
 * __uc_ref_count blocks the next dispatch until the head is removed. A true result removes the
 * head immediately; a false result leaves removal to a later uc_remove(id). uc_set_wating pauses
 * dispatch for a given time while vir_Update keeps running.
 */
using UnityEngine;
using System;  
using System.Collections.Generic;

public abstract class UCBase : MonoBehaviour
{
	 /// <summary>
	 /// The fields that carry meaning depend on the id; uc_send_remove, for example, packs uid and
	 /// mapIdx into v2.
	 /// </summary>
	 public struct UCObject
	 {
		public System.Enum id;
		
		public int         iv;
		public float       fv;
		public Vector2     v2;
		public Vector3     v3;
		public object      obj_s;
		public UnityEngine.Object  obj_u;
	 };

	 public List<UCObject> __uc_array = new List<UCObject>();

	 private bool   __wating;
	 private float  __wait_time;
	 private float  __wait_elapsed_time;
	 /// <summary>
	 /// Set to 1 while the head has been dispatched but not yet removed; only at 0 can FixedUpdate
	 /// dispatch again.
	 /// </summary>
	 private int    __uc_ref_count;

	 private void Awake()
	 {
		vir_Awake();
	 }

	 private void Start()
	 {
		vir_Start();
	 }
   
	 protected virtual void vir_Awake()
	 {

	 }

	 protected virtual void vir_Start()
	 {

	 }

	 protected virtual bool vir_Command( System.Enum id, UCObject obj )
	 { 
		return false; 
	 }
  
	 protected virtual void vir_Update()
	 {

	 }

	 void __Add( System.Enum id, UnityEngine.Object obj_u, object obj_s, int ivalue, float fvalue, Vector2 v2, Vector3 v3 )
	 {
		lock (this)  
		{
			UCObject tmp;
			tmp       = new UCObject();
			tmp.id    = id;
			tmp.obj_u = obj_u;
			tmp.obj_s = obj_s;
			tmp.iv    = ivalue;
			tmp.fv    = fvalue;
			tmp.v2    = v2;
			tmp.v3    = v3;
			
			__uc_array.Add( tmp );
		}
	 }

	 void FixedUpdate()
	 {
		if( __wating ) 
		{
			// The wait accumulates per step. With 0.02 per step, a wait of 0.5 ends on roughly the
			// 26th step, once the total exceeds 0.5.
			__wait_elapsed_time += Time.deltaTime;
			if( __wait_elapsed_time > __wait_time ) 
			{
				__wait_elapsed_time = 0;
				__wating = false;
			} 
			else
			{
				vir_Update();
				return;
			}
		}
		
		if( __uc_array.Count > 0 && __uc_ref_count == 0 ) 
		{
			UCObject tmp;
			bool     is_die;
			is_die = false;
			
			lock (this) 
			{ 
				__uc_ref_count++;
				tmp    = __uc_array[0];
				is_die = vir_Command( tmp.id, tmp );
			}
			
			if( is_die == true ) 
			{
				uc_remove( tmp.id );
			}
		}

		vir_Update();
	 }

	 public void uc_remove( System.Enum id )
	 {
		if( __uc_array.Count > 0 )
		{
			lock (this) 
			{
				UCObject tmp = __uc_array[0];

				// Ids are compared by their ToString names. A mismatch only logs and leaves both
				// the queue and the count unchanged, so dispatch stays blocked.
				if( tmp.id.ToString() == id.ToString() )
				{
					__uc_array.RemoveAt(0);
					__uc_ref_count--;
				}
				else
				{
					UnityEngine.Debug.Log( "<Warning> UserComand::remove( id: " + id + " ) => not matching id ( " + tmp.id + " )" );
				}
			}
		}
	 }
   
	 public void uc_remove_all()
	 {
		if( __uc_array.Count > 0 ) 
		{
			lock (this) 
			{
				// Clearing also resets the count, so new commands can be dispatched on the next
				// step.
				__uc_ref_count = 0;
				__uc_array.Clear();
			}
		}
	 }

	 public void uc_add( UCObject obj )
	 {
		__uc_array.Add(obj);
	 }

	 public void uc_add( System.Enum id)
	 {
		 __Add( id, null, null, 0, 0, Vector2.zero, Vector3.zero);
	 }

	 public void uc_add( System.Enum id, object obj_s)
	 {
		 __Add( id, null, obj_s, 0, 0, Vector2.zero, Vector3.zero);
	 }

	 public void uc_add( System.Enum id, UnityEngine.Object obj_u)
	 {
		 __Add( id, obj_u, null, 0, 0, Vector2.zero, Vector3.zero);
	 }

	 public void uc_add( System.Enum id, UnityEngine.Object obj_u, object obj_s)
	 {
		 __Add( id, obj_u, obj_s, 0, 0, Vector2.zero, Vector3.zero);
	 }

	 public void uc_add( System.Enum id, Vector2 v2)
	 {
		 __Add( id, null, null, 0, 0, v2, Vector3.zero);
	 }

	 public void uc_add( System.Enum id, Vector3 v3)
	 {
		 __Add( id, null, null, 0, 0, Vector2.zero, v3);
	 }
   
	 public void uc_add( System.Enum id, int iv)
	 {
		 __Add( id, null, null, iv, 0, Vector2.zero, Vector3.zero);
	 }

	 public void uc_add( System.Enum id, int iv, Vector3 v3)
	 {
		 __Add( id, null, null, iv, 0, Vector2.zero, v3);
	 }
   
	 public void uc_add( System.Enum id, int iv, float fv)
	 {
		 __Add( id, null, null, iv, fv, Vector2.zero, Vector3.zero);
	 }

	 public void uc_add( System.Enum id, int iv, float fv, Vector2 v2)
	 {
		 __Add( id, null, null, iv, fv, v2, Vector3.zero);
	 }

	 public void uc_add( System.Enum id, int iv, float fv, Vector2 v2, Vector3 v3)
	 {
		 __Add( id, null, null, iv, fv, v2, v3);
	 }

	 public void uc_add( System.Enum id, int iv, float fv, Vector2 v2, Vector3 v3, UnityEngine.Object obj_u)
	 {
		 __Add( id, obj_u, null, iv, fv, v2, v3);
	 }
   
	 public void uc_add( System.Enum id, int iv, float fv, Vector2 v2, Vector3 v3, object obj_s)
	 {
		 __Add( id, null, obj_s, iv, fv, v2, v3);
	 }

	 public void uc_send_remove( System.Enum id, int mapIdx, int type, float kind, int uid, Vector3 pos)
	 {
		// The values are packed as iv=type, fv=kind, v2=(uid, mapIdx) and v3=pos.
		__Add( id, null, null, type, kind, new Vector2(uid, mapIdx), pos);
	 }
   
	 public void uc_set_wating( float time)
	 {
		 __wait_time = time;
		 __wating = true;
	 }
}
