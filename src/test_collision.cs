/*
 * Spawns a hit effect when a collider on the layer_trigger layer carrying data_test_eff enters
 * this trigger. The effect appears at a dummy transform chosen by the effect's index, or at this
 * object when none matches.
 */
using System.Collections.Generic;
using UnityEngine;

public class test_collision : MonoBehaviour
{
	public List<Transform> _lst_dm	= new List<Transform>();

	void Start() {}
	void Update() {}

	public Transform get_dummy( int p_idx ) {
		// With 3 dummies, index 3 returns null, and OnTriggerEnter then uses this object's own
		// transform.
		if ( 0 == _lst_dm.Count || _lst_dm.Count <= p_idx ) {
			return null;
		}
		return _lst_dm[p_idx];
	}
	void OnTriggerEnter( Collider other ) {
		if ( "layer_trigger" != LayerMask.LayerToName(other.gameObject.layer)) {
			return;
		}
		data_test_eff _data_test_eff = other.gameObject.GetComponent<data_test_eff>();
		if (null == _data_test_eff) {
			return;
		}

		Transform dm		= get_dummy( _data_test_eff._dm_idx_beaten );
		if ( null == dm ) {
			dm				= transform;
		}

		_data_test_eff.create_eff_beaten( dm.position, Quaternion.identity );
		// Called after the effect is created, so the hit is handled only once.
		_data_test_eff.destroy_collision();
	}
	void OnCollisionEnter( Collision collision  ) {}
	void OnCollisionExit( Collision collisionInfo )	{}
	
}
