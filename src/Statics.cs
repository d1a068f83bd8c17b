/*
 * Static helpers for story scenes and sound. PlaySound plays a sound only when the "MusicState"
 * preference is on. GetText and GetSpriteName map the same DIALOGUE_TOPIC and DIALOGUE_SUB pairs
 * to three lines of dialogue and a portrait sprite name. The two lookups must stay in step, so a
 * new pair needs entries in both, or it will show text with no portrait or a portrait with no
 * text.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Statics : MonoBehaviour 
{
	public static void PlaySound(GameObject _go, Hashtable _params)
    {
		// iTween.Stab plays the audio described by _params on _go. A missing preference key reads
		// as 0 and is compared against ON_OFF.ON.
		if(PlayerPrefs.GetInt("MusicState") == (int)ON_OFF.ON)
		{
        	iTween.Stab(_go, _params);
		}
    }

	/// <summary>
	/// Each known pair yields exactly three lines, with empty strings padding short speeches. An
	/// unknown topic, or an unknown sub within DESCRIPTION, ENTERING_GATE or ENDING, returns an
	/// empty list.
	/// </summary>
	public static List<string> GetText(int _i, int _sub)
	{
		List<string> l_reply = new List<string>();
		
		if(_i == (int)DIALOGUE_TOPIC.DESCRIPTION)
		{
			if(_sub == (int)DIALOGUE_SUB.DESCRIPTION_0)
			{
				l_reply.Add("There's something really important");
				l_reply.Add("that I need to find. I've been");
				l_reply.Add("searching these skies for ages now...");
			}
			else if(_sub == (int)DIALOGUE_SUB.DESCRIPTION_1)
			{
				l_reply.Add("Hopefully this unexplored island");
				l_reply.Add("will finally show that thing I");
				l_reply.Add("need the most right now...");
			}
		}
		else if(_i == (int)DIALOGUE_TOPIC.FOUND_GATE)
		{
			// FOUND_GATE ignores _sub, as do ALLCLEAR and FOUND_PRIZE.
			l_reply.Add("Wow. Talk about a big gate.");
			l_reply.Add(string.Empty);
			l_reply.Add(string.Empty);
		}
		else if(_i == (int)DIALOGUE_TOPIC.ENTERING_GATE)
		{
			if(_sub == (int)DIALOGUE_SUB.ENTER_0)
			{
				l_reply.Add("HUH?? It just closed right");
				l_reply.Add("before I went in!");
				l_reply.Add("What´s going on?");
			}
			else if(_sub == (int)DIALOGUE_SUB.ENTER_1)
			{
				// The all-capitals lines in ENTER_1, ENTER_3 and ENTER_4 are paired with
				// "gate_face" in GetSpriteName.
				l_reply.Add("INTRUDER DETECTED");
				l_reply.Add("INTRUDER DETECTED");
				l_reply.Add("INITIATING SECURITY PROTOCOL...");
			}
			else if(_sub == (int)DIALOGUE_SUB.ENTER_2)
			{
				l_reply.Add("Security protocol...?");
				l_reply.Add("This must be some sort");
				l_reply.Add("of automated security device.");
			}
			else if(_sub == (int)DIALOGUE_SUB.ENTER_3)
			{
				l_reply.Add("SECURITY PROTOCOL NOT SETUP.");
				l_reply.Add("INITIATING DEFAULT PROGRAM.");
				l_reply.Add("./10_LEVEL_BARRIER.SH");
			}
			else if(_sub == (int)DIALOGUE_SUB.ENTER_4)
			{
				l_reply.Add("CLEAR ALL 10 LEVELS TO PROCEED.");
				l_reply.Add("FIND ALL NUMBERS WITH");
				l_reply.Add("NUMBERS 2 AND 3 TO CLEAR A LEVEL.");
			}
			else if(_sub == (int)DIALOGUE_SUB.ENTER_5)
			{
				l_reply.Add("So someone protected this place");
				l_reply.Add("but didn't set it up? Well, I'm");
				l_reply.Add("going in anyway...");
			}
			else if(_sub == (int)DIALOGUE_SUB.ENTER_6)
			{
				l_reply.Add("HERE I GO!");
				l_reply.Add(string.Empty);
				l_reply.Add(string.Empty);
			}
		}
		else if(_i == (int)DIALOGUE_TOPIC.ALLCLEAR)
		{
			l_reply.Add("WOOHOO! FINALLY!");
			l_reply.Add("I wonder if I'll find");
			l_reply.Add("that thing I need the most...");
		}
		else if(_i == (int)DIALOGUE_TOPIC.FOUND_PRIZE)
		{
			l_reply.Add("YES! HERE IT IS!");
			l_reply.Add("Can´t wait to use it");
			l_reply.Add("and get this over with!!");
		}
		else if(_i == (int)DIALOGUE_TOPIC.ENDING)
		{
			if(_sub == (int)DIALOGUE_SUB.ENDING_0)
			{
				// ENDING_0 leaves its third line empty, and ENDING_1 leaves its last two empty.
				l_reply.Add("Aaah.... finally.");
				l_reply.Add("The feeling of relief I just needed.");
				l_reply.Add(string.Empty);
			}
			else if(_sub == (int)DIALOGUE_SUB.ENDING_1)
			{
				l_reply.Add("Now on to the next adventure!!");
				l_reply.Add(string.Empty);
				l_reply.Add(string.Empty);
			}
		}

		return l_reply;
	}

	public static string GetSpriteName(int _i, int _sub)
	{
		// Stays empty for any pair not matched below.
		string str = string.Empty;

		if(_i == (int)DIALOGUE_TOPIC.DESCRIPTION)
		{
			if(_sub == (int)DIALOGUE_SUB.DESCRIPTION_0)
			{
				str = "girl_down";
			}
			else if(_sub == (int)DIALOGUE_SUB.DESCRIPTION_1)
			{
				str = "girl_neutral";
			}
		}
		else if(_i == (int)DIALOGUE_TOPIC.FOUND_GATE)
		{
			str = "girl_huh";
		}
		else if(_i == (int)DIALOGUE_TOPIC.ENTERING_GATE)
		{
			if(_sub == (int)DIALOGUE_SUB.ENTER_0)
			{
				str = "girl_WHAT";
			}
			else if(_sub == (int)DIALOGUE_SUB.ENTER_1)
			{
				str = "gate_face";
			}
			else if(_sub == (int)DIALOGUE_SUB.ENTER_2)
			{
				str = "girl_talk";
			}
			else if(_sub == (int)DIALOGUE_SUB.ENTER_3 || _sub == (int)DIALOGUE_SUB.ENTER_4)
			{
				// ENTER_3 and ENTER_4 share the gate portrait with ENTER_1.
				str = "gate_face";
			}
			else if(_sub == (int)DIALOGUE_SUB.ENTER_5)
			{
				str = "girl_ohboy";
			}
			else if(_sub == (int)DIALOGUE_SUB.ENTER_6)
			{
				str = "girl_letsgo";
			}
		}
		else if(_i == (int)DIALOGUE_TOPIC.ALLCLEAR || _i == (int)DIALOGUE_TOPIC.FOUND_PRIZE)
		{
			// ALLCLEAR and FOUND_PRIZE share this portrait and ignore _sub.
			str = "girl_letsgo";
		}
		else if(_i == (int)DIALOGUE_TOPIC.ENDING)
		{
			if(_sub == (int)DIALOGUE_SUB.ENDING_0)
			{
				str = "girl_ohboy";
			}
			else if(_sub == (int)DIALOGUE_SUB.ENDING_1)
			{
				str = "girl_letsgo";
			}
		}

		return str;
	}
}
