/*
 * Checks PanelGenerator.makeLevel without a scene. Each 5 by 5 board must hold values 1 to 4, with
 * a fixed bomb count and a bounded sum of 2s and 3s. a_Sliders must hold, for each column and row,
 * the non-bomb sum (rows 0 and 2) and the bomb count (rows 1 and 3).
 */
using Xunit;

public class LevelGenerationTests
{
	[Theory]
	[InlineData(1, 9, 11, 4)]
	[InlineData(10, 17, 19, 9)]
	public void MakeLevelGivesTheLevelsBoardAndSliders(int level, int min, int max, int bombs)
	{
		int[,] board = PanelGenerator.makeLevel(level);
		int[,] sliders = PanelGenerator.a_Sliders;
		int bombCount = 0, sum23 = 0;
		for (int r = 0; r < 5; r++)
			for (int c = 0; c < 5; c++)
			{
				Assert.InRange(board[r, c], 1, 4);
				// 1s are skipped, so for level 1 only the 2s and 3s must total from 9 to 11.
				if (board[r, c] == 4) bombCount++;
				else if (board[r, c] > 1) sum23 += board[r, c];
			}
		Assert.Equal(bombs, bombCount);
		Assert.InRange(sum23, min, max);

		for (int i = 0; i < 5; i++)
		{
			int colSum = 0, colBombs = 0, rowSum = 0, rowBombs = 0;
			for (int j = 0; j < 5; j++)
			{
				if (board[j, i] == 4) colBombs++; else colSum += board[j, i];
				if (board[i, j] == 4) rowBombs++; else rowSum += board[i, j];
			}
			Assert.Equal(colSum, sliders[0, i]);
			Assert.Equal(colBombs, sliders[1, i]);
			Assert.Equal(rowSum, sliders[2, i]);
			Assert.Equal(rowBombs, sliders[3, i]);
		}
	}

	[Fact]
	public void ALevelOutsideOneToTenIsAllOnesWithoutBombs()
	{
		int[,] board = PanelGenerator.makeLevel(11);
		foreach (int n in board) Assert.Equal(1, n);
		// An all-ones board gives each column a sum of 5.
		Assert.Equal(5, PanelGenerator.a_Sliders[0, 0]);
	}
}
