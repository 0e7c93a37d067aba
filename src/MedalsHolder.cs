/// <summary>
/// Stores a medal total for each level in nine fields, level1 to level9. Reads return -1 for any
/// level number outside 1 to 9, and writes ignore such numbers. Being a struct, it is copied
/// whenever it is assigned or passed by value.
/// </summary>
public struct MedalsHolder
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
	
	
	public int GetMedalRating(int level) {
		int rating = -1;
		switch(level) {

		case 1:
			rating = level1;
			break;
		case 2:
			rating = level2;
			break;			
		case 3:
			rating = level3;
			break;
		case 4:
			rating = level4;
			break;
		case 5:
			rating = level5;
			break;
		case 6:
			rating = level6;
			break;
		case 7:
			rating = level7;
			break;
		case 8:
			rating = level8;
			break;
		case 9:
			rating = level9;
			break;
		}
		
		return rating;
	}
	
	
	public void UpdateMedalRating(int rating, int level) {
		switch(level) {

		case 1:
			level1 = rating;
			break;
		case 2:
			level2 = rating;
			break;		

		case 3:
			level3 = rating;
			break;
		case 4:
			level4 = rating;
			break;
		case 5:
			level5 = rating;
			break;
		case 6:
			level6 = rating;
			break;
		case 7:
			level7 = rating;
			break;
		case 8:
			level8 = rating;
			break;
		case 9:
			level9 = rating;
			break;
		}
	}
	
}
