using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/*! @brief  GUI Panel의 base class. 내부적으로 유니크 식별자원인할 수 있는 type() 요구.
    코루틴은 start coroutine과 function호출을 묶어서 체크가 어려우므로 그냥 update에서 보자. */
/* 기본적인 형식 : gameObject 비활성 상태에서 시작(unity editor에서 check box 해제).
 * 			각각의 초기화 및 임시 파라미터 전달은 script 레벨에서 전달바람.
 * 		준비되면 start_panel호출로 tween 시작.
 * 		request_finish 호출로 tween 종료 후 gameobject 파괴.
 * */
public class ui_panel_base : MonoBehaviour
{
	//! 이벤트 start
	public TweenAlpha m_tw_alpha;// 패널 alpha to. from defalut.

	//! 이벤트 end. 분리한 이유는 default성질 보장을 위해.
	public TweenScale m_tw_start_scale;// start tween
	public TweenPosition m_tw_end_pos;// end position move.
	public TweenAlpha m_tw_end_alpha;

	protected Vector3 _v_from = Vector3.zero;
	protected Vector3 _v_to = Vector3.zero;

	public UITweener.Method _tw_s_method;
	public UITweener.Method _tw_e_method;

	public bool m_b_start;
	public bool m_b_request_finish;


	/* panel에 붙은 버튼들에 대한 잠금용. */
	public bool m_lock_button;



	public bool _b_check_enable; // OnEnable에서 coroutine재개시 체크.


	


	public virtual void lock_button(bool p_value)
	{
		m_lock_button = p_value;
	}

	public virtual void calc_stamina()
	{

	}

	public virtual void set_active(bool p_active)
	{
		gameObject.SetActive(p_active);
	}

	/// <summary>
	/// A coroutine stopped by disabling is restarted fresh on re-enable. A finish requested
	/// meanwhile is then still handled.
	/// </summary>
	public virtual void OnEnable()
	{
		if(_b_check_enable)
		{
			start_coroutine_update();
			_b_check_enable = false;
		}
	}
	public virtual void OnDisable()
	{
		_b_check_enable = true;
		stop_coroutine_update();
	}


	//! 패널 시작 함수. start 호출전 옵션 작업들을 마무리 지어야한다.
	public virtual void start_panel()
	{
		if(null == m_tw_alpha)
		{
			start();
			return ;
		}



		//! start tween 설정.
		m_tw_alpha.eventReceiver		= gameObject;
		// start() runs only when the fade-in ends. Without m_tw_alpha it runs at once.
		m_tw_alpha.callWhenFinished		= "start";
		m_tw_alpha.duration				= 0.2f;
		m_tw_alpha.from					= 0.0f;
		m_tw_alpha.to					= 1.0f;
		m_tw_alpha.ResetToBeginning();
		m_tw_alpha.enabled				= true;
	}

	//! 패널 종료 함수. 각각의 방식에 맞춰서 tween 구성 끝나고, finish 호출.
	public virtual void end_panel()
	{
		update_panel_stack_data();



		// Both end tweens must be set for the fade-out. Otherwise the panel is destroyed
		// immediately.
		if(null == m_tw_end_alpha)
		{
			finish();
			return ;
		}

		if(null == m_tw_end_pos)
		{
			finish();
			return ;
		}
		
		//! end tween 설정.
		m_tw_end_alpha.eventReceiver	= gameObject;
		m_tw_end_alpha.callWhenFinished	= "finish";
		m_tw_end_alpha.from				= 0.2f;
		m_tw_end_alpha.to				= 0.0f;
		m_tw_end_alpha.ResetToBeginning();
		m_tw_end_alpha.enabled			= true;
	}

	private Coroutine _co_coroutine;
	private IEnumerator _coroutine__update;

	/// <summary>
	/// request_finish only sets a flag. end_panel runs on the next tick of this loop, so closing
	/// always waits at least one frame. The loop stops once m_b_start is false.
	/// </summary>
	private IEnumerator coroutine_update()
	{
		while(m_b_start)
		{
			if(m_b_start && m_b_request_finish)
			{
				end_panel();
				// Cleared after end_panel, so end_panel runs only once per request.
				m_b_request_finish = false;
			}
            
            yield return 0;
		}
	}

	private void initialize_coroutine_update()
	{
		_coroutine__update = coroutine_update();
	}

	private void start_coroutine_update()
	{
		// Prevents a second update coroutine while one is running.
		if(null == _co_coroutine)
		{
			initialize_coroutine_update();
			_co_coroutine = StartCoroutine(_coroutine__update);
		}
	}

	private void stop_coroutine_update()
	{
		if(null != _co_coroutine)
		{
			StopCoroutine(_coroutine__update);
			_co_coroutine = null;
		}
	}

	//! 스타트 콜벡
	public virtual void start()
	{
		if(null != mgr_gui.singleton)
		{
			mgr_gui.singleton.add_ui_pl(this);
		}
		m_b_start = true;

		start_coroutine_update();
	}

    

	//! 끝 콜벡. mgr_gui에서 제거 후 gameObject 파괴.
	public virtual void finish()
	{
		if(null != mgr_gui.singleton)
		{
			mgr_gui.singleton.remove_ui_pl(this);
		}

		DestroyObject(this.gameObject);
	}

	//! finish 호출 관련 함수. 이벤트 관리를 위해 콜벡 이용으로 패널 종료 처리.
	public virtual void request_finish()
	{
		// Buttons are locked as soon as finish is requested, before the panel actually ends.
		lock_button(true);
		m_b_request_finish = true;
	}
	
	//! 고유 식별자타입을 반환하는 가상 함수. root class반환
	public virtual string type() 
	{
        return string.Empty;
	}
	
	//! 텍스트 리셋 함수. 자신과 패널 자식의 텍스트 교체등의 시나리오언어 변경 콜벡피드백 기능을 제공한다.
	/* 특정 텍스트 등 키 가지고 있다가 변경 처리등 */
	public virtual void reset_text() 
	{
	}

	public void OnPress(bool p_press)
	{
		if(p_press)
		{
		}
	}
	
	//! general feature for td_panel
	public query_ui _callback;
	public void on_callback()
	{
		if(_callback != null)
		{
			_callback(this);
		}
	}
	
	public virtual bool on_back() 
	{
		return false;
	}
	
	public virtual Transform get_ui_tf_by_index(int p_idx)
	{
		return null;
	}
	
	public virtual void apply_ui_by_index(int p_idx)
	{
		
	}
	
	public virtual void apply_ui_by_index(qt_condi p_condi)
	{
		
	}
	
	
	public virtual void request_hide()
	{
        // Ignored before start and after a finish request.
        if ((false == m_b_start) ||
            (m_b_request_finish))
        {
            return;
        }
	}
	
	public virtual void request_show()
	{
        if ((false == m_b_start) ||
            (m_b_request_finish))
        {
            return;
        }
	}

    public virtual void update_panel_stack_data()
    {
    }


    public virtual bool is_able_to_go_back()
    {
        return true;
    }
}
