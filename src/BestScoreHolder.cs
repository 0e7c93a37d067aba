/// <summary>
/// Stores one best score per level in nine fields, level1 to level9. GetBestScore maps a level
/// number from 1 to 9 to its field and returns -1 for any other number. A level with no score yet
/// reads 0, the int default. UpdateBestScore overwrites the matching field without comparing and
/// ignores other numbers, so callers compare first, as ScoreDisplay does.
/// </summary>
public class BestScoreHolder
{
	public int level1;
	public int level2;
	public int level3;
	public int level4;
	public int level5;
	public int level6;
	public int level7;
	public int level8;
	public int level9;
	
	public int GetBestScore(int level) {
		int bestScore = -1;
		switch(level) {
		
		case 1:
			bestScore = level1;
			break;
		case 2:
			bestScore = level2;
			break;		
		case 3:
			bestScore = level3;
			break;
		case 4:
			bestScore = level4;
			break;
		case 5:
			bestScore = level5;
			break;
		case 6:
			bestScore = level6;
			break;
		case 7:
			bestScore = level7;
			break;
		case 8:
			bestScore = level8;
			break;
		case 9:
			bestScore = level9;
			break;
		}
		
		return bestScore;
	}
	
	
	public void UpdateBestScore(int bestScore, int level) {
		switch(level) {
		
		case 1:
			level1 = bestScore;
			break;
		case 2:
			level2 = bestScore;
			break;
			
		case 3:
			level3 = bestScore;
			break;
		case 4:
			level4 = bestScore;
			break;
		case 5:
			level5 = bestScore;
			break;
		case 6:
			level6 = bestScore;
			break;
		case 7:
			level7 = bestScore;
			break;
		case 8:
			level8 = bestScore;
			break;
		case 9:
			level9 = bestScore;
			break;
		}
	}
	
}
