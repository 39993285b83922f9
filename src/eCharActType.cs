using UnityEngine;

/// <summary>
/// Values start at 1, so zero or a default eCharActType matches no named member.
/// </summary>
public enum eCharActType
{
	DIE_ACT_TYPE			= 1,	//죽음
	REGEN_ACT_TYPE			= 2,	//생성 타입
	EXTINCTION_ACT_TYPE		= 3,	//소멸 타입
}
