/// <summary>
/// Music on or off, as the music prompt stores MusicState.
/// </summary>
public enum ON_OFF { OFF, ON }

/// <summary>
/// Story topics, in the order of DialogBH.Show's page counts: DESCRIPTION 2, FOUND_GATE 1,
/// ENTERING_GATE 7, ALLCLEAR 1, ENDING 2; FOUND_PRIZE keeps the count of the topic before it.
/// </summary>
public enum DIALOGUE_TOPIC { DESCRIPTION, FOUND_GATE, ENTERING_GATE, ALLCLEAR, ENDING, FOUND_PRIZE }

/// <summary>
/// A topic's page index, since DialogBH passes its page count as the sub.
/// </summary>
public enum DIALOGUE_SUB
{
	DESCRIPTION_0 = 0, DESCRIPTION_1 = 1,
	ENTER_0 = 0, ENTER_1 = 1, ENTER_2 = 2, ENTER_3 = 3, ENTER_4 = 4, ENTER_5 = 5, ENTER_6 = 6,
	ENDING_0 = 0, ENDING_1 = 1
}

public enum ItemPurchaseStatus { Pending, Purchased, Consumed }

public enum Y_ADType { PopUp, FullScreen }

public enum Y_ADStatus { Asleep, Loading, Loaded }
