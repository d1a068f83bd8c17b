/*
 * Builds a random 5x5 puzzle grid for a numbered level, plus the clue totals for its lines.
 * makeLevel picks a target sum and a bomb count. makeArray places the 2s and 3s from pick2n3,
 * which add up to that sum, then places the bombs and fills the rest with 1. makeSliders then
 * derives each line's sum and bomb count. All results live in static fields, so each call
 * overwrites the previous level.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelGenerator : MonoBehaviour
{
		/// <summary>
		/// The values makeArray writes.
		/// </summary>
		public enum L_PANEL { EMPTY = 1, CR2 = 2, CR3 = 3, BOMB = 4 }

		public static string str_Panels = "", str_Sliders = "";
		private static int[,] a_Nums;
		public static int[,] a_Sliders;
		private static List<int> l_N23;
		private static int sumaTotal;
		private static void logArray ()
		{
		}

		void OnGUI ()
		{
		}

		public static int[,] makeLevel (int _lvlnum)
		{
				// A level outside 1 to 10 keeps these zeros, which gives a sum of 0, no bombs and
				// a grid of all 1s.
				int minNum = 0, maxNum = 0, nBmbs = 0;

				switch (_lvlnum) {
				case 1:
						minNum = 9;
						maxNum = 11;
						nBmbs = 4;
						break;
				case 2:
						minNum = 9;
						maxNum = 11;
						nBmbs = 5;
						break;
				case 3:
						minNum = 10;
						maxNum = 12;
						nBmbs = 5;
						break;
				case 4:
						minNum = 11;
						maxNum = 13;
						nBmbs = 6;
						break;
				case 5:
						minNum = 12;
						maxNum = 14;
						nBmbs = 6;
						break;
				case 6:
						minNum = 13;
						maxNum = 15;
						nBmbs = 7;
						break;
				case 7:
						minNum = 14;
						maxNum = 16;
						nBmbs = 7;
						break;
				case 8:
						minNum = 15;
						maxNum = 16;
						nBmbs = 8;
						break;
				case 9:
						minNum = 16;
						maxNum = 18;
						nBmbs = 8;
						break;
				case 10:
						minNum = 17;
						maxNum = 19;
						nBmbs = 9;
						break;
				}

				makeArray (minNum, maxNum, nBmbs);
				makeSliders ();
				logArray ();
				return a_Nums;  
		}
		
		static void makeArray (int minN, int maxN, int Bmb)
		{

				a_Nums = new int[5, 5];
				int tindex = 0, indexX, indexY;

				// Random.Range's integer upper bound is exclusive, so 1 is added to make maxN
				// reachable.
				sumaTotal = Random.Range (minN, maxN + 1);

				l_N23 = new List<int> ();
				pick2n3 ();

				// Retries random cells until each piece lands on a still-empty one, so no placed
				// value is overwritten.
				while (tindex < l_N23.Count) {
						indexX = Random.Range (0, 5);
						indexY = Random.Range (0, 5);

						if (a_Nums [indexX, indexY] == 0) {
								a_Nums [indexX, indexY] = l_N23 [tindex];
								tindex++;   
						}
				}

				tindex = 0;

				while (tindex < Bmb) {  
						indexX = Random.Range (0, 5);
						indexY = Random.Range (0, 5);
						if (a_Nums [indexX, indexY] == 0) {
								// The clue code counts bombs rather than summing them.
								a_Nums [indexX, indexY] = (int)L_PANEL.BOMB;
								tindex++;
						}
				}

				for (int i=0; i<5; i++) {
						for (int j=0; j<5; j++) {
								if (a_Nums [i, j] == 0) {
										a_Nums [i, j] = (int)L_PANEL.EMPTY;
								}
						}
				}
		}

		static void pick2n3 ()
		{

				int r, rcount = 0;
				// While more than 4 remains, it adds a random 2 or 3, so for any sum of at least 2
				// the leftover is 2, 3 or 4 and is closed exactly. For example, with 9 it might
				// add 3, then 2 (leaving 4), then 2 and 2, totalling 9.
				for (int i = 0; i < sumaTotal; ) {
						if (i < sumaTotal - 4) {
								r = Random.Range (2, 4);
								i = i + r;
								l_N23.Add (r);
								rcount++;
						} else {
								switch (sumaTotal - i) {
								case 2:
										l_N23.Add (2);
										break;
								case 3:
										l_N23.Add (3);
										break;
								case 4:
										l_N23.Add (2);
										l_N23.Add (2);
										break;
								}
								i = i + (sumaTotal - i);
						}  
				}
		}

		static void makeSliders ()
		{ 
				// Rows 0 and 1 hold, for each second index, the sum of non-bomb values and the
				// bomb count along the first index; rows 2 and 3 hold the same for each first
				// index.
				a_Sliders = new int[4, 5];

				int sumY = 0, countY = 0;

				for (int i = 0; i < 5; i++) {
						sumY = 0;
						countY = 0;
						for (int j = 0; j < 5; j++) {
								switch (a_Nums [j, i]) {
								case (int)L_PANEL.EMPTY:
								case (int)L_PANEL.CR2:
								case (int)L_PANEL.CR3:
										sumY = sumY + a_Nums [j, i];
										break;  
								case (int)L_PANEL.BOMB:
										countY++;
										break;
								}
						}
						a_Sliders [0, i] = sumY;
						a_Sliders [1, i] = countY;

				}
				for (int i = 0; i < 5; i++) {
						sumY = 0;
						countY = 0;
						for (int j = 0; j < 5; j++) {
								switch (a_Nums [i, j]) {
								case (int)L_PANEL.EMPTY:
								case (int)L_PANEL.CR2:
								case (int)L_PANEL.CR3:
										sumY = sumY + a_Nums [i, j];
										break;  
								case (int)L_PANEL.BOMB:
										countY++;
										break;
								}
						}
						a_Sliders [2, i] = sumY;
						a_Sliders [3, i] = countY;
				}

		}


}
