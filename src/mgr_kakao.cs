/*
 * Lazily creates one GameObject-backed component that wraps a static Android Java class and calls
 * its static methods by name.
 */
using UnityEngine;

public class mgr_kakao : MonoBehaviour {
	AndroidJavaObject curActivity;
	AndroidJavaClass  jc;
	
	private static mgr_kakao _instance;
	
	public string strLog = "No Java Log";
	
	public static mgr_kakao GetInstance(){
		if(_instance == null){
			_instance = new GameObject("mgr_kakao").AddComponent<mgr_kakao>();
		}
		return _instance;
	}
	
	void Awake(){
		jc = new AndroidJavaClass ("com.kakao.sample.kakaotalk.KakaoTalkMainActivity");
	}
	
	void Start(){
		
	}
	
	public void CallKakaoFunc(string strFuncName, string strLog){
		if( null == jc ) {
			log_reporter.ReportLog_CurrentDepth(1, "jc null");
			return;
		}

		// Invokes the named static Java method with no arguments; the strLog parameter is not
		// passed on.
		jc.CallStatic(strFuncName);
	}
	
	private void SetJavaLog(string strJavaLog){
		strLog = strJavaLog;
	}
}
