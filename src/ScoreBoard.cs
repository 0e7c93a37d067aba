/// <summary>
/// Keeps one mission's score in static fields. Life is stored as enemies escaped against a maximum;
/// cash is kept as a committed balance and a non-redeemable balance; waves as a zero-based count.
/// Each setter and increment raises a matching event through the scene's notifier, so
/// Scene.GetScene must already return the scene. The public temp fields gather a wave's pending
/// lives lost and cash, which Scene commits when the wave ends.
/// </summary>
public class ScoreBoard
{
	public static int enemiesKilled = 0;
	public static int MAX_ALLOWED_ENEMIES_TO_ESCAPE = 10;
	private static int enemiesEscaped = 0;
	
	private static int bankBalance = 2000;
	private static int waveCount = 0;
	
	private static int waveScore = 0;
	private static int waveCashBonusScore = 0;
	private static int waveLifeBonusScore = 0;
	private static int waveStarRating;
	
	private static int totalScore = 0;
	private static int godScore = 0;
	
	public static int tempLife = 0;
	public static int tempBankBalance = 0;
	
	private static int totalPoints_CurrentLevel = 0;
	private static int totalPoints = 0;
	private static int starRating = 0;
	
	public static int tempBankBalanceNonRedeemable = 0;
	private static int bankBalanceNonRedeemable = 0;


	public static int GetLife()
	{
		// Derived, so a maximum of 10 with 3 escaped gives 7.
		return (MAX_ALLOWED_ENEMIES_TO_ESCAPE - enemiesEscaped);
	}

	public static int GetBankBalance()
	{
		return bankBalance;
	}
	
	public static int GetBankBalanceNonRedeemable()
	{
		return bankBalanceNonRedeemable;
	}

	public static int GetWaveCount()
	{
		return waveCount;
	}
	
	public static void IncrementEnemiesEscaped()
	{
		enemiesEscaped++; 
		notifyEvent(Event.LIFE_LOST);
	}
	
	public static void ModifyTemporaryBankBalance(int creditAmount)
	{
		// Pending only; no event is raised until Scene commits the amount.
		tempBankBalance += creditAmount;
	}
	
	public static void ModifyTemporaryBankBalanceNonRedeemable(int creditAmount)
	{
		tempBankBalanceNonRedeemable += creditAmount;
	}

	public static void ModifyBankBalance(int creditAmount)
	{
		bankBalance += creditAmount;
		notifyEvent(Event.CASH_RECEIVED);
	}
	
	public static void SetWaveCount(int newWaveCount)
	{
		waveCount = newWaveCount;
		notifyEvent(Event.WAVE_CHANGED);
	}
	
	public static void SetLife(int life)
	{
		// Stored as its inverse, so SetLife(7) with a maximum of 10 records 3 escaped. A life
		// above the maximum makes that count negative.
		enemiesEscaped = MAX_ALLOWED_ENEMIES_TO_ESCAPE - life;
		notifyEvent(Event.LIFE_LOST);
	}
	
	public static void SetBankBalance(int amount)
	{
		bankBalance = amount;
		notifyEvent(Event.CASH_RECEIVED);
	}
	
	public static void SetBankBalanceNonRedeemable(int amount)
	{
		bankBalanceNonRedeemable = amount;
		notifyEvent(Event.CASH_NONREDEEMABLE_RECEIVED);
	}
	
	public static void IncrementWaveCount()
	{
		waveCount++;
		notifyEvent(Event.WAVE_CHANGED);
	}
	
	/// <summary>
	/// Each event carries only the field that matches its type, read after the change.
	/// </summary>
	private static void notifyEvent(int eventType)
	{
		Event eventOccurred = new Event();
		eventOccurred.type = eventType;
		
		if(eventType == Event.LIFE_LOST)
		{
			eventOccurred.life = (MAX_ALLOWED_ENEMIES_TO_ESCAPE - enemiesEscaped);
		}
		else if(eventType == Event.CASH_RECEIVED)
		{
			eventOccurred.cash = bankBalance;
		}
		else if(eventType == Event.CASH_NONREDEEMABLE_RECEIVED)
		{
			eventOccurred.cash = bankBalanceNonRedeemable;
		}
		else if(eventType == Event.WAVE_CHANGED)
		{
			eventOccurred.wave = waveCount;
		}
		
		Scene.GetScene().GetEventNotifier().notify(eventOccurred);
	}
	
	public static void Reset()
	{
		enemiesKilled = 0;
		enemiesEscaped = 0; 
		// The maximum is set before SetLife, so SetLife(GameDepot.GetLife()) ends with zero
		// escaped.
		MAX_ALLOWED_ENEMIES_TO_ESCAPE = GameDepot.GetLife();
		SetBankBalance(GameDepot.BANK_BALANCE);
		SetBankBalanceNonRedeemable(0);
		SetWaveCount(0);
		SetLife(GameDepot.GetLife());
		
		tempLife = 0;
		tempBankBalance = 0;
		
		FastForwardButton.Reset();
		PauseButton.Reset();
	}
	
	/// <summary>
	/// Clears only the pending life and cash, not the pending non-redeemable cash.
	/// </summary>
	public static void ClearTempVariables()
	{
		tempLife = 0;
		tempBankBalance = 0;
	}
	
	
	// Game Depot Attributes
	public static void SetTotalPoints(int points)
	{
		// Each call replaces the current level's points, while totalPoints keeps adding them up
		// across calls.
		totalPoints_CurrentLevel = points;
		totalPoints += totalPoints_CurrentLevel;
	}
	
	public static void SetStarRating(int rating)
	{
		starRating = rating;
	}
	
}
