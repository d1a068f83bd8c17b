/*
 * Level stopwatch that ticks whole seconds while active and shows minutes and seconds as two-digit
 * labels. AddToTotal folds the level time into a running total. It must be called before Reset,
 * which zeroes the level time; CompleteReset also clears the total.
 */
using UnityEngine;

public class TimerBH : MonoBehaviour 
{
	public UILabel UI_Min;
	public UILabel UI_Sec;

	private float f_elapsed;
	private float f_goal = 1f;

	private int i_Min;
	private int i_Sec;
	
	private int i_TotalMin;
	private int i_TotalSec;

	private bool b_Active;

	public void SetActive(bool _b)
	{
		b_Active = _b;
	}
	
	void Update () 
	{
		if(b_Active)
		{
			// Time builds up until one second has passed, then a single second is added. elapsed
			// restarts at zero on each tick.
			if(f_elapsed < f_goal)
			{
				f_elapsed += Time.deltaTime;
			}
			else
			{
				i_Sec++;
				updateTimerText();
				f_elapsed = 0;
			}
		}
	}

	private void updateTimerText()
	{
		// The minute rolls over when seconds reach 60. For example, 1:59 ticks to 2:00.
		if(i_Sec == 60)
		{
			i_Sec = 0;
			i_Min++;
		}

		string txt = string.Empty;
		
		if(i_Min <= 9)
		{
			txt = "0" + i_Min.ToString();
		}
		else
		{
			txt = i_Min.ToString();
		}
		
		UI_Min.text = txt;
		
		if(i_Sec <= 9)
		{
			txt = "0" + i_Sec.ToString();
		}
		else
		{
			txt = i_Sec.ToString();
		}
		
		UI_Sec.text = txt;
	}

	public void AddToTotal()
	{
		// For example, a total of 0:50 plus a level time of 1:20 gives 70 seconds, which becomes
		// 10. The carry raises i_Min to 2, and 2 is added to the total minutes. GetMin then also
		// reports 2.
		i_TotalSec += i_Sec;
		if(i_TotalSec >= 60)
		{
			i_Min++;
			i_TotalSec -= 60;
		}
		i_TotalMin += i_Min;
	}

	public int GetMin()
	{
		return i_Min;
	}
	
	public int GetSec()
	{
		return i_Sec;
	}

	public int GetTotalMin()
	{
		return i_TotalMin;
	}
	
	public int GetTotalSec()
	{
		return i_TotalSec;
	}
	
	public void Reset()
	{
		i_Min = 0;
		i_Sec = 0;
		updateTimerText();
	}
	
	public void CompleteReset()
	{
		Reset();
		
		i_TotalSec = 0;
		i_TotalMin = 0;
	}
}
