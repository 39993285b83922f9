/*
 * Moves an effect object in a straight line and destroys it after a set time, spawning an
 * explosion effect when it expires. On the first Update it aims at _tm_target if one is set, then
 * starts a coroutine that each frame moves the object by _v_dir at _f_speed and adds up elapsed
 * time until _time_apply is reached. The direction can come from request_projectile (a target read
 * once at startup) or from set_direction. The create_* helpers instantiate the beaten and
 * explosion prefabs at a given pose.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class data_test_eff : MonoBehaviour
{	
	#region member variable
	public bool _b_attach = false;
	public bool _b_target 					= false;
	
	public int _dm_idx_target				= 0;
	
	public GameObject _eff_beaten 			= null;
	public int _dm_idx_beaten				= 0;
	public GameObject _eff_explosion 		= null;
	
	// 발사 프로젝타일만..
	public float _f_speed 					= 0.0f;
		
	// 몬스터 활
	public float _time_apply		= 0.0f;
	float _time_cur 				= 0.0f;
	bool _init						= false;
	
	[HideInInspector]
	public Transform _tm_target 	= null;
	public Transform _tm_caster 	= null;

	Vector3 _v_dir					= Vector3.zero;
	#endregion member variable
	#region unity function
	void Awake()
	{
	}
	
	// Use this for initialization
	void Start ()
	{
	}
	
	void Update()
	{
		// 일정기간 스킬의 효과가 지속되는
		if( false == _init )
		{
			if(null != _tm_target)
			{
				// The direction is taken only once, so the projectile does not follow a target
				// that moves later; a target set before the first Update also overrides any
				// earlier set_direction.
				_v_dir = (_tm_target.position - transform.position);
				_v_dir.Normalize();
			}
			
			StartCoroutine( coroutine_update() );
			_init 			= true;
		}		
	}

	IEnumerator coroutine_update()
	{
		while(true)
		{
			float _z_delta = Time.smoothDeltaTime;
			
			//duration count
			_time_cur += _z_delta;
				
			if(_f_speed > 0.001f)
			{
				// With speed 10 and a delta of 0.02 the object moves 0.2 units along _v_dir this
				// frame.
				Vector3 _v_movement = _v_dir * _f_speed * _z_delta;
				transform.position += _v_movement; 
			}
			
			// When _time_apply is 0, the object still moves once and then expires on the first
			// pass.
			if(_time_cur >= _time_apply)
			{
				destroy_expire();
				yield break;
			}
			
			yield return 0;
		}
	}
	#endregion
	
	#region extern project
	public void request_projectile(Transform p_target)
	{
		_tm_target = p_target;
	}
	
	public void set_direction(Vector3 p_dir)
	{
		_v_dir = p_dir;
	}
	
	public void destroy_expire()
	{
		// 스킬이펙트 폭발
		create_eff_explosion( transform.position, Quaternion.identity );
		
		// 파괴
		Object.DestroyObject(gameObject);
	}
	
	/// <summary>
	/// Unlike destroy_expire, this removes the object without spawning the explosion effect.
	/// </summary>
	public void destroy_collision()
	{
		// 파괴
		Object.DestroyObject(gameObject);
	}
		
	public void create_eff_explosion(Vector3 p_pos, Quaternion p_dir)
	{
		if(_eff_explosion == null)
			return;
		
		create_effect( _eff_explosion, Vector3.one, p_pos, p_dir, null );
	}
	
	public void create_eff_beaten(Vector3 p_pos, Quaternion p_dir)
	{
		if(_eff_beaten == null)
			return;
		
		create_effect( _eff_beaten, Vector3.one, p_pos, p_dir, null );
	}
		
	public GameObject create_effect(GameObject p_obj, Vector3 p_v_scale, Vector3 p_v_pos, Quaternion p_q_rot, GameObject p_parent)
	{
		GameObject _obj = Instantiate(p_obj) as GameObject;
		
		if(null == _obj)
		{
			return null;
		}
		
		Transform _tm = _obj.transform;
		
		// With a parent, the clone's world position and its local rotation and scale are reapplied
		// as local values under the parent, and p_v_pos and p_q_rot are not used.
		if(null != p_parent) 
		{
			Vector3 _v_loc_pos = _obj.transform.position;
			
			Vector3 _v_loc_scale = _obj.transform.localScale;
			Quaternion _q_loc_rot = _obj.transform.localRotation;												
			
			_tm.parent = p_parent.transform;
			
			_tm.localPosition	= _v_loc_pos;
			_tm.localRotation 	= _q_loc_rot;
			_tm.localScale 		= _v_loc_scale;
		}
		else
		{
			_tm.position = p_v_pos;
			_tm.rotation = p_q_rot;
		}
		
		// This runs in both branches, so the final scale is always p_v_scale.
		_tm.localScale 	= p_v_scale;
		return _obj;
	}	
	#endregion
}
