using UnityEngine;

/// <summary>
/// Holds no state, and all its Unity callbacks are empty.
/// </summary>
public class ui_server_info : MonoBehaviour 
{
	// Use this for initialization
	void Awake () {
	
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}		
}
