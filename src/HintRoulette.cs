/*
 * Animates one roulette that steps a widget by v3_Move, with a sound on each tick, and wraps back
 * to v3_LimitStart from v3_LimitEnd while currentNum cycles 0 to 4. Update slows the ticks as
 * count nears total, then reports to HintPanel. Bounce then flashes the widget, fades it out and
 * reports twice more.
 */
using UnityEngine;

public class HintRoulette : MonoBehaviour {
	
	UIWidget UIW;
	Color cw, cwa;
	
	public string str_Area;
	public string str_SFX;
	
	public Vector3 v3_Move;
	public Vector3 v3_LimitStart;
	public Vector3 v3_LimitEnd;
	
	public float f_goal = 0.01f;
	public float f_elapsed;
	
	public int total = 40;
	public int count;
	
	bool b_Roulette;
	public int currentNum;
	
	bool b_Setup;
	
	void InnerSetup(){
		
		transform.localPosition = v3_LimitStart;
		UIW = transform.GetComponent<UIWidget>();
		cw = UIW.color;
		cwa = cw;
		cwa.a = 0;
		b_Setup = true;
		
	}
	
	void Update () {
	
		if(b_Roulette){
			if(f_elapsed < f_goal){
				f_elapsed += Time.deltaTime;
				return;	
			}
			
			if(count == total){
				b_Roulette = false;
			} else {
				DoStep();
			
				if(count == total/2){
					f_goal = 0.1f;
				}
			
				// With total 40 the waits become 0.1s at count 20, 0.2s at 30 (40/1.3 is 30.77)
				// and 0.4s at 37.
				if(count == (int)(total/1.3)){
					f_goal = 0.2f;
				}
			
				if(count == total - 3){
					f_goal = 0.4f;
				}
			}
			
			f_elapsed = 0;
			
			if(!b_Roulette){
				HintPanel.Instance.HRfinished();
				return;
			}
			
			count ++;
			
			currentNum ++;
			
			if(currentNum == 5) currentNum = 0;
			
		}
		
	}
	
	public void Setup(int _num){
		
		if(!b_Setup)
			InnerSetup();
		
		UIW.color = cw;
		transform.localPosition = v3_LimitStart;
		count = 0;
		total = _num;
		f_goal = 0.01f;
		currentNum = 0;
		b_Roulette = true;
		
	}
	
	public void StopRoulette(){
		
		// Jumping to total - 3 leaves three slow steps; currentNum keeps counting, so the result
		// depends on where it stops now.
		if(count < total - 3){
			count = total - 3;
			f_goal = 0.4f;
		}
		
	}
	
	public void Bounce(){
		UIW.color = Color.yellow;
		iTween.ScaleFrom(gameObject, iTween.Hash("scale", transform.localScale*1.2f,"time", 0.4f , "oncomplete", "OnBounced"));
		HintPanel.Instance.HRbounced();
	}
	
	void OnBounced(){
		
		UIW.color = Color.white;
		
		// Fades from white to the starting color with zero alpha over 0.2s, after which
		// AfterColored reports.
		iTween.ValueTo(gameObject, iTween.Hash("from", UIW.color, "to", cwa, "time", 0.2f, "onupdate", "OnColoring", "oncomplete", "AfterColored"));
		
	}
	
	void OnColoring(Color c){
		
		UIW.color = c;
		
	}
	
	void AfterColored(){
		HintPanel.Instance.HRcolored();
	}
	
	public void DoStep(){
		AudioStore.PlayS(str_Area, str_SFX, 1.0f, 0.0f);
	
			if(transform.localPosition == v3_LimitEnd){
				transform.localPosition = v3_LimitStart;
			} else {
				transform.localPosition += v3_Move;
			}
		
	}
	
	public void ResetAll(){
		
		UIW.color = cw;
		
	}
	
}
